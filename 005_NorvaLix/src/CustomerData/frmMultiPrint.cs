using NorvaLix.src.Language;
using System;
using System.Windows.Forms;

namespace NorvaLix.src.CustomerData
{
    /// <summary>
    /// Asks how many copies of each selected record to produce. The caller reads SelectedCopies
    /// after the dialog closes with OK.
    /// </summary>
    public partial class frmMultiPrint : Form
    {
        public int SelectedCopies { get; private set; } = 1;

        public frmMultiPrint()
        {
            InitializeComponent();
            this.Icon = frmMainApp.softwareBrand.GetIcon();
            this.Text = LocaleWrapper.GetMsg(localeComponent.Multiprint);
            btnCancel.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SelectedCopies = (int)nudCopies.Value;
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
