/*
 * Hosts a ucUserSettings control that fills the form, sets the localized caption on load and, if
 * the control is still in edit when the form closes, asks whether to save. Sub must be called
 * after construction so the control has the main app and this form before use. CloseThis lets the
 * control close its host form.
 */
using NorvaLix.src.Language;
using System;
using System.Windows.Forms;

namespace NorvaLix.src.Settings
{
    public partial class frmUserConfig : Form
    {
        private frmMainApp app;
        public bool CurrentUserEdited = false;

        public frmUserConfig()
        {
            InitializeComponent();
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

        private void frmUserConfig_Load(object sender, EventArgs e)
        {
            Text = LocaleWrapper.GetMsg(localeComponent.Txt_Users);
        }

        /// <summary>
        /// Hands the main app to the control before its configuration is loaded.
        /// </summary>
        public void Sub(frmMainApp app)
        {
            this.app = app;
            ucUserSettings1.SubscribeMainApp(app);
            ucUserSettings1.LoadConfiguration(this);
        }

        public void CloseThis()
        {
            Close();
        }

        /// <summary>
        /// Answering No discards the edits, and the close is never cancelled.
        /// </summary>
        private void frmUserConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ucUserSettings1.IsInEdit())
            {
                if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ucUserSettings1.Save();
                }
            }
        }
    }
}
