/*
 * A dialog that changes the given user's password. The constructor sets up three masked,
 * single-line input boxes, and the Load handler builds the system database wrapper that saving
 * relies on. Save checks the old entry against the user's stored password and checks that the two
 * new entries match. It then writes the new password onto the user and runs the database update,
 * the protocol entry and the settings notification on a BackgroundWorker. The completion handler
 * reports an error, or reports success and closes the dialog with OK. Pressing Return moves focus
 * from the old box to the new box to the repeat box and then saves, and closing the dialog with
 * typed text prompts to save.
 */
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomElements;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Language;
using DRAROTIA.Core.Models;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NorvaLix.src.Settings
{
    public partial class frmUserDetail : Form
    {
        private IDO360_DBConfig config;
        /// <summary>
        /// Stays null until InitData runs on Load, so DoWork depends on the form having loaded.
        /// </summary>
        private DatabaseWrapper systemDb;

        /// <summary>
        /// Its pw field is the value the old-password entry is compared with, and it receives the
        /// new password on save.
        /// </summary>
        public IDO360_User selectedUser;

        public frmUserDetail(IDO360_User selectedUser)
        {
            InitializeComponent();
            Text = LocaleWrapper.GetMsg(localeComponent.changePW);

            this.selectedUser = selectedUser;
            tbOldPW.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Password), false);
            tbOldPW.DeactiveMultiline();
            tbOldPW.SetPwActive();
            tbNew.SetHint(LocaleWrapper.GetMsg(localeComponent.Msg_EnterNewPassword), false);
            tbNew.DeactiveMultiline();
            tbNew.SetPwActive();
            tbNew2.SetHint(LocaleWrapper.GetMsg(localeComponent.Msg_RepeatNewPassword), false);
            tbNew2.DeactiveMultiline();
            tbNew2.SetPwActive();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var parms = base.CreateParams;
                // Double-buffers painting of the form and all its child controls, which reduces
                // flicker when the rounded panel border is redrawn.
                parms.ExStyle |= 0x02000000;  //WS_EX_COMPOSITED       
                return parms;
            }
        }

        private void pnUserInformation_Paint(object sender, PaintEventArgs e)
        {
            var ctrl = sender as Control;

            // This is the bounding-box size passed to AddArc, so each corner is drawn with a
            // 5-pixel radius.
            int cornerRadius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath gp = new GraphicsPath();

            gp.AddArc(0, 0, cornerRadius, cornerRadius, 180, 90);
            // The -2 keeps the right and bottom arcs inside the client area; on a 200x100 panel
            // the right-hand arc boxes start at x=188.
            gp.AddArc(ctrl.Width - cornerRadius - 2, 0, cornerRadius, cornerRadius, 270, 90);
            gp.AddArc(ctrl.Width - cornerRadius - 2, ctrl.Height - cornerRadius - 2, cornerRadius, cornerRadius, 0, 90);
            gp.AddArc(0, ctrl.Height - cornerRadius - 2, cornerRadius, cornerRadius, 90, 90);

            // AddArc joins consecutive arcs with straight lines, so only the left edge needs
            // adding; at height 100 it runs from (0,90) up to (0,5).
            gp.AddLine(0, ctrl.Height - cornerRadius, 0, cornerRadius / 2);

            e.Graphics.DrawPath(new Pen(Color.LightGray, 1f), gp);
        }

        private void frmUserDetail_Load(object sender, EventArgs e)
        {
            Icon = frmMainApp.softwareBrand.GetIcon();
            InitData();
        }

        private void InitData()
        {
            config = ConfigWrapper.GetConfigData(false);
            systemDb = new DatabaseWrapper(config.systemDBConfig);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Exact, case-sensitive comparison with the stored password.
            if (!tbOldPW.GetText().Equals(selectedUser.pw))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Login_WrongPassword));
                tbOldPW.SetText("");
                tbOldPW.Focus();
                return;
            }
            if (!tbNew.GetText().Equals(tbNew2.GetText()))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Login_WrongPassword));
                tbNew.SetText("");
                tbNew2.SetText("");
                tbNew.Focus();
                return;
            }
            else
            {
                // Assigned before the worker starts so that DoWork persists the new value.
                selectedUser.pw = tbNew2.GetText();

                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWork);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);
                // The update runs off the UI thread, and the result arrives in RunWorkerCompleted.
                bw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the UI thread, and any exception thrown in DoWork
        /// arrives here as e.Error instead of being thrown.
        /// </summary>
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Success));
            // Setting OK makes the FormClosing handler skip its unsaved-changes prompt.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            systemDb.UpdateUser(selectedUser);
            ProtocolWrapper.CreateProtocolEntrySettings(UserAction.USER_UPDATE, ProtocolDesc.User_Settings, selectedUser.userName, "", 1);
            frmMainApp.SettingsChanged(UserAction.USER_SETTINGS, false);
        }

        private void frmUserDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
                return;

            // Text in any one of the three boxes counts as an unsaved change.
            if (!string.IsNullOrEmpty(tbOldPW.GetText()) || !string.IsNullOrEmpty(tbNew.GetText()) || !string.IsNullOrEmpty(tbNew2.GetText()))
            {
                if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.SaveChanges) + "?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Runs the same checks as the button, so a wrong old password or a mismatch
                    // shows its message here.
                    btnSave_Click(sender, e);
                }
                else
                {
                    return;
                }
            }
        }

        private void frmUserDetail_Shown(object sender, EventArgs e)
        {
            tbOldPW.Focus();
        }

        private void tbNew2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return in the last box acts as the Save button.
                btnSave_Click(sender, e);
            }
        }

        private void tbOldPW_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                tbNew.Focus();
            }
        }

        private void tbNew_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tbNew2.Focus();
            }
        }
    }
}
