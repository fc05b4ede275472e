using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using DRAROTIA.Core.SystemFields;

namespace NorvaLix.src.Settings
{
    /// <summary>
    /// Lists every ad-hoc field and lets the user tick the ones a layout uses. On OK the ticked
    /// fields are returned in Tag as a List&lt;TempField&gt;.
    /// </summary>
    public partial class Form_LayoutTempFields : Form
    {
        public Form_LayoutTempFields(List<TempField> selectedFields)
        {
            InitializeComponent();
            Icon = frmMainApp.softwareBrand.GetIcon();
            Text = LocaleWrapper.GetMsg(localeComponent.AdHocFields_Select);
            lbInfo.Text = LocaleWrapper.GetMsg(localeComponent.AdHocFields_UseForLayout);
            btnCancel.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);

            IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);
            DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
            List<TempField> allFields = db.GetTempFields();

            // Fields are matched by id, so a selection saved with the layout is ticked again.
            HashSet<int> selectedIds = new HashSet<int>(selectedFields.Select(x => x.TempFieldId));
            foreach (TempField field in allFields)
            {
                clbFields.Items.Add(new FieldItem(field), selectedIds.Contains(field.TempFieldId));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<TempField> result = new List<TempField>();
            foreach (object item in clbFields.CheckedItems)
            {
                result.Add(((FieldItem)item).field);
            }
            Tag = result;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// List entry that shows the field name and carries the field.
        /// </summary>
        private class FieldItem
        {
            public TempField field;

            public FieldItem(TempField field)
            {
                this.field = field;
            }

            public override string ToString()
            {
                return field.TempFieldName;
            }
        }
    }
}
