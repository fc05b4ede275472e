/*
 * Shows one removable filter as a pill-shaped chip with its text and a cancel icon at the right.
 * The owner control and filter ID are fixed at construction. Clicking the icon passes that ID back
 * to the owner, and hovering switches the icon between the Primary and Disabled tints.
 */
using NorvaLix.src.CustomerData;
using NorvaLix.src.Colors;
using NorvaLix.src.Logging;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NorvaLix.Properties;

namespace NorvaLix.src.CustomElements
{
    public partial class ucFilterChip : UserControl
    {
        /// <summary>
        /// The owner's runtime type decides which removal method the cancel click calls.
        /// </summary>
        private UserControl master;
        public int filterID, cardTypeID;
        public ucFilterChip(UserControl master, int filterId, int cardtype = 0)
        {
            InitializeComponent();
            this.master = master;
            this.filterID = filterId;
            this.cardTypeID = cardtype;

            pnCancel.BackgroundImage = SVGImporter.GetBitmap(Resources.cancelbutton_icon, ColorCodes.Disabled);
        }
        public void SetText(string text)
        {
            lbFilterText.Text = text;
            // Widths follow the measured text: a 100 px text gives a 90 px label and a 110 px
            // chip.
            int width = LabelHelper.GetTextWidth(lbFilterText);
            lbFilterText.Width = width - 10;
            this.Width = lbFilterText.Width + 20;
        }
        public string GetText()
        {
            return this.lbFilterText.Text;
        }
        private void pnCancel_Click(object sender, EventArgs e)
        {
            // If the owner is neither type, the click does nothing.
            if (master is ucCustomerDataControl)
                ((ucCustomerDataControl)master).RemoveFilter(filterID);
            else if (master is ucProtocol)
            {
                ((ucProtocol)master).FilterClickedForDelete(filterID);
            }
        }

        private void pnCancel_MouseEnter(object sender, EventArgs e)
        {
            pnCancel.BackgroundImage = SVGImporter.GetBitmap(Resources.cancelbutton_icon, ColorCodes.Primary);
        }

        private void pnCancel_MouseHover(object sender, EventArgs e)
        {
            pnCancel.BackgroundImage = SVGImporter.GetBitmap(Resources.cancelbutton_icon, ColorCodes.Primary);
        }

        private void pnCancel_MouseLeave(object sender, EventArgs e)
        {
            pnCancel.BackgroundImage = SVGImporter.GetBitmap(Resources.cancelbutton_icon, ColorCodes.Disabled);
        }

        private void pnContainer_Paint(object sender, PaintEventArgs e)
        {
            Panel p = sender as Panel;
            int h = p.Height - 1;
            Rectangle leftCircle = new Rectangle(0, 0, h, h);
            // For a 135x30 panel, h is 29, so the end caps are 29 px circles at x 0 and x 104.
            Rectangle rightCircle = new Rectangle(p.Width - h - 2, 0, h, h);

            GraphicsPath radiusPath = new GraphicsPath();
            radiusPath.StartFigure();
            // The left arc sweeps from 90 to 270 degrees and the right from 270 to 90, and
            // CloseFigure joins them with straight top and bottom edges.
            radiusPath.AddArc(leftCircle, 90, 180);
            radiusPath.AddArc(rightCircle, 270, 180);
            radiusPath.CloseFigure();

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing to the chip's own back color first makes the corners outside the pill match
            // it.
            e.Graphics.Clear(p.Parent.BackColor);
            e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), radiusPath);
        }
    }
}
