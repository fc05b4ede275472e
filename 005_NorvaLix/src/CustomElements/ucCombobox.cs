/*
 * A combo box with a rounded painted border, a hint label and an optional red required star. All
 * three InitCombobox overloads detach SelectedIndexChanged while refilling, so loading items never
 * notifies the linked controls. They differ in how they choose the initial item: by index, by
 * exact text, or by a case-insensitive column-then-alias match, each falling back to the first
 * item. Selection and text changes are forwarded to a ucUserSettings or ucAddNewCustomer only when
 * one was registered, and text changes are debounced by a timer.
 */
using NorvaLix.src.Colors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NorvaLix.src.CustomElements
{
    public partial class ucCombobox : UserControl
    {
        // Events Elements
        private Settings.ucUserSettings userSettings;
        /// <summary>
        /// When set, this receives IndexChanged for selections made while focused, and one
        /// CustomTextChanged per burst of typing.
        /// </summary>
        private CustomerData.ucAddNewCustomer addCustomer;
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        private bool isEditCombo;
        private bool enter;
        public bool isRequired;

        public ucCombobox()
        {
            InitializeComponent();
            lbHint.ForeColor = ColorCodes.Medium_Emphasis;
            // Debounce window: with keystrokes 100 ms apart, only the last keystroke leads to a
            // tick, 300 ms later.
            timer.Interval = 300;
            timer.Tick += Timer_Tick;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Stopped first so that each burst of typing produces a single callback, not a
            // repeating one.
            timer.Stop();
            if (addCustomer != null)
            {
                addCustomer.CustomTextChanged();
            }
        }

        public void SetAutoComplete()
        {
            cbSelection.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbSelection.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }

        public void SetStyle(ComboBoxStyle style)
        {
            cbSelection.DropDownStyle = style;
        }

        public void SetHint(string hint, bool isRequired = false)
        {
            lbHint.Text = hint;
            lbRequired.Visible = isRequired;
            // The star sits at the right edge of the hint label as currently sized, on the same
            // baseline.
            lbRequired.Location = new Point(lbHint.Location.X + lbHint.Width, lbHint.Location.Y);
            this.isRequired = isRequired;
        }

        /// <summary>
        /// Returns "" when nothing is selected. This differs from GetSelectedText, which returns
        /// the editable Text and can hold typed input once SetStyle allows it.
        /// </summary>
        public string GetText()
        {
            if (cbSelection.SelectedIndex == -1)
                return "";
            return cbSelection.SelectedItem.ToString();
        }

        public string GetSelectedText()
        {
            return cbSelection.Text;
        }
        /// <summary>
        /// An index at or beyond the item count falls back to 0; an empty list leaves the box empty
        /// with no selection.
        /// </summary>
        public void InitCombobox(List<string> elements, int selectedIndex)
        {
            cbSelection.SelectedIndexChanged -= cbSelection_SelectedIndexChanged;
            cbSelection.Items.Clear();

            if (elements.Count > 0)
            {
                foreach (string element in elements)
                {
                    cbSelection.Items.Add(element);
                }
                if (selectedIndex < elements.Count)
                    cbSelection.SelectedIndex = selectedIndex;
                else
                    cbSelection.SelectedIndex = 0;
            }
            cbSelection.SelectedIndexChanged += cbSelection_SelectedIndexChanged;
        }

        public void InitUserSettingsControl(Settings.ucUserSettings user)
        {
            userSettings = user;
        }

        public void InitCustomerControl(CustomerData.ucAddNewCustomer customer)
        {
            addCustomer = customer;
        }

        public void SetEditCombo()
        {
            isEditCombo = true;
        }


        /// <summary>
        /// FindStringExact ignores case, so with items Name and City, "city" selects index 1 and
        /// "Zip" finds nothing and selects 0. Null entries are skipped.
        /// </summary>
        public void InitCombobox(List<string> elements, string selectedIndex)
        {
            cbSelection.SelectedIndexChanged -= cbSelection_SelectedIndexChanged;
            cbSelection.Items.Clear();
            // When disabled, the first Label inside pnCbContainer, if any, mirrors the selection;
            // it is blanked first so that an empty list leaves no stale text.
            if (!cbSelection.Enabled)
            {
                foreach (Control control in this.pnCbContainer.Controls)
                {
                    if (control is Label)
                    {
                        (control as Label).Text = "";
                        break;
                    }
                }
            }

            if (elements.Count > 0)
            {
                foreach (string element in elements)
                {
                    if (element != null)
                        cbSelection.Items.Add(element);
                }
                cbSelection.SelectedIndex = cbSelection.FindStringExact(selectedIndex) != -1 ? cbSelection.FindStringExact(selectedIndex) : 0;


                if (!cbSelection.Enabled)
                {
                    foreach (Control control in this.pnCbContainer.Controls)
                    {
                        if (control is Label)
                        {
                            (control as Label).Text = cbSelection.SelectedItem.ToString();
                            break;
                        }
                    }
                }
            }
            cbSelection.SelectedIndexChanged += cbSelection_SelectedIndexChanged;
        }

        /// <summary>
        /// Matching tries the column name first, lowercased with " (sys)" removed, and then the
        /// alias. For example, with column "Street (sys)", alias "Road" and items Id and road, the
        /// first pass fails and the alias pass selects index 1.
        /// </summary>
        public void InitCombobox(List<string> elements, string columnName, string alias)
        {
            cbSelection.SelectedIndexChanged -= cbSelection_SelectedIndexChanged;
            cbSelection.Items.Clear();
            if (!cbSelection.Enabled)
            {
                foreach (Control control in this.pnCbContainer.Controls)
                {
                    if (control is Label)
                    {
                        (control as Label).Text = "";
                        break;
                    }
                }
            }

            if (elements.Count > 0)
            {
                foreach (string element in elements)
                {
                    if (element != null)
                        cbSelection.Items.Add(element);
                }

                string columnLowerName = "", aliasLowerName = "";
                var isStr = false;

                try
                {
                    // An empty column name or alias stays "", which never matches because empty
                    // items are skipped.
                    if (!string.IsNullOrEmpty(columnName)) columnLowerName = columnName.ToLower().Replace(" (sys)", "");
                    if (!string.IsNullOrEmpty(alias)) aliasLowerName = alias.ToLower();
                    for (int i = 0; i < cbSelection.Items.Count; ++i)
                    {
                        string val = cbSelection.Items[i].ToString();
                        if (string.IsNullOrEmpty(val)) continue;
                        val = val.ToLower();
                        if (val.Equals(columnLowerName))
                        {
                            isStr = true;
                            cbSelection.SelectedIndex = i;
                            break;
                        }
                    }
                    if (!isStr)
                    {
                        for (int i = 0; i < cbSelection.Items.Count; ++i)
                        {
                            string val = cbSelection.Items[i].ToString();
                            if (string.IsNullOrEmpty(val)) continue;
                            val = val.ToLower();
                            if (val.Equals(aliasLowerName))
                            {
                                isStr = true;
                                cbSelection.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }
                catch (Exception) { }
                if (!isStr) cbSelection.SelectedIndex = 0;

                if (!cbSelection.Enabled)
                {
                    foreach (Control control in this.pnCbContainer.Controls)
                    {
                        if (control is Label)
                        {
                            (control as Label).Text = cbSelection.SelectedItem.ToString();
                            break;
                        }
                    }
                }
            }
            cbSelection.SelectedIndexChanged += cbSelection_SelectedIndexChanged;
        }

        /// <summary>
        /// The enter flag plus Refresh make the Paint handler redraw the border in the Primary
        /// color while focused; Leave restores it.
        /// </summary>
        private void cbSelection_Enter(object sender, EventArgs e)
        {
            lbHint.ForeColor = ColorCodes.Primary;
            enter = true;
            pnCbContainer.Refresh();
        }
        private void cbSelection_Leave(object sender, EventArgs e)
        {
            lbHint.ForeColor = ColorCodes.Medium_Emphasis;
            enter = false;
            pnCbContainer.Refresh();
        }

        /// <summary>
        /// userSettings is told of every change the handler sees, whereas addCustomer is told only
        /// when the change comes from the focused box, meaning the user.
        /// </summary>
        private void cbSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (userSettings != null)
            {
                userSettings.RoleSelectionChanged();
            }
            if (cbSelection.Focused && addCustomer != null)
            {
                addCustomer.IndexChanged();
            }
        }

        private void cbSelection_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void ucCombobox_EnabledChanged(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                lbHint.ForeColor = ColorCodes.Medium_Emphasis;
            }
            else
            {
                // Matches the disabled fill color, so the hint blends into the background.
                lbHint.ForeColor = Color.FromArgb(250, 250, 250);
            }
        }

        /// <summary>
        /// The arcs use a 10×10 box, and the -2 keeps the 1-pixel pen inside the panel. For a
        /// 152×34 panel, the right arcs start at x=140 and the bottom arcs at y=22; the closing
        /// line runs up the left edge from y=24 to y=5.
        /// </summary>
        private void pnCbContainer_Paint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            int cornerRadius = 10;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            Color borderColor = this.Enabled ? ColorCodes.Black : Color.FromArgb(250, 250, 250);
            // Focus overrides the enabled/disabled border color.
            if (enter)
            {
                borderColor = ColorCodes.Primary;
            }
            Color fillColor = this.Enabled ? Color.White : Color.FromArgb(250, 250, 250);
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddArc(0, 0, cornerRadius, cornerRadius, 180, 90); // Top, Left
            graphicsPath.AddArc(control.Width - cornerRadius - 2, 0, cornerRadius, cornerRadius, 270, 90); // Top, Right
            graphicsPath.AddArc(control.Width - cornerRadius - 2, control.Height - cornerRadius - 2, cornerRadius, cornerRadius, 0, 90); // Bottom, Right
            graphicsPath.AddArc(0, control.Height - cornerRadius - 2, cornerRadius, cornerRadius, 90, 90); // Bottom, Left
            graphicsPath.AddLine(0, control.Height - cornerRadius, 0, cornerRadius / 2);
            e.Graphics.FillPath(new SolidBrush(fillColor), graphicsPath);
            e.Graphics.DrawPath(new Pen(borderColor, 1), graphicsPath);
        }

        private void cbSelection_TextChanged(object sender, EventArgs e)
        {
            // Restarting the timer on each change delays CustomTextChanged until typing pauses for
            // 300 ms.
            if (cbSelection.Focused && addCustomer != null)
            {
                timer.Stop();
                timer.Start();
            }
        }
    }
}
