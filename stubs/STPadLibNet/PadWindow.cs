// Part of the signature-pad stand-in: a plain window that plays the pad's display while a
// signature is taken. A click inside a hot spot is passed to the library as a pen tap, a drag
// with the left button as pen movement.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace signotec.STPadLibNet
{
    internal class PadWindow : Form
    {
        private readonly STPadLib pad;
        private readonly PictureBox display;

        public PadWindow(STPadLib pad)
        {
            this.pad = pad;
            display = new PictureBox();
            display.SizeMode = PictureBoxSizeMode.Normal;
            display.Dock = DockStyle.Fill;
            display.MouseClick += display_MouseClick;
            display.MouseMove += display_MouseMove;
            Controls.Add(display);

            Text = "Signature pad";
            ClientSize = new Size(pad.DisplayWidth, pad.DisplayHeight);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
        }

        public void SetView(Bitmap view)
        {
            Image old = display.Image;
            display.Image = view;
            if (old != null)
            {
                old.Dispose();
            }
        }

        private void display_MouseClick(object sender, MouseEventArgs e)
        {
            pad.WindowClicked(e.X, e.Y);
        }

        private void display_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                pad.WindowPenMoved(e.X, e.Y);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            pad.WindowClosed(this);
            base.OnFormClosed(e);
        }
    }
}
