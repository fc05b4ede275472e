/*
 * Hosts the settings page that chooses where coding data comes from: a local folder or a UniC10
 * server reached with a host, port, server user and password plus an application user and
 * password. LoadConfiguration fills the controls from the stored system configuration, applies
 * license limits and then syncs which controls are enabled. Saving copies the controls back into
 * the system configuration, checks the UniC10 user's password when that source is chosen, and then
 * writes the configuration on a BackgroundWorker before telling the owning settings form. The
 * inEdit flag marks unsaved changes for the owner, and the paint handlers draw the toggle switches
 * and the panel's rounded border.
 */
using NorvaLix.src.Colors;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomElements;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.Properties;
using DRAROTIA.Core.Extensions;
using DRAROTIA.Core.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using NorvaLix.src.Licensing;
using NorvaLix.src.Settings;
using WK.Libraries.BetterFolderBrowserNS;
using NorvaLix.src.DataStructures;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.ListView;
using System.Security.Cryptography.X509Certificates;

namespace NorvaLix.src.Settings
{
    public partial class ucCodingSourceSettings : UserControl
    {
        /// <summary>
        /// Database configuration read in LoadConfiguration; Save_DoWork uses its systemDBConfig,
        /// so LoadConfiguration must run before any save.
        /// </summary>
        IDO360_DBConfig config;
        /// <summary>
        /// Unsaved-change flag read by the owner through isInEdit; set by user actions and cleared
        /// only after a successful background save.
        /// </summary>
        bool inEdit = false;
        /// <summary>
        /// Owning settings form, told through CodingSaved once a save has finished without error.
        /// </summary>
        frmSettings master;

        public ucCodingSourceSettings()
        {
            InitializeComponent();
        }

        public bool isInEdit()
        {
            return this.inEdit;
        }

        public void LoadConfiguration(frmSettings master)
        {
            this.config = ConfigWrapper.GetConfigData(false);
            this.master = master;

            lbFileSys.Text = LocaleWrapper.GetMsg(localeComponent.Label_Folderpath);
            tbFolderPath.ActivateMultiline();
            tbFolderPath.UseSmallerText();
            tbFolderPath.SetHint("", false);

            tbUniC10Connection.DeactiveMultiline();
            tbUniC10Connection.UseSmallerText();
            tbUniC10Connection.SetHint("", false);
            ucUniC10User.SetHint("UniC10 User", false);
            tbUniC10Pw.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Password), false);
            tbUniC10Pw.SetText("");

            tbUniC10Pw.DeactiveMultiline();
            tbUniC10Pw.SetPwActive();

            tbUniC10Port.DeactiveMultiline();
            tbUniC10Port.UseSmallerText();

            tbServerUser.DeactiveMultiline();
            tbServerUser.UseSmallerText();
            tbServerUser.SetHint("User", false);

            tbUniC10ServerPw.DeactiveMultiline();
            tbUniC10ServerPw.SetPwActive();
            tbUniC10ServerPw.SetHint("Server Pw", false);

            tbUniC10Port.SetHint("Port", false);

            // The UniC10 connection is stored as one string "host;port;user;encryptedServerPw",
            // e.g. "srv;3306;root;X" gives the four fields in that order.
            var conf = frmMainApp.GetSysConfig();
            var connectionstring = conf.unic10Webservice;
            if (!string.IsNullOrEmpty(connectionstring))
            {
                try
                {
                    var sub = connectionstring.Split(';');
                    tbUniC10Connection.SetText(sub[0]);
                    tbUniC10Port.SetText(sub[1]);
                    tbServerUser.SetText(sub[2]);
                    // Only the fourth part is encrypted, so it is decrypted before it is shown.
                    tbUniC10ServerPw.SetText(sub[3].Decrypt());
                }
                catch (Exception)
                {
                    // Reached when the string has fewer than four parts or decryption throws; e.g.
                    // "srv" alone fills the host field, then sub[1] throws and the port, user and
                    // password fall back to defaults while the host stays "srv".
                    tbUniC10Port.SetText("3306");
                    tbServerUser.SetText("root");
                    tbUniC10ServerPw.SetText("<SERVER_PASSWORD>");
                }
            }
            else
            {
                tbUniC10Connection.SetText("");
                tbUniC10Port.SetText("3306");
                tbServerUser.SetText("root");
                tbUniC10ServerPw.SetText("<SERVER_PASSWORD>");
            }

            // The folder path is loaded in either mode, so switching back to the folder source
            // keeps the last saved folder.
            tbFolderPath.SetText(frmMainApp.GetSysConfig().codingSourceFolder);

            if (frmMainApp.GetSysConfig().useUniC10Webservice)
            {
                rbSourceUniC10.Checked = true;

                // In UniC10 mode the user list comes from the server at load time so the combobox
                // can preselect the saved user.
                UniC10Wrapper uniC10Wrapper = new UniC10Wrapper();
                List<string> users = uniC10Wrapper.GetUserNames();

                ucUniC10User.InitCombobox(users, frmMainApp.GetSysConfig().unic10User);
                if (!string.IsNullOrEmpty(frmMainApp.GetSysConfig().unic10Password))
                {
                    var pw = frmMainApp.GetSysConfig().unic10Password.Decrypt();
                    tbUniC10Pw.SetText(pw);
                }
            }
            else
            {
                rbSourceFolder.Checked = true;
            }

            // With no license or UniC10 encoding inactive, the whole source choice is locked and
            // neither option is selected; otherwise only the UniC10 option depends on the
            // interface license.
            if (LicenseWrapper.foundLicense == null || !LicenseWrapper.UniC10EncodingActive())
            {
                this.pnSelectSource.Enabled = false;

                rbSourceUniC10.Checked = false;
                rbSourceFolder.Checked = false;
            }
            else
            {
                if (LicenseWrapper.foundLicense == null || !LicenseWrapper.UniC10InterfaceActive())
                {
                    rbSourceUniC10.Checked = false;
                    rbSourceUniC10.Enabled = false;
                }
            }
            // Both handlers are called directly so the enabled state of the fields matches the
            // radio buttons even when no Checked value changed during loading.
            rbSourceUniC10_CheckedChanged(this, new EventArgs());
            rbSourceFolder_CheckedChanged(this, new EventArgs());
        }

        public void SaveSettings()
        {
            // Lets the owning form trigger the same save path as the Save button.
            btnSave_Click(this, new EventArgs());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SystemConfiguration conf = frmMainApp.GetSysConfig();
            conf.useUniC10Webservice = rbSourceUniC10.Checked;
            conf.codingSourceFolder = tbFolderPath.GetText();

            // Built in the same four-part format that LoadConfiguration splits, with only the
            // server password encrypted.
            conf.unic10Webservice = tbUniC10Connection.GetText() + ";" + tbUniC10Port.GetText() + ";" + tbServerUser.GetText() + ";" + tbUniC10ServerPw.GetText().Encrypt();
            conf.unic10User = ucUniC10User.GetText();
            conf.unic10Password = tbUniC10Pw.GetText().Encrypt();

            bool passwordIsOk = true;
            if (rbSourceUniC10.Checked)
            {
                try
                {
                    // Before saving, the chosen user's password is checked against the stored
                    // value fetched from the server with the connection just entered; a wrong
                    // password stops the save.
                    UniC10WcfService sdk = new UniC10WcfService();
                    var cons = DatabaseWrapper.GetUniC10Strings(conf.unic10Webservice);
                    sdk.SetUniC10Connection(cons[0], cons[1], cons[2], cons[3]);
                    UniC10User userConf = sdk.GetUser(ucUniC10User.GetText());

                    if (!LoginWrapper.CheckUserPw(tbUniC10Pw.GetText(), userConf.storedPw))
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Login_WrongPassword));
                        passwordIsOk = false;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            if (passwordIsOk)
            {
                // The configuration object is handed to the worker as its argument, and the
                // database write runs off the UI thread.
                BackgroundWorker bg = new BackgroundWorker();
                bg.DoWork += Save_DoWork;
                bg.RunWorkerCompleted += Save_RunWorkerCompleted;
                bg.RunWorkerAsync(conf);
            }

        }

        private void Save_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The master is notified only when DoWork completed without an error.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            master.CodingSaved();
        }

        private void Save_DoWork(object sender, DoWorkEventArgs e)
        {
            // Writes to the system database, then makes the new configuration the application's
            // current one and announces the coding-settings change.
            SystemConfiguration conf = (SystemConfiguration)e.Argument;
            DatabaseWrapper dbw = new DatabaseWrapper(config.systemDBConfig);
            dbw.SaveSystemConfig(conf);
            frmMainApp.SetSysConfig(conf);

            frmMainApp.SettingsChanged(UserAction.CODING_SETTINGS, false);
            // Cleared only here, so a failed save keeps the page marked as edited.
            inEdit = false;
        }

        private void rbSourceFolder_CheckedChanged(object sender, EventArgs e)
        {
            // inEdit is set only when the folder option differs from the saved mode; e.g. saved
            // mode UniC10 and the user selects Folder marks the page edited.
            if (frmMainApp.GetSysConfig().useUniC10Webservice)
            {
                if (rbSourceFolder.Checked)
                {
                    inEdit = true;
                }
            }

            // The folder field and its browse button are usable only while the folder source is
            // selected.
            tbFolderPath.Enabled = this.btnSearchFolder.Enabled = rbSourceFolder.Checked;
        }

        private void rbSourceUniC10_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the folder handler: selecting UniC10 when the saved mode is Folder marks
            // the page edited.
            if (!frmMainApp.GetSysConfig().useUniC10Webservice)
            {
                if (rbSourceUniC10.Checked)
                {
                    inEdit = true;
                }
            }
            // All UniC10 inputs and test buttons follow the UniC10 option's checked state.
            btnTestUser.Enabled = tbUniC10Pw.Enabled = ucUniC10User.Enabled = btnTestConnection.Enabled = tbUniC10Connection.Enabled = tbUniC10Port.Enabled = tbUniC10ServerPw.Enabled = rbSourceUniC10.Checked;
        }

        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            // Nothing is tested while the host field is empty.
            if (!string.IsNullOrEmpty(tbUniC10Connection.GetText()))
            {
                try
                {
                    // Built in the same format as the saved value so GetUniC10Strings can split it
                    // the same way.
                    var uniC10Data = tbUniC10Connection.GetText() + ";" + tbUniC10Port.GetText() + ";" + tbServerUser.GetText() + ";" + tbUniC10ServerPw.GetText().Encrypt();
                    var cons = DatabaseWrapper.GetUniC10Strings(uniC10Data);
                    UniC10WcfService sdk = new UniC10WcfService();

                    sdk.SetUniC10Connection(cons[0], cons[1], cons[2], cons[3]);
                    UniC10User user = sdk.GetUser("admin");

                    List<string> UserNames = new List<string>();
                    UserNames = sdk.GetUserNames().ToList();

                    // The refreshed user list replaces the combobox items, preselecting the saved
                    // user, and the password is cleared because it may belong to a different user.
                    ucUniC10User.InitCombobox(UserNames, frmMainApp.GetSysConfig().unic10User);
                    tbUniC10Pw.SetText("");
                    this.Update();
                    MessageBox.Show("OK");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void btnSearchFolder_Click(object sender, EventArgs e)
        {
            string path = tbFolderPath.GetText();
            try
            {
                BetterFolderBrowser dlg = new BetterFolderBrowser();
                dlg.Title = LocaleWrapper.GetMsg(localeComponent.Txt_MainPath);
                if (string.IsNullOrEmpty(path))
                {
                    // With no path entered, the dialog opens at the drive root.
                    path = "C:\\";
                }
                dlg.RootFolder = path;

                dlg.Multiselect = false;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string dbFilePath = dlg.SelectedFolder;

                    tbFolderPath.SetText(dbFilePath);

                    // Only a confirmed selection counts as an edit; cancelling leaves the path and
                    // flag unchanged.
                    inEdit = true;
                }
            }
            catch (Exception)
            {

            }
        }

        private void btnTestUser_Click(object sender, EventArgs e)
        {
            // Checks the entered user and password against the server built from the current,
            // unsaved field values, without changing the configuration.
            var pw = tbUniC10Pw.GetText();
            var userName = ucUniC10User.GetText();

            try
            {
                var uniC10Data = tbUniC10Connection.GetText() + ";" + tbUniC10Port.GetText() + ";" + tbServerUser.GetText() + ";" + tbUniC10ServerPw.GetText().Encrypt();
                var cons = DatabaseWrapper.GetUniC10Strings(uniC10Data);
                UniC10WcfService sdk = new UniC10WcfService();
                sdk.SetUniC10Connection(cons[0], cons[1], cons[2], cons[3]);
                UniC10User user = sdk.GetUser(userName);
                if (LoginWrapper.CheckUserPw(pw, user.storedPw))
                {
                    MessageBox.Show("OK");
                }
                else
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Login_WrongPassword));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tbUniC10Connection_Enter(object sender, EventArgs e)
        {
            // Entering the host field marks the page edited even if the text is not changed.
            inEdit = true;
        }

        private void rbSourceFolder_Paint(object sender, PaintEventArgs e)
        {
            // Draws the control as a pill-shaped toggle: a track made from two half-circles and a
            // white knob that sits on the left when unchecked and on the right when checked.
            CheckBox chk = sender as CheckBox;
            Int32 boxsize = (chk.Height - 1);

            Rectangle container = new System.Drawing.Rectangle(0, 0, boxsize, boxsize);
            // e.g. Height 21, Width 50: boxsize 20, left cap square at x 0, right cap square at x
            // 28, leaving 2 pixels to the right edge.
            Rectangle container2 = new System.Drawing.Rectangle(chk.Width - boxsize - 2, 0, boxsize, boxsize);

            GraphicsPath gfa = new System.Drawing.Drawing2D.GraphicsPath();
            gfa.StartFigure();
            // The left arc covers the left half-circle from 90 to 270 degrees and the right arc
            // the right half-circle; closing the figure adds the straight top and bottom edges.
            gfa.AddArc(container, 90, 180);
            gfa.AddArc(container2, 270, 180);
            gfa.CloseFigure();

            // The knob is 4 pixels smaller than the track height, leaving a 2 pixel margin; with
            // Height 21 it is 16 pixels wide and sits at x 2 unchecked or x 30 checked.
            int circleSize = chk.Height - 5;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing with the parent's color hides the default check box drawing behind the
            // custom track.
            e.Graphics.Clear(chk.Parent.BackColor);

            if (chk.Checked)
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), gfa);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle((chk.Width - chk.Height + 1), 2, circleSize, circleSize));
            }
            else
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), gfa);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(2, 2, circleSize, circleSize));
            }
        }

        private void pnSelectSource_Paint(object sender, PaintEventArgs e)
        {
            Control c = (Control)sender;
            // The arc width equals radius, so each corner is a quarter circle of diameter 10, not
            // 10 pixel radius.
            int radius = 10;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            GraphicsPath path = new GraphicsPath();

            path.AddArc(0, 0, radius, radius, 180, 90);
            // Right and bottom arcs are pulled in 2 pixels so the 1 pixel outline stays inside the
            // panel; e.g. width 200 puts the top-right arc at x 188 to 198.
            path.AddArc((c.Width - radius) - 2, 0, radius, radius, 270, 90);
            path.AddArc((c.Width - radius) - 2, (c.Height - radius) - 2, radius, radius, 0, 90);
            path.AddArc(0, (c.Height - radius) - 2, radius, radius, 90, 90);
            // The final line runs up the left side to close the outline between the bottom-left
            // and top-left corners.
            path.AddLine(0, (c.Height - radius), 0, radius / 2);

            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), path);
        }

        private void ucCodingSourceSettings_Paint(object sender, PaintEventArgs e)
        {

        }



        private void radioButton1_Paint(object sender, PaintEventArgs e)
        {
            // Same toggle drawing as rbSourceFolder_Paint, but for a RadioButton sender, so the
            // knob follows the radio button's checked state.
            RadioButton rb = sender as RadioButton;
            Int32 boxsize = (rb.Height - 1);

            Rectangle container = new System.Drawing.Rectangle(0, 0, boxsize, boxsize);
            Rectangle container2 = new System.Drawing.Rectangle(rb.Width - boxsize - 2, 0, boxsize, boxsize);

            GraphicsPath gfa = new System.Drawing.Drawing2D.GraphicsPath();
            gfa.StartFigure();
            gfa.AddArc(container, 90, 180);
            gfa.AddArc(container2, 270, 180);
            gfa.CloseFigure();

            int circleSize = rb.Height - 5;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.Clear(rb.Parent.BackColor);

            if (rb.Checked)
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), gfa);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle((rb.Width - rb.Height + 1), 2, circleSize, circleSize));
            }
            else
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), gfa);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(2, 2, circleSize, circleSize));
            }
        }
    }
}
