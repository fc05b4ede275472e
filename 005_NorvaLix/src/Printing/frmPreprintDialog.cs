/*
 * Dialog where the user picks front printing, back printing, encoding, and an encode-only mode.
 * The constructor stores the initial flags, forces encoding off when the UniC10 encoding license
 * check fails, and copies the flags onto toggle switches. OK reads the switches back into the
 * public fields and closes with DialogResult.OK, so callers read printF, printB, code and
 * kioskMode after the dialog returns. The check boxes are drawn by a custom paint handler as
 * pill-shaped switches.
 */
using NorvaLix.Properties;
using NorvaLix.src.Colors;
using NorvaLix.src.Language;
using NorvaLix.src.Licensing;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NorvaLix.src.Printing
{
    public partial class frmPreprintDialog : Form
    {
        /// <summary>
        /// Hold the constructor values until OK is clicked, then the switch states. They stay
        /// unchanged if the dialog is closed any other way.
        /// </summary>
        public bool printF, printB;
        public bool code;

        /// <summary>
        /// Only set by the OK click. It stays false otherwise.
        /// </summary>
        public bool kioskMode;
        public frmPreprintDialog(bool printF, bool printB, bool code)
        {
            InitializeComponent();


            this.printF = printF;
            this.printB = printB;
            this.code = code;

            // Without an active encoding license, encoding is cleared before the switches are set
            // up.
            if (!LicenseWrapper.UniC10EncodingActive())
            {
                this.code = false;
            }

            InitSwitches();
        }

        /// <summary>
        /// Wired to btnOK's Click. It copies each switch into its field before closing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {


            printF = swPrintFront.Checked;
            printB = swPrintBack.Checked;
            code = swCode.Checked;
            kioskMode = cbKioskMode.Checked;

            // Encode-only mode always turns encoding on, even though the disabled panel means
            // swCode may still show unchecked.
            if (kioskMode)
                code = true;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void checkBox1_Paint(object sender, PaintEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            System.Console.WriteLine("Paint box " + cb.Name);
            // Draws a pill from two half-circle arcs. For a 46×22 switch, the diameter is 21, with
            // the left arc at x 0 and the right arc at x 23.
            int diameter = cb.Height - 1;

            Rectangle rl = new Rectangle(0, 0, diameter, diameter);
            Rectangle rr = new Rectangle(cb.Width - diameter - 2, 0, diameter, diameter);

            GraphicsPath p = new GraphicsPath();
            p.StartFigure();
            p.AddArc(rl, 90, 180);
            p.AddArc(rr, 270, 180);
            p.CloseFigure();


            // The knob is 17 px for a height of 22. Checked, it sits at x 25 (46−22+1); unchecked,
            // it sits at x 2.
            int indicatorRadius = cb.Height - 5;
            
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing with the parent's colour hides the default button look behind the custom
            // drawing.
            e.Graphics.Clear(cb.Parent.BackColor);
            
            if (cb.Checked)
            {
                if (cb.Enabled)
                { 
                    e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), p);
                    e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(cb.Width - cb.Height + 1, 2, indicatorRadius, indicatorRadius));
                }
                else
                {
                    // A checked switch inside a disabled panel is filled with the outline colour
                    // instead of green, so it looks inactive.
                    e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), p);
                    e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(cb.Width - cb.Height + 1, 2, indicatorRadius, indicatorRadius));
                }
            }
            else
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), p);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(2, 2, indicatorRadius, indicatorRadius));
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Control ctrl = sender as Control;
            // Outlines the panel with four 10-px rounded corners. The 2-px inset keeps the right
            // and bottom edges inside the client area.
            int diameter = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(0, 0, diameter, diameter, 180, 90);
            gp.AddArc(ctrl.Width - diameter - 2, 0, diameter, diameter, 270, 90);
            gp.AddArc(ctrl.Width - diameter - 2, ctrl.Height - diameter - 2, diameter, diameter, 0, 90);

            gp.AddArc(0, ctrl.Height - diameter - 2, diameter, diameter, 90, 90);
            gp.AddLine(0, ctrl.Height - diameter, 0, diameter / 2);


            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), gp);
        }

        private void pnOK_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnOK_MouseEnter(object sender, EventArgs e)
        {
            btnOK.Image = SVGImporter.GetBitmap(Resources.check_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22);
            btnOK.ForeColor = ColorCodes.Primary;
        }

        private void btnOK_MouseHover(object sender, EventArgs e)
        {
            btnOK.Image = SVGImporter.GetBitmap(Resources.check_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22);
            btnOK.ForeColor = ColorCodes.Primary;
        }

        private void btnOK_MouseLeave(object sender, EventArgs e)
        {
            btnOK.Image = SVGImporter.GetBitmap(Resources.check_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22);
            btnOK.ForeColor = ColorCodes.Black;
        }

        private void btnOK_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Encode-only locks the three option switches by disabling their whole panel.
        /// </summary>
        private void cbKioskMode_CheckedChanged(object sender, EventArgs e)
        {
            panel1.Enabled = !cbKioskMode.Checked;
        }

        private void InitSwitches()
        {
           
            swPrintFront.Checked = printF;
            swPrintBack.Checked = printB;
            swCode.Checked = code;

            // Also disables and clears the encoding switch and its label, so it cannot be turned
            // on without a license.
            if (!LicenseWrapper.UniC10EncodingActive())
            {
                swCode.Enabled = false;
                lbCode.Enabled = false;
                swCode.Checked = false;
            }


            lbPrintFront.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Print) + " " + LocaleWrapper.GetMsg(localeComponent.Front);
            lbPrintBack.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Print) + " " + LocaleWrapper.GetMsg(localeComponent.Back);
            // The ?? "" keeps the label empty instead of null if no message is found.
            lbKioskMode.Text = LocaleWrapper.GetMsg(localeComponent.EncodeOnly) ?? "";
            lbCode.Text = LocaleWrapper.GetMsg(localeComponent.Code);

            btnOK.Focus();
        }

   

    }
}
