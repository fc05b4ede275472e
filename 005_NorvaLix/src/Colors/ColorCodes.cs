/*
 * Holds the application's shared palette as mutable static Color fields that UI code reads
 * directly. Primary starts as a blue and is replaced by a brand-specific color only when
 * InitBrandingCode runs, so that call must come before any code copies Primary.
 */
using NorvaLix;
using System;
using System.Drawing;
using System.Globalization;

namespace NorvaLix.src.Colors
{
    public static class ColorCodes
    {
        public static Color Primary = Color.FromArgb(70, 130, 220); //Blue

        public static Color Inactive = Color.FromArgb(130, 140, 150);
        public static Color Background = Color.FromArgb(56, 63, 73);


        public static void InitBrandingCode()
        {
            // Only one brand value overrides Primary; every other brand keeps whatever Primary
            // already holds.
            switch (frmMainApp.softwareBrand.brand)
            {
                case BRAND.QUANEDEX: Primary = Color.FromArgb(255, 153, 51); break;

            }
        }



        /// <summary>
        /// Each string is AARRGGBB once the # is stripped. int.Parse with HexNumber reads values
        /// above 7FFFFFFF as negative ints, and FromArgb takes the bits unchanged. So '#FF005CB2'
        /// gives alpha 255, and '#DE000000' below gives black at alpha 222.
        /// </summary>
        public static Color P_Light = Color.FromArgb(int.Parse("#FF6AB7FF".Replace("#", ""), NumberStyles.HexNumber));
        public static Color P_Dark = Color.FromArgb(int.Parse("#FF005CB2".Replace("#", ""), NumberStyles.HexNumber));
        public static Color Secondary = Color.FromArgb(int.Parse("#FFE91E63".Replace("#", ""), NumberStyles.HexNumber));
        public static Color S_Light = Color.FromArgb(int.Parse("#FFFF6090".Replace("#", ""), NumberStyles.HexNumber));
        public static Color S_Dark = Color.FromArgb(int.Parse("#FFB0003A".Replace("#", ""), NumberStyles.HexNumber));
        public static Color Surface = Color.FromArgb(int.Parse("#FFFFFFFF".Replace("#", ""), NumberStyles.HexNumber));

        public static Color Hight_Emphasis = Color.FromArgb(int.Parse("#DE000000".Replace("#", ""), NumberStyles.HexNumber));
        public static Color Medium_Emphasis = Color.FromArgb(int.Parse("#99000000".Replace("#", ""), NumberStyles.HexNumber));
        public static Color Disabled = Color.FromArgb(int.Parse("#61000000".Replace("#", ""), NumberStyles.HexNumber));
        public static Color Outline = Color.FromArgb(int.Parse("#1F000000".Replace("#", ""), NumberStyles.HexNumber));
        public static Color Error = Color.FromArgb(198, 0, 0);
        public static Color Black = Color.Black;
        public static Color Green = Color.FromArgb(19, 165, 56);
    }
}
