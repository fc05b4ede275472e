/*
 * Maps one database field to an import column: the combo box lists the import columns and
 * preselects one whose name matches the field name or alias. A "(sys)" marker in the name flags a
 * system field, which IsSystem detects and GetMappingFieldName strips.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace NorvaLix.src.CustomerData
{
    public partial class ucMappingElement : UserControl
    {
        private string dbFieldName;
        private string nameAlias;

        public ucMappingElement(string DbFieldName, string alias = "")
        {
            InitializeComponent();
            dbFieldName = DbFieldName;
            nameAlias = alias;
            lbDbField.SetHint("");

            if (string.IsNullOrEmpty(alias))
                lbDbField.SetText(DbFieldName);
            else
                lbDbField.SetText(alias);

            if (string.IsNullOrEmpty(alias))
                cbImportField.SetHint(DbFieldName, false);
            else
                cbImportField.SetHint(alias, false);

            // The label receives text but stays hidden, so the alias or field name appears only as
            // the combo box hint.
            lbDbField.Visible = false;
        }

        public void InitCombobox(List<string> importColumns)
        {
            cbImportField.InitCombobox(importColumns, dbFieldName, nameAlias);
            this.Update();
        }

        public string GetMappingValue()
        {
            return cbImportField.GetText();
        }

        public string GetMappingFieldName()
        {
            return dbFieldName.Replace(" (sys)", "");
        }

        public bool IsSystem()
        {
            return dbFieldName.Contains("(sys)");
        }
    }
}
