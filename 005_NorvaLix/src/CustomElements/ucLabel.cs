/*
 * Shows read-only text in a rounded border, with a small hint label placed at its top left. The
 * border and fill colors are chosen on each paint from the Enabled state and the enter flag.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NorvaLix.src.Colors;

namespace NorvaLix.src.CustomElements
{
    public partial class ucLabel : UserControl
    {
        private bool enter = false;
        public ucLabel()
        {
            InitializeComponent();
            lbHint.ForeColor = ColorCodes.Medium_Emphasis;
        }
        public void SetHint(string hint)
        {
            this.lbHint.Text = hint;
        }
        public void SetText(string text)
        {
            this.lbDisplayText.Text = text;
        }
        public string GetText()
        {
            return this.lbDisplayText.Text;
        }
        /// <summary>
        /// Only true changes anything: false leaves the current back color, so an earlier Primary
        /// stays.
        /// </summary>
        public void SetSelected(bool selected)
        {
            if(selected)
            {
                this.BackColor = ColorCodes.Primary;
            }
        }
        private void pnTbContainer_Paint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            int diameter = 10;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            // When disabled, the border and fill use the same light gray, so the border blends
            // into the fill. When enter is set, it overrides the border with Primary.
            Color pen = this.Enabled ? ColorCodes.Black : Color.FromArgb(250, 250, 250);
            if (enter) pen = ColorCodes.Primary;
            Color fill = this.Enabled ? Color.White : Color.FromArgb(250, 250, 250);

            GraphicsPath rect = new GraphicsPath();
            // The corner arcs are 10 px, and the -2 keeps the right and bottom edges inside the
            // panel. At the designer size of 216x34, the right arcs start at x 204 and the bottom
            // arcs at y 22.
            rect.AddArc(0, 0, diameter, diameter, 180, 90);
            rect.AddArc(control.Width - diameter - 2, 0, diameter, diameter, 270, 90);
            rect.AddArc(control.Width - diameter - 2, control.Height - diameter - 2, diameter, diameter, 0, 90);
            rect.AddArc(0, control.Height - diameter - 2, diameter, diameter, 90, 90);
            // This line adds the left edge between the bottom-left and top-left arcs.
            rect.AddLine(0, control.Height - diameter, 0, diameter / 2);
            e.Graphics.FillPath(new SolidBrush(fill), rect);
            e.Graphics.DrawPath(new Pen(pen), rect);
        }
    }
}
