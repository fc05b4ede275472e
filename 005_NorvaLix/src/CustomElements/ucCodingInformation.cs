/*
 * Edits one CodingField stored in the control's Tag, letting the user give either a fixed text or
 * a database column name. The constructor only stores the lists and models, so Tag must be set
 * before InitElement runs. InitElement sets up the info labels, fills both the textbox and the
 * combobox with the field's value, and shows one of them based on the checkbox. GetValue, which
 * GetCodingField calls, writes the chosen editor's text and mode back into that same Tag object.
 */
using DRAROTIA.Core.Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NorvaLix.src.CustomElements
{
    public partial class ucCodingInformation : UserControl
    {
        private ucTextbox textbox = new ucTextbox();
        private ucCombobox combobox = new ucCombobox();

        //Coding field
        private string hint = "";
        /// <summary>
        /// Set from field.value in InitElement; GetValue writes only to the field, so this copy
        /// goes stale after edits.
        /// </summary>
        public string value;
        private List<string> dBFieldNames;
        public CodingFile codingFile;
        public CodingInformation codingInfo;
        private VarDataField vardata;

        /// <summary>
        /// When info is null or has no cardIdField, the labels are filled from varDataField
        /// instead.
        /// </summary>
        public ucCodingInformation(List<string> dbFields, VarDataField varDataField, CodingFile file, CodingInformation info = null)
        {
            InitializeComponent();
            this.codingFile = file;
            this.codingInfo = info;
            this.vardata = varDataField;
            this.dBFieldNames = dbFields;
        }

        public void InitElement()
        {
            // If Tag is null or holds no CodingField, this line or the next one throws.
            CodingField field = (CodingField)this.Tag;
            hint = field.areaName;
            value = field.value;

            // The card ID case is tested first, so it wins over the RDX_FILE_FIELD name check.
            if (this.codingInfo != null && this.codingInfo.cardIdField != null)
            {
                chbFix.Visible = false;
                ucLabelType.Visible = false;
                ucLabelMaxLen.SetHint("Max");
                ucLabelMaxLen.SetText(codingInfo.maxCardId);
            }
            else if (field.areaName.Equals("RDX_FILE_FIELD"))
            {
                chbFix.Visible = false;
                ucLabelType.Visible = false;
                ucLabelMaxLen.Visible = false;
            }
            else
            {
                ucLabelType.SetHint("Type");
                ucLabelType.SetText(vardata.inputType.ToString());
                ucLabelMaxLen.SetHint("Max");
                ucLabelMaxLen.SetText(vardata.maxValue);
            }

            textbox.SetText(value);
            // Both editors start with the same value, so toggling the checkbox shows it in either
            // one.
            combobox.InitCombobox(dBFieldNames, value);

            textbox.SetHint(hint, false);
            combobox.SetHint(hint, false);

            textbox.Dock = DockStyle.Fill;
            combobox.Dock = DockStyle.Fill;

            pnContainer.Controls.Add(textbox);
            pnContainer.Controls.Add(combobox);

            // A field with useDbColumn true leaves the box unchecked, which shows the combobox;
            // the direct call applies this even if Checked did not change.
            chbFix.Checked = !field.useDbColumn;
            chbFix_CheckedChanged(this, new EventArgs());
        }

        private void chbFix_CheckedChanged(object sender, EventArgs e)
        {
            if (chbFix.Checked)
            {
                textbox.Visible = true;
                combobox.Visible = false;
            }
            else
            {
                textbox.Visible = false;
                combobox.Visible = true;
            }
            chbFix.BringToFront();
        }

        public void GetValue()
        {
            string element = "";
            CodingField field = (CodingField)this.Tag;
            // The checkbox state decides which entry is read, because Visible reads false while
            // any parent is hidden.
            if (chbFix.Checked)
            {
                element = textbox.GetText();
                field.useDbColumn = false;
                field.value = element;
            }
            else
            {
                element = combobox.GetText();
                field.useDbColumn = true;
                field.value = element;
            }
        }
        /// <summary>
        /// Returns the same Tag instance, updated in place rather than copied.
        /// </summary>
        public CodingField GetCodingField()
        {
            GetValue();
            return (CodingField)this.Tag;
        }
    }
}
