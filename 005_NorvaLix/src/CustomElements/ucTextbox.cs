using NorvaLix.src.Colors;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NorvaLix.src.CustomElements
{
    public partial class ucTextbox : UserControl
    {
        // Events Elements
        private CustomerData.ucAddNewCustomer addCustomer;
        private ucLogin login;
        /// <summary>
        /// Debounces typing. The customer control is notified only after 300 ms without a text
        /// change.
        /// </summary>
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        private bool enter;
        public bool isRequired;

        public ucTextbox()
        {
            InitializeComponent();
            lbHint.ForeColor = ColorCodes.Medium_Emphasis;
            // Focusing the control puts the cursor into the inner text box.
            this.ActiveControl = tbText;
            timer.Interval = 300;
            timer.Tick += Timer_Tick;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Stopping makes each start fire exactly once.
            timer.Stop();
            if (addCustomer != null)
            {
                addCustomer.CustomTextChanged();
            }
        }

        public void SetHint(string hint, bool isRequired = false)
        {
            lbHint.Text = hint;
            lbRequired.Visible = isRequired;
            // Puts the required marker right after the hint. This depends on the hint label
            // auto-sizing to its new text first.
            lbRequired.Location = new Point(lbHint.Location.X + lbHint.Width, lbHint.Location.Y);
            this.isRequired = isRequired;
        }

        public void SetText(string text)
        {
            tbText.Text = text;
        }

        public string GetText()
        {
            return tbText.Text;
        }

        /// <summary>
        /// Lets the text wrap over several lines; the control's height decides how many are shown.
        /// </summary>
        public void ActivateMultiline()
        {
            tbText.Multiline = true;
            tbText.WordWrap = true;
            tbText.ScrollBars = ScrollBars.Vertical;
        }

        public void DeactiveMultiline()
        {
            tbText.Multiline = false;
            tbText.ScrollBars = ScrollBars.None;
        }

        /// <summary>
        /// Masks the input. The mask only shows on a single-line box, so callers switch
        /// multiline off first.
        /// </summary>
        public void SetPwActive()
        {
            tbText.UseSystemPasswordChar = true;
        }

        public void UseSmallerText()
        {
            tbText.Font = new Font("Arial", 8.25F);
        }

        public void InitCustomerControl(CustomerData.ucAddNewCustomer customer)
        {
            addCustomer = customer;
        }

        /// <summary>
        /// Enter in the box then logs in through the login control.
        /// </summary>
        public void Subscribe(ucLogin login)
        {
            this.login = login;
        }

        private void tbText_Enter(object sender, EventArgs e)
        {
            lbHint.ForeColor = ColorCodes.Primary;
            enter = true;
            pnTbContainer.Refresh();
        }

        private void tbText_Leave(object sender, EventArgs e)
        {
            lbHint.ForeColor = ColorCodes.Medium_Emphasis;
            enter = false;
            pnTbContainer.Refresh();
        }

        private void tbText_TextChanged(object sender, EventArgs e)
        {
            if (tbText.Focused && addCustomer != null)
            {
                // Restarting on each keystroke delays the notification until typing pauses.
                timer.Stop();
                timer.Start();
            }
        }

        /// <summary>
        /// Keys typed in the inner box are raised as this control's KeyDown, on a copy of the
        /// event data, so a handler that suppresses keys does not swallow the typing. With a
        /// subscribed login, Enter only triggers the login.
        /// </summary>
        private void tbText_KeyDown(object sender, KeyEventArgs e)
        {
            if (login != null && e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                login.Textbox_EnterClicked();
                return;
            }
            OnKeyDown(new KeyEventArgs(e.KeyData));
        }

        private void ucTextbox_EnabledChanged(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                lbHint.ForeColor = ColorCodes.Medium_Emphasis;
                tbText.BackColor = Color.White;
            }
            else
            {
                // When disabled, the hint and the box take the same near-white as the disabled
                // fill.
                lbHint.ForeColor = Color.FromArgb(250, 250, 250);
                tbText.BackColor = Color.FromArgb(250, 250, 250);
            }
            pnTbContainer.Refresh();
        }

        /// <summary>
        /// Draws a rounded border with 10 px corners. The right and bottom arcs are pulled in 2 px
        /// so the pen is not clipped.
        /// </summary>
        private void pnTbContainer_Paint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            int cornerRadius = 10;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            Color borderColor = this.Enabled ? ColorCodes.Black : Color.FromArgb(250, 250, 250);
            // Focus overrides the enabled or disabled border color.
            if (enter)
            {
                borderColor = ColorCodes.Primary;
            }
            Color fillColor = this.Enabled ? Color.White : Color.FromArgb(250, 250, 250);
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddArc(0, 0, cornerRadius, cornerRadius, 180, 90);
            graphicsPath.AddArc(control.Width - cornerRadius - 2, 0, cornerRadius, cornerRadius, 270, 90);
            graphicsPath.AddArc(control.Width - cornerRadius - 2, control.Height - cornerRadius - 2, cornerRadius, cornerRadius, 0, 90);
            graphicsPath.AddArc(0, control.Height - cornerRadius - 2, cornerRadius, cornerRadius, 90, 90);
            graphicsPath.AddLine(0, control.Height - cornerRadius, 0, cornerRadius / 2);
            e.Graphics.FillPath(new SolidBrush(fillColor), graphicsPath);
            e.Graphics.DrawPath(new Pen(borderColor, 1), graphicsPath);
        }
    }
}
