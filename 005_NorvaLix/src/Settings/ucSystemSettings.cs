/*
 * Settings page control that loads the system configuration, the application language and the
 * splash file into its boxes, tracks whether anything changed, and writes changes back.
 * LoadConfiguration must run first: it stores the owning form, fills every box, and runs both
 * checkbox handlers so the enabled states match. isInEdit compares the boxes with the stored
 * configuration and falls back to the inEdit flag, which the click handlers set. Saving checks the
 * domain and stores the language in application settings. It then copies the box values into the
 * configuration from GetSysConfig and writes it to the database on a background worker. On success
 * it notifies the main form and clears the flag.
 */
using NorvaLix.src.CustomElements;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Language;
using NorvaLix.src.Licensing;
using DRAROTIA.Core.Extensions;
using DRAROTIA.Core.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using WK.Libraries.BetterFolderBrowserNS;
using DRAROTIA.Core;
using NorvaLix.src.Configuration;
using NorvaLix.src.Colors;
using NorvaLix.src.Cardtypes;

namespace NorvaLix.src.Settings
{
    public partial class ucSystemSettings : UserControl
    {
        /// <summary>
        /// Set by handlers whose changes isInEdit does not compare (paths, language, splash file);
        /// it is cleared only after a save completes without error.
        /// </summary>
        private bool inEdit;
        /// <summary>
        /// Owning settings form, set by LoadConfiguration; Save_RunWorkerCompleted calls
        /// SystemSaved on it, so LoadConfiguration must run before any save completes.
        /// </summary>
        private frmSettings master;
        /// <summary>
        /// Language codes offered in cbLang; the stored ApplicationLanguage is passed as the
        /// current selection.
        /// </summary>
        List<string> langList = new List<string>() { "EN", "DE", "FR", "ES" };

        public ucSystemSettings()
        {
            InitializeComponent();
        }

        public void LoadConfiguration(frmSettings master)
        {
            this.master = master;
            cbLang.SetHint("");

            tabLanguage.Text = LocaleWrapper.GetMsg(localeComponent.Label_Language);
            tabSources.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Source);
            tabAD.Text = "Active Directory";
            tabProxy.Text = "Proxy";

            lbFileName.SetHint("Splash Screen");
            lbConfigPath.SetHint(LocaleWrapper.GetMsg(localeComponent.Config));
            lbImgPath.SetHint(LocaleWrapper.GetMsg(localeComponent.Import_PictureDir));
            tbDomain.SetHint("Domain");
            tbADGroup.SetHint("memberof Filter");
            tbDomainUser.SetHint("Domain User");
            tbDomainPassword.SetHint("Domain Password");

            tbDomainUser.UseSmallerText();
            tbDomainPassword.SetPwActive();
            // A null or empty stored user is shown as an empty box.
            tbDomainUser.SetText(string.IsNullOrEmpty(frmMainApp.GetSysConfig().activeDirectoryConfig.domainUser) ? "" : frmMainApp.GetSysConfig().activeDirectoryConfig.domainUser);
            // The password is stored encrypted and shown decrypted; isInEdit and btnSave_Click
            // encrypt the box text again before comparing or storing it.
            string pw = EncryptHelper.Decrypt(frmMainApp.GetSysConfig().activeDirectoryConfig.domainPassword);
            tbDomainPassword.SetText(pw);
            string domain = string.IsNullOrEmpty(frmMainApp.GetSysConfig().activeDirectoryConfig.domain) ? "" : frmMainApp.GetSysConfig().activeDirectoryConfig.domain;
            tbDomain.SetText(domain);
            string adGr = string.IsNullOrEmpty(frmMainApp.GetSysConfig().activeDirectoryConfig.groupFilter) ? "" : frmMainApp.GetSysConfig().activeDirectoryConfig.groupFilter;
            tbADGroup.UseSmallerText();
            tbADGroup.ActivateMultiline();
            tbADGroup.SetText(adGr);
            chbUseAD.Checked = frmMainApp.GetSysConfig().activeDirectoryConfig.useAD;

            // The directory panel is usable only when the license check reports the feature
            // active; the values are still loaded either way.
            panel1.Enabled = LicenseWrapper.ActiveDirectoryActive();

            lbProxy.Text = "Proxy for Cloud Services";
            tbServer.SetHint("Proxy Server/IP");
            tbPort.SetHint("Port");
            tbUser.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_User));
            tbPassword.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Password));
            tbPassword.SetPwActive();

            tbServer.UseSmallerText();
            tbPassword.SetText(frmMainApp.GetSysConfig().advancedSettings.proxyPassword);
            tbServer.SetText(frmMainApp.GetSysConfig().advancedSettings.proxyUrl);
            tbUser.SetText(frmMainApp.GetSysConfig().advancedSettings.proxyUsername);
            // The port is shown as text, so a stored 0 appears as "0"; GetAdvancedSettings parses
            // it back.
            tbPort.SetText(frmMainApp.GetSysConfig().advancedSettings.proxyPort.ToString());
            cbUseProxy.Checked = frmMainApp.GetSysConfig().advancedSettings.useProxyForOnlineServices;

            lbImgPath.SetText(frmMainApp.GetSysConfig().imageDir);
            lbImgPath.ActivateMultiline();
            lbImgPath.UseSmallerText();

            cbLang.InitCombobox(langList, Properties.Settings.Default.ApplicationLanguage);

            if (!string.IsNullOrEmpty(Properties.Settings.Default.SplashFile))
            {
                // Only the part after the last backslash is shown, e.g. "C:\img\splash.png" shows
                // "splash.png", while the Tag set below keeps the full path.
                lbFileName.SetText(Properties.Settings.Default.SplashFile.Split('\\').Last());
            }
            else
            {
                lbFileName.SetText("DEFAULT");
            }

            // The built-in image is the fallback when the stored file is missing, null or
            // unreadable.
            Image i = NorvaLix.Properties.Resources.Sky_Splash;
            try
            {
                lbFileName.Tag = Properties.Settings.Default.SplashFile;
                // Backslashes are turned into the platform separator before loading; a null
                // setting throws here and lands in the catch.
                i = Image.FromFile(Properties.Settings.Default.SplashFile.Replace('\\', System.IO.Path.DirectorySeparatorChar));

            }
            catch (Exception)
            {
                // An empty Tag marks the built-in splash, and btnSave_Click stores it as the
                // splash file.
                lbFileName.Tag = "";
                i = NorvaLix.Properties.Resources.Sky_Splash;
            }
            pnSplash.BackgroundImage = RoundedImageWrapper.RoundCorners(i, 25, Color.White);

            // Setting Checked raises CheckedChanged only when the value changes, so both handlers
            // are called directly to sync the enabled states in every case.
            chbUseAD_CheckedChanged(this, new EventArgs());
            cbUseProxy_CheckedChanged(this, new EventArgs());
        }

        /// <summary>
        /// Builds a fresh proxy settings object from the boxes; a port that is not an integer, e.g.
        /// "abc" or "", becomes 0, while "8080" becomes 8080.
        /// </summary>
        private AdvancedSettings GetAdvancedSettings()
        {
            AdvancedSettings aS = new AdvancedSettings();
            aS.useProxyForOnlineServices = cbUseProxy.Checked;
            aS.proxyUrl = tbServer.GetText();
            try
            {
                aS.proxyPort = Convert.ToInt32(tbPort.GetText());
            }
            catch (Exception)
            {
                aS.proxyPort = 0;
            }
            aS.proxyUsername = tbUser.GetText();
            aS.proxyPassword = tbPassword.GetText();
            return aS;
        }

        /// <summary>
        /// Reports unsaved changes: first the sign-in toggle, then the directory boxes if sign-in
        /// is on, then the proxy settings, and finally the inEdit flag.
        /// </summary>
        public bool isInEdit()
        {

            // The toggle differs from the stored value in either direction.
            if ((frmMainApp.GetSysConfig().activeDirectoryConfig.useAD && !chbUseAD.Checked) || (!frmMainApp.GetSysConfig().activeDirectoryConfig.useAD && chbUseAD.Checked))
            {
                return true;
            }
            else if (!chbUseAD.Checked)
            {
                // With sign-in off, the domain, filter, user and password boxes are not compared
                // at all, and only the proxy comparison below is made.
            }
            else
            {
                if(!frmMainApp.GetSysConfig().activeDirectoryConfig.domain.Equals(tbDomain.GetText()))
                {
                    return true;
                }
                if (!frmMainApp.GetSysConfig().activeDirectoryConfig.groupFilter.Equals(tbADGroup.GetText()))
                {
                    return true;
                }
                if (!frmMainApp.GetSysConfig().activeDirectoryConfig.domainUser.Equals(tbDomainUser.GetText()))
                {
                    return true;
                }
                // The password matches only when encrypting the box text yields exactly the stored
                // string.
                string pw = EncryptHelper.Encrypt(tbDomainPassword.GetText());
                if (!frmMainApp.GetSysConfig().activeDirectoryConfig.domainPassword.Equals(pw))
                {
                    return true;
                }
            }
            // Both proxy objects are serialized to JSON and the strings compared, so any field
            // difference counts; serialization errors are ignored and the check falls through to
            // the flag.
            try
            {
                string adv = JsonConvert.SerializeObject(frmMainApp.GetSysConfig().advancedSettings);
                string newAdv = JsonConvert.SerializeObject(GetAdvancedSettings());
                if (!adv.Equals(newAdv))
                {
                    return true;
                }
            }
            catch (Exception)
            {

            }

            return inEdit;
        }

        /// <summary>
        /// Lets the owning form trigger the same path as the save button.
        /// </summary>
        public void SaveSettings()
        {
            btnSave_Click(this, new EventArgs());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saving with sign-in on requires a domain; nothing is stored when it is empty.
            if (chbUseAD.Checked && string.IsNullOrEmpty(tbDomain.GetText()))
            {
                MessageBox.Show("Domain Name missing!");
                return;
            }

            // The old language is kept so a restart notice is shown only when it changes.
            string oldLang = Properties.Settings.Default.ApplicationLanguage;

            Properties.Settings.Default.ApplicationLanguage = cbLang.GetText();
            // The language is written to user settings at once, before and regardless of the
            // database save.
            Properties.Settings.Default.Save();

            // The fields of the configuration object returned by GetSysConfig are overwritten, and
            // that object is handed to the worker.
            SystemConfiguration upConfig = frmMainApp.GetSysConfig();
            upConfig.imageDir = lbImgPath.GetText();
            // An empty Tag means the built-in splash; a Tag that is not a string yields null.
            upConfig.splashScreenFile = lbFileName.Tag as string;
            upConfig.activeDirectoryConfig.useAD = chbUseAD.Checked;
            upConfig.activeDirectoryConfig.domain = tbDomain.GetText();
            upConfig.activeDirectoryConfig.groupFilter = tbADGroup.GetText();
            upConfig.activeDirectoryConfig.domainUser = tbDomainUser.GetText();
            upConfig.activeDirectoryConfig.domainPassword = EncryptHelper.Encrypt(tbDomainPassword.GetText());

            if (!oldLang.Equals(Properties.Settings.Default.ApplicationLanguage))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Label_SettingSavedAtRestart));
            }

            // Proxy settings are rebuilt from the boxes, so an invalid port is saved as 0.
            upConfig.advancedSettings = GetAdvancedSettings();

            // The database write runs off the UI thread; in WinForms RunWorkerCompleted is raised
            // back on the UI thread, where the message boxes and form calls run.
            BackgroundWorker workWorker = new BackgroundWorker();
            workWorker.DoWork += new DoWorkEventHandler(Save_DoWork);
            workWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Save_RunWorkerCompleted);
            workWorker.RunWorkerAsync(upConfig);
        }

        /// <summary>
        /// On error only the message is shown: the flag stays set and the master form is not told,
        /// so isInEdit still reports changes.
        /// </summary>
        private void Save_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            frmMainApp.SettingsChanged(UserAction.SYSTEM_SETTINGS, false);
            inEdit = false;
            master.SystemSaved();
        }

        /// <summary>
        /// Any exception here reaches RunWorkerCompleted as e.Error, and SetSysConfig is skipped
        /// when SaveSystemConfig throws.
        /// </summary>
        private void Save_DoWork(object sender, DoWorkEventArgs e)
        {
            SystemConfiguration upConfig = (SystemConfiguration)e.Argument;

            // The database connection uses the system database settings from the local
            // configuration data.
            DatabaseWrapper dbWrapper = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);
            dbWrapper.SaveSystemConfig(upConfig);

            frmMainApp.SetSysConfig(upConfig);
        }

        /// <summary>
        /// Only the label and the flag change; folder browser errors are swallowed and leave the
        /// label as it was.
        /// </summary>
        private void btnConfigPath_Click(object sender, EventArgs e)
        {
            try
            {
                BetterFolderBrowser browser = new BetterFolderBrowser();
                browser.Title = LocaleWrapper.GetMsg(localeComponent.Txt_MainPath);
                browser.RootFolder = "C:\\";
                browser.Multiselect = false;
                if (browser.ShowDialog() == DialogResult.OK)
                {
                    string rootDir = browser.SelectedFolder;
                    lbConfigPath.SetText(rootDir);
                    inEdit = true;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Clearing the label counts as an edit, since isInEdit does not compare this path.
        /// </summary>
        private void btnDeletePath_Click(object sender, EventArgs e)
        {
            lbConfigPath.SetText("");
            inEdit = true;
        }

        private void btnDeleteImgPath_Click(object sender, EventArgs e)
        {
            lbImgPath.SetText("");
            inEdit = true;
        }

        /// <summary>
        /// Picks the image folder; like the config path, it only changes the label and the flag.
        /// </summary>
        private void btnAddImgPath_Click(object sender, EventArgs e)
        {
            try
            {
                BetterFolderBrowser browser = new BetterFolderBrowser();
                browser.Title = LocaleWrapper.GetMsg(localeComponent.Txt_MainPath);
                browser.RootFolder = "C:\\";
                browser.Multiselect = false;
                if (browser.ShowDialog() == DialogResult.OK)
                {
                    string selectedPath = browser.SelectedFolder;
                    lbImgPath.SetText(selectedPath);
                    inEdit = true;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Entering the combo box marks the page edited even without a new choice, since the
        /// language is not compared in isInEdit.
        /// </summary>
        private void cbLang_Enter(object sender, EventArgs e)
        {
            inEdit = true;
        }

        /// <summary>
        /// Draws a light gray rounded border around the sender; each corner arc is 10 pixels, and
        /// the right and bottom arcs are pulled in by 2 more so the 1-pixel pen stays inside, e.g.
        /// a width of 200 puts the right arcs at x 188.
        /// </summary>
        private void pnInfo_Paint(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;
            int arcRadius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath gp = new GraphicsPath();
            // GraphicsPath joins consecutive arcs with straight lines, giving the top, right and
            // bottom edges.
            gp.AddArc(0, 0, arcRadius, arcRadius, 180F, 90F);
            gp.AddArc(c.Width - arcRadius - 2, 0, arcRadius, arcRadius, 270F, 90F);
            gp.AddArc(c.Width - arcRadius - 2, c.Height - arcRadius - 2, arcRadius, arcRadius, 0F, 90F);
            gp.AddArc(0, c.Height - arcRadius - 2, arcRadius, arcRadius, 90F, 90F);
            // The left edge is added explicitly, running from the bottom arc back up toward the
            // first arc.
            gp.AddLine(0, c.Height - arcRadius, 0, arcRadius / 2);


            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), gp);
        }

        /// <summary>
        /// The label and the Tag take the new file even if its preview cannot be loaded; in that
        /// case the old preview stays.
        /// </summary>
        private void btnSearchSplash_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = dialog.FileName;
                lbFileName.SetText(fileName.Split('\\').Last());
                lbFileName.Tag = fileName;
                inEdit = true;

                try
                {
                    Image i = Image.FromFile(fileName);
                    pnSplash.BackgroundImage = RoundedImageWrapper.RoundCorners(i, 25, Color.White);
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Restores the built-in splash; the empty Tag is what btnSave_Click stores as the splash
        /// file.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Image i = NorvaLix.Properties.Resources.Sky_Splash;
            try
            {
                inEdit = true;
                lbFileName.SetText("DEFAULT");
                lbFileName.Tag = "";
                pnSplash.BackgroundImage = RoundedImageWrapper.RoundCorners(i, 25, Color.White);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Paints the checkbox as a pill switch: two half circles of diameter Height-1 joined into
        /// one shape, green with the knob on the right when checked, outline color with the knob on
        /// the left otherwise. For Height 20 and Width 50 the right arc starts at x 29, and the
        /// 15-pixel knob sits at x 31 or x 2.
        /// </summary>
        private void chbUseAD_Paint(object sender, PaintEventArgs e)
        {
            CheckBox c = sender as CheckBox;
            int arcRadius = c.Height - 1;

            Rectangle r1 = new Rectangle(0, 0, arcRadius, arcRadius);
            Rectangle r2 = new Rectangle(c.Width - arcRadius - 2, 0, arcRadius, arcRadius);

            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            gp.AddArc(r1, 90.0F, 180.0F);
            gp.AddArc(r2, 90.0F * 3, 180.0F);
            gp.CloseFigure();

            int diameter = c.Height - 5;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing with the parent's background hides the standard checkbox drawing under the
            // switch.
            e.Graphics.Clear(c.Parent.BackColor);

            if (c.Checked)
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), gp);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(c.Width - c.Height + 1, 2, diameter, diameter));
            }
            else
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), gp);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(2, 2, diameter, diameter));
            }
        }

        /// <summary>
        /// The domain, filter, user and password boxes and the directory browse button follow the
        /// sign-in toggle.
        /// </summary>
        private void chbUseAD_CheckedChanged(object sender, EventArgs e)
        {
            tbDomain.Enabled = chbUseAD.Checked;
            tbADGroup.Enabled = chbUseAD.Checked;
            button2.Enabled = chbUseAD.Checked;
            tbDomainUser.Enabled = chbUseAD.Checked;
            tbDomainPassword.Enabled = chbUseAD.Checked;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbDomain.GetText()))
            {
                MessageBox.Show("No Domain!");
                tbDomain.Focus();
                return;
            }

            // The browser gets the plain password from the box, not the encrypted stored one.
            frmAdBrowser browser = new frmAdBrowser(tbDomain.GetText(), tbDomainUser.GetText(), tbDomainPassword.GetText());
            if (browser.ShowDialog() == DialogResult.OK)
            {
                string domain = "";
                try
                {
                    // Builds a DC suffix from the domain, e.g. "sales.local" gives
                    // ",DC=sales,DC=local"; empty segments such as those in "a..b" are skipped.
                    foreach (var dc in tbDomain.GetText().Split('.'))
                    {
                        if (string.IsNullOrEmpty(dc))
                            continue;
                        domain += "DC=" + dc + ",";
                    }
                    if (!string.IsNullOrEmpty(domain))
                    {
                        // Drops the trailing comma and adds a leading one, so the suffix attaches
                        // to the chosen group string.
                        domain = "," + domain.Substring(0, domain.Length - 1);
                    }
                }
                catch (Exception)
                {
                }
                // The browser's group string plus the suffix replaces the whole filter text.
                tbADGroup.SetText(browser.ADGroupString + domain);
            }
        }

        /// <summary>
        /// The server, port, user and password boxes follow the proxy toggle; their values stay and
        /// are still saved when it is off.
        /// </summary>
        private void cbUseProxy_CheckedChanged(object sender, EventArgs e)
        {
            tbUser.Enabled = tbPassword.Enabled = tbPort.Enabled = tbServer.Enabled = cbUseProxy.Checked;
        }
    }
}
