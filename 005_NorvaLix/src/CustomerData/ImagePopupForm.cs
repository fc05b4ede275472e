/*
 * Shows an image in a centred, fixed-size window whose longer side is 550 pixels and which closes
 * when the picture is clicked. The constructor sizes the window from the image's aspect ratio,
 * then displays a trimmed copy of the image, or an untrimmed clone if making that copy throws.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NorvaLix.src.CustomerData
{
    public class ImagePopupForm : Form
    {
        public ImagePopupForm(Image image)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MinimizeBox = MaximizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            BackColor = Color.LightGray;
            Padding = new Padding(0,1,0,0);
            StartPosition = FormStartPosition.CenterScreen;

            int width = 550;
            int height = 0;
            // For example, a 1100x600 image gives 550x300; square images take the else branch and
            // get 550x550.
            if (image.Width > image.Height)
            {
                height = (int)((float)image.Height / (float)image.Width * width);
            }
            else
            {
                height = 550;
                width = (int)((float)image.Width / (float)image.Height * height);
            }
            ClientSize = new Size(width, height);

            Image renderImage = null;

            try
            {
                Bitmap croppedImage = new Bitmap(image.Width, image.Height);
                using (Graphics g = Graphics.FromImage(croppedImage))
                {
                    // The source rectangle starts at (5,5) and is 17 pixels smaller each way,
                    // stretched over the whole bitmap, which trims the edges.
                    g.DrawImage(image, new Rectangle(0, 0, croppedImage.Width, croppedImage.Height), new Rectangle(5, 5, croppedImage.Width - (2 * 8) - 1, croppedImage.Height - (2 * 8) - 1), GraphicsUnit.Pixel);
                }
                renderImage = croppedImage;
            }
            catch (Exception)
            {
                renderImage = image.Clone() as Image;
            }
            // Zoom keeps the aspect ratio inside the client area.
            PictureBox picturebox = new PictureBox() { Image = renderImage, SizeMode = PictureBoxSizeMode.Zoom, Dock = DockStyle.Fill, BackColor = Color.LightGray };
            picturebox.Click += (s, e) => { Close(); };
            Controls.Add(picturebox);

        }
    }
}
