// Stand-in for the photo capture and editor dialog (camera capture with crop trackers and a photo
// editor). No camera exists here: the dialog shows a picture the user picks from a file, or in
// Editor mode the picture it was given, and on OK leaves it in
// PictureCaptureSettings.Default.ResultImageBase64 as Base64 PNG.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace IDOPictureCapture
{
    public class PictureCapture : Form
    {
        private readonly PictureBox pbPicture;
        private readonly Button btnOpenFile;
        private readonly Button btnOk;
        private readonly Button btnCancel;
        private Image image;

        public PictureCapture()
        {
            PictureCaptureSettings settings = PictureCaptureSettings.Default;

            pbPicture = new PictureBox();
            pbPicture.Dock = DockStyle.Fill;
            pbPicture.SizeMode = PictureBoxSizeMode.Zoom;
            pbPicture.BackColor = Color.White;

            btnOpenFile = new Button();
            btnOpenFile.Text = "Open file...";
            btnOpenFile.AutoSize = true;
            btnOpenFile.Click += btnOpenFile_Click;

            btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.AutoSize = true;
            btnOk.BackColor = settings.AccentColor;
            btnOk.Enabled = false;
            btnOk.Click += btnOk_Click;

            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.AutoSize = true;
            btnCancel.DialogResult = DialogResult.Cancel;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.AutoSize = true;
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            buttons.Controls.Add(btnOpenFile);

            Controls.Add(pbPicture);
            Controls.Add(buttons);

            Text = settings.Mode == PictureCaptureSettings.CaptureMode.Editor ? "Edit picture" : "Take picture";
            ClientSize = new Size(480, 400);
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Editor mode: starts with the given picture, which OK gives back as it is unless the
        /// user picks another file.
        /// </summary>
        public PictureCapture(Image image) : this()
        {
            SetImage(image);
        }

        private void SetImage(Image newImage)
        {
            image = newImage;
            pbPicture.Image = image;
            btnOk.Enabled = image != null;
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Images (*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All files (*.*)|*.*";
                // Without an input folder the dialog starts in the home folder, not in the one Mono
                // last used, which may be gone; a path typed there then does not open.
                dialog.InitialDirectory = Directory.Exists(PictureCaptureSettings.Default.InputDirectory)
                    ? PictureCaptureSettings.Default.InputDirectory : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    // Copied into memory so the file is not kept locked.
                    using (Image fromFile = Image.FromFile(dialog.FileName))
                    {
                        SetImage(new Bitmap(fromFile));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Text);
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                PictureCaptureSettings.Default.ResultImageBase64 = Convert.ToBase64String(stream.ToArray());
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
