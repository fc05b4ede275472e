/*
 * Maps a numeric card type state to a display text colour and to an image list index. A non-empty
 * link ID overrides the state when choosing the icon.
 */
using System;
using System.Drawing;

namespace NorvaLix.src.Cardtypes
{
    class CommissionsList
    {
        /// <summary>
        /// Indices into an image list. A linked entry always uses 3.
        /// </summary>
        static int ImgIndex_DEFAULT = 0;
        static int ImgIndex_CONSTRUCTION = 1;
        static int ImgIndex_WARNING = 2;
        static int ImgIndex_CHAIN = 3;

        /// <summary>
        /// Casts the raw value to CardtypeStates. Any value not named there gets black, the same as
        /// NORMAL.
        /// </summary>
        public static Color GetTextColorFromState(uint state)
        {
            Color color = Color.Black;
            switch ((CardtypeStates)state)
            {
                case CardtypeStates.NORMAL:
                    color = Color.Black;
                    break;
                case CardtypeStates.BLOCKED:
                    color = Color.Red;
                    break;
                case CardtypeStates.WARNING:
                    color = Color.Orange;
                    break;
                case CardtypeStates.INACTIVE:
                    color = Color.LightGray;
                    break;
                default:
                    color = Color.Black;
                    break;
            }
            return color;
        }
        public static int GetImageIndexFromState(uint state, string linkID)
        {
            int imgIndex = 0;

            // A non-empty link ID takes priority over every state: BLOCKED with a link ID still
            // returns 3, not 1. INACTIVE has no case of its own and falls through to index 0.
            if (!String.IsNullOrEmpty(linkID))
            {
                imgIndex = ImgIndex_CHAIN;
                return imgIndex;
            }

            switch ((CardtypeStates)state)
            {
                case CardtypeStates.NORMAL:
                    imgIndex = ImgIndex_DEFAULT;
                    break;
                case CardtypeStates.BLOCKED:
                    imgIndex = ImgIndex_CONSTRUCTION;
                    break;
                case CardtypeStates.WARNING:
                    imgIndex = ImgIndex_WARNING;
                    break;
                default:
                    imgIndex = ImgIndex_DEFAULT;
                    break;
            }
            return imgIndex;
        }
    }
}
