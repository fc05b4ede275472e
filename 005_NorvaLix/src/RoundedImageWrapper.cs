using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace NorvaLix
{
    /// <summary>
    /// Image helpers for the card previews and stored pictures. Both return a new bitmap and
    /// leave the given image untouched.
    /// </summary>
    public static class RoundedImageWrapper
    {
        /// <summary>
        /// Copy of the image whose four corners are cut round with the given radius in pixels and
        /// filled with backgroundColor, so the card blends into the panel behind it. The radius is
        /// limited to half the shorter side. A null image stays null.
        /// </summary>
        public static Image RoundCorners(Image image, int cornerRadius, Color backgroundColor)
        {
            if (image == null)
            {
                return null;
            }

            int width = image.Width;
            int height = image.Height;
            int diameter = Math.Min(cornerRadius * 2, Math.Min(width, height));

            Bitmap rounded = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(rounded))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, width, height);

                if (diameter > 0)
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // The area between the full rectangle and the rounded one (alternate fill)
                    // is painted with the background, which leaves only the corners.
                    using (GraphicsPath corners = new GraphicsPath(FillMode.Alternate))
                    using (SolidBrush brush = new SolidBrush(backgroundColor))
                    {
                        corners.AddRectangle(new Rectangle(0, 0, width, height));
                        corners.AddArc(0, 0, diameter, diameter, 180, 90);
                        corners.AddArc(width - diameter, 0, diameter, diameter, 270, 90);
                        corners.AddArc(width - diameter, height - diameter, diameter, diameter, 0, 90);
                        corners.AddArc(0, height - diameter, diameter, diameter, 90, 90);
                        corners.CloseFigure();
                        g.FillPath(brush, corners);
                    }
                }
            }
            return rounded;
        }

        /// <summary>
        /// Copy of the image scaled with its aspect ratio kept so that it just fits into
        /// maxWidth x maxHeight pixels.
        /// </summary>
        public static Image ScaleImage(Image image, int maxWidth, int maxHeight)
        {
            double ratio = Math.Min((double)maxWidth / image.Width, (double)maxHeight / image.Height);
            int width = Math.Max(1, (int)(image.Width * ratio));
            int height = Math.Max(1, (int)(image.Height * ratio));

            Bitmap scaled = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(scaled))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, width, height);
            }
            return scaled;
        }
    }
}
