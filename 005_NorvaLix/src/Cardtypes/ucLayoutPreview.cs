/*
 * Shows a card image with 25-pixel rounded white corners above a caption, and a blank white card
 * when no image is given. SetText and SetLabelText both set the caption.
 */
using NorvaLix.src.Cardtypes;
using NorvaLix.src.Configuration;
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvaLix.Properties;

namespace NorvaLix.src.Cardtypes
{
    public partial class ucLayoutPreview : UserControl
    {
        /// <summary>
        /// 85.6 by 54 mm is the standard ID-1 card size.
        /// </summary>
        float cardHeight = 54F; // Height in millimeters
        float cardWidth = 85.6F; // Width in millimeters
        int heightDiff = 44;

        public ucLayoutPreview()
        {
            InitializeComponent();
            lbFront.Text = "";
            pnPreviewFront.BackgroundImage = RoundedImageWrapper.RoundCorners(Resources.blank_white, 25, Color.White);
        }

        public void SetText(string Text)
        {
            lbFront.Text = Text;
        }

        /// <summary>
        /// Null brings back the blank white card; Update repaints at once.
        /// </summary>
        public void SetPreviewImage(Image img)
        {
            if (img != null)
            {
                pnPreviewFront.BackgroundImage = RoundedImageWrapper.RoundCorners(img, 25, Color.White);
            }
            else
            {
                pnPreviewFront.BackgroundImage = RoundedImageWrapper.RoundCorners(Resources.blank_white, 25, Color.White);
            }
            Update();
        }

        public void SetLabelText(string labelText)
        {
            lbFront.Text = labelText;
        }

        private void ucLayoutPreview_SizeChanged(object sender, EventArgs e)
        {
        }
    }
}
