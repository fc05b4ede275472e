/*
 * Hosts a ucUserGroups control that fills the form, and the constructor sets the localized
 * caption. Sub must be called before use; it passes the main app and this form to the control's
 * LoadConfiguration. When the form closes while the control is in edit, the user is asked whether
 * to save. No discards the edits, and the close goes ahead either way.
 */
using NorvaLix.src.Language;
using System;
using System.Windows.Forms;

namespace NorvaLix.src.Settings
{
    public partial class frmUserGroupConfig : Form
    {
        private frmMainApp main;

        public frmUserGroupConfig()
        {
            InitializeComponent();
            Text = LocaleWrapper.GetMsg(localeComponent.Txt_UserGroups);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var parms = base.CreateParams;
                parms.ExStyle |= 0x02000000;  //WS_EX_COMPOSITED       
                return parms;
            }
        }

        public void Sub(frmMainApp main)
        {
            this.main = main;
            ucUserGroups1.LoadConfiguration(main, this);
        }

        private void frmUserGroupConfig_Load(object sender, EventArgs e)
        {

        }

        private void frmUserGroupConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ucUserGroups1.isInEdit())
            {
                if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ucUserGroups1.Save();
                }
            }
        }
    }
}
