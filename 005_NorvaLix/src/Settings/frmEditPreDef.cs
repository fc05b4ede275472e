/*
 * Loads one column's dropdown settings into the radio buttons, checkbox and grid when the form is
 * built, and writes the edited state back to the same AdvancedDropdownConfig only when OK is
 * pressed. The radio buttons share one handler that keeps the enabled state of the other controls
 * in step.
 */
using System;
using System.Windows.Forms;
using NorvaLix.src.Database;
using NorvaLix.src.Language;

namespace NorvaLix.src.Settings
{
    /// <summary>
    /// Edits the preset values (dropdown) of one customer column: no dropdown, a manual list, or
    /// the values found in the database, each value with an optional display text. OK writes the
    /// result into the column's AdvancedDropdownConfig; Cancel leaves it unchanged.
    /// </summary>
    public partial class frmEditPreDef : Form
    {
        /// <summary>
        /// The column being edited. The constructor reads it and btnOK_Click writes to it.
        /// </summary>
        private CustomerField field;

        public frmEditPreDef(CustomerField field)
        {
            InitializeComponent();
            Icon = frmMainApp.softwareBrand.GetIcon();
            this.field = field;

            Text = LocaleWrapper.GetMsg(localeComponent.PresetValues) + " - " + field.name;
            groupSuboptions.Text = LocaleWrapper.GetMsg(localeComponent.groupSuboptions);
            groupValues.Text = LocaleWrapper.GetMsg(localeComponent.groupValues);
            rbNoDropdown.Text = LocaleWrapper.GetMsg(localeComponent.rbNoDropdown);
            rbManual.Text = LocaleWrapper.GetMsg(localeComponent.rbManual);
            rbAutoGenDB.Text = LocaleWrapper.GetMsg(localeComponent.rbAutoGenDB);
            chbUserInputAllowed.Text = LocaleWrapper.GetMsg(localeComponent.chbUserInputAllowed);
            dgvValues.Columns["colDBValue"].HeaderText = LocaleWrapper.GetMsg(localeComponent.colDBValue);
            dgvValues.Columns["colDisplayValue"].HeaderText = LocaleWrapper.GetMsg(localeComponent.colDisplayValue);
            btnCancel.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);

            AdvancedDropdownConfig dropdown = field.configuration.AdvancedDropdownConfig;
            // Any mode other than CUSTOM or DBVALUES, such as DISABLED, falls to the default case
            // and selects no dropdown.
            switch (dropdown.Mode)
            {
                case DropdownMode.CUSTOM: rbManual.Checked = true; break;
                case DropdownMode.DBVALUES: rbAutoGenDB.Checked = true; break;
                default: rbNoDropdown.Checked = true; break;
            }
            chbUserInputAllowed.Checked = dropdown.UserInputAllowed;
            foreach (DropDownValue value in dropdown.DropDownValues)
            {
                // Rows keep the stored order.
                dgvValues.Rows.Add(value.databaseValue, value.displayedValue);
            }
            // Runs once more after all controls are filled, so the enabled state matches the
            // loaded mode.
            UpdateEnabledState();
        }

        /// <summary>
        /// Without a dropdown neither the suboptions nor the value list apply.
        /// </summary>
        private void UpdateEnabledState()
        {
            chbUserInputAllowed.Enabled = !rbNoDropdown.Checked;
            groupValues.Enabled = !rbNoDropdown.Checked;
        }

        /// <summary>
        /// All three radio buttons share this handler. A switch fires it for the button that is
        /// unchecked and for the one that is checked, and both calls give the same result.
        /// </summary>
        private void rbMode_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEnabledState();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited; otherwise its typed text would not be in
            // Value yet and would be lost.
            dgvValues.EndEdit();

            AdvancedDropdownConfig dropdown = field.configuration.AdvancedDropdownConfig;
            if (rbManual.Checked)
                dropdown.Mode = DropdownMode.CUSTOM;
            else if (rbAutoGenDB.Checked)
                dropdown.Mode = DropdownMode.DBVALUES;
            else
                dropdown.Mode = DropdownMode.DISABLED;
            // The flag and the grid values are stored even in DISABLED mode, so they come back
            // when a dropdown is chosen again.
            dropdown.UserInputAllowed = chbUserInputAllowed.Checked;

            // Rows without a database value are dropped; an empty display text shows the database
            // value.
            dropdown.DropDownValues.Clear();
            foreach (DataGridViewRow row in dgvValues.Rows)
            {
                // Skips the blank row the grid shows for adding entries.
                if (row.IsNewRow)
                    continue;
                // Convert.ToString turns a null cell into an empty string, so an empty cell and a
                // never-filled cell are both skipped.
                string dbValue = Convert.ToString(row.Cells["colDBValue"].Value);
                if (string.IsNullOrEmpty(dbValue))
                    continue;
                dropdown.DropDownValues.Add(new DropDownValue
                {
                    databaseValue = dbValue,
                    displayedValue = Convert.ToString(row.Cells["colDisplayValue"].Value)
                });
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
