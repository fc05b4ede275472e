using NorvaLix.src.Language;
using System;
using System.Windows.Forms;

namespace NorvaLix
{
    /// <summary>
    /// Asks for one name, and optionally for the primary key column of a new table. The caller
    /// reads text and primaryKeyName after the dialog closes with OK.
    /// </summary>
    public partial class frmAddNew : Form
    {
        public string text = "";
        public string primaryKeyName = "";

        public frmAddNew(string caption, bool withPrimaryKey = false)
        {
            InitializeComponent();
            this.Icon = frmMainApp.softwareBrand.GetIcon();

            this.Text = caption;
            lbName.Text = caption;
            lbPrimaryKey.Text = LocaleWrapper.GetMsg(localeComponent.CustomerPrimaryKey);
            btnCancel.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);

            // Without the key field the dialog shrinks to the name row and the buttons.
            lbPrimaryKey.Visible = tbPrimaryKey.Visible = withPrimaryKey;
            if (!withPrimaryKey)
            {
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height - 50);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            text = tbName.Text;
            primaryKeyName = tbPrimaryKey.Text;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
