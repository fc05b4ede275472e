using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorvaLix
{
    /// <summary>
    /// Borderless note that something is running, for example the report designer opening or a
    /// script button working. The caller shows it and closes it when the work is done.
    /// </summary>
    public partial class frmInfo : Form
    {
        /// <summary>
        /// When set before Show, the note is centred over this form.
        /// </summary>
        public Form ParentFormReference;

        public frmInfo(string text, bool showProgress = true)
        {
            InitializeComponent();
            lbInfo.Text = text;
            // The marquee bar only moves while the message loop runs, as during ShowDialog.
            pbProgress.Visible = showProgress;
        }

        private void frmInfo_Load(object sender, EventArgs e)
        {
            if (ParentFormReference != null)
            {
                Rectangle bounds = ParentFormReference.Bounds;
                this.Location = new Point(bounds.X + (bounds.Width - this.Width) / 2, bounds.Y + (bounds.Height - this.Height) / 2);
            }
        }
    }
}
