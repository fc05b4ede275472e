/*
 * Runs the login screen. Before use, the control is set up by one of two methods.
 * LoadADConfiguration tries to sign in the current Windows account straight from the system
 * database. LoadConfiguration lays out the form and can add a connection picker. The login button
 * or Enter leads to btnLogin_Click_1, which, when a connection is picked, checks and activates
 * that database configuration and then hands the typed password to a BackgroundWorker. The worker
 * stores a matching user in currentUser and returns a numeric code, which the completion handler
 * turns into a hand-off to the main form or an error display. The other handlers center the panels
 * and paint rounded borders.
 */
using NorvaLix.Properties;
using NorvaLix.src;
using NorvaLix.src.Colors;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomElements;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using OnlineServicesLib;
using NorvaLix.src.Licensing;
using DRAROTIA.Core.Models;
using DRAROTIA.Core.Enums;
using System.Threading;

namespace NorvaLix
{
    public partial class ucLogin : UserControl
    {
        /// <summary>
        /// Set on the UI thread in btnLogin_Click_1 before the worker starts, and read by
        /// loginWorker_DoWork, so it must be assigned before RunWorkerAsync.
        /// </summary>
        internal string userName;

        /// <summary>
        /// Main form that receives the login result through UserLoggedIn or Navigate; it is set
        /// only by LoadADConfiguration or LoadConfiguration, so one of them must run before any
        /// click handler.
        /// </summary>
        private frmMainApp master;
        /// <summary>
        /// Written by the worker thread on a successful check and read in
        /// loginWorker_RunWorkerCompleted, which passes it to master when the result code is 0.
        /// </summary>
        private IDO360_User currentUser;
        /// <summary>
        /// When true, every login click first checks and switches to the configuration picked in
        /// cbConnection before checking the credentials.
        /// </summary>
        private bool withConnection = false;

        public ucLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the same texts and branding as LoadConfiguration, then skips the login form
        /// entirely: it looks up the Windows account name in the system database and either logs
        /// that user in or navigates to logout.
        /// </summary>
        public void LoadADConfiguration(frmMainApp master)
        {
            this.master = master;

            tbUser.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_User), false);
            tbPassword.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Password), false);
            tbPassword.SetText("");
            btnCancel.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);
            btnLogin.ForeColor = ColorCodes.Black;
            lbWrongPassword.Text = LocaleWrapper.GetMsg(localeComponent.Login_WrongPassword);

            tbUser.SetText(Settings.Default.LastUserLogin);
            tbPassword.DeactiveMultiline();
            tbPassword.SetPwActive();
            tbPassword.Subscribe(this);

            pnAllWhiteTop.Visible = false;
            pnLogo.Visible = false;
            SetBrandingLogoLocation();
            switch (frmMainApp.softwareBrand.brand)
            {
                case BRAND.TORRINIA: pnLogoContainer.BackgroundImage = (Image)SVGImporter.GetOrigImage(Resources.DRAROTIA_Logo_Neu, 400, 0); break;
                case BRAND.QUANEDEX: pnLogoContainer.BackgroundImage = (Image)SVGImporter.GetOrigImage(Resources.Jalrilin, 400, 0); break;
                case BRAND.WELSAVO: pnLogoContainer.BackgroundImage = (Image)SVGImporter.GetOrigImage(Resources.BranoVelID_logo_gray, 400, 0); break;
            }
            // The logo panel is hidden while its image and position change and shown again
            // afterwards; Update forces a repaint before the database lookup below runs.
            pnLogo.Visible = true;
            Update();
    

            string usr = ActiveDirectoryWrapper.GetCurrentWindowsUser();
            DatabaseWrapper db = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);
            IDO360_User dbUser = db.GetUser(usr);
            // A missing user and a blocked user are treated the same way: both end in
            // NAVIGATION.LOGOUT.
            if (dbUser != null && !dbUser.blocked)
            {
                currentUser = dbUser;

                master.UserLoggedIn(currentUser);
                return;
            }

            master.Navigate(NAVIGATION.LOGOUT);
        }

        /// <summary>
        /// Prepares the form for manual login. Unlike LoadADConfiguration, it ends by calling
        /// LoadLogin to place the focus instead of logging in by itself.
        /// </summary>
        public void LoadConfiguration(frmMainApp master, IDO360_User currentUser, bool withConnection = false)
        {
            this.master = master;
            this.currentUser = currentUser;
            this.withConnection = withConnection;

            cbConnection.SetHint(LocaleWrapper.GetMsg(localeComponent.Connection), false);
            // With the connection combobox shown, all six input controls move down by exactly 15
            // pixels (for example tbUser from y 40 to 55, lbWrongPassword from 139 to 154) to make
            // room above them.
            if (withConnection)
            {
                
                cbConnection.Visible = true;

                pictureBox1.Location = new Point(pictureBox1.Location.X, 56);
                pictureBox2.Location = new Point(pictureBox2.Location.X, 113);
                tbUser.Location = new Point(tbUser.Location.X, 55);
                tbPassword.Location = new Point(tbPassword.Location.X, 115);
                lbWrongUser.Location = new Point(lbWrongUser.Location.X, 94);
                lbWrongPassword.Location = new Point(lbWrongPassword.Location.X, 154);

                List<ConfigurationFile> configs = ConfigWrapper.GetConfigurationFiles();
                List<string> configNames = new List<string>();
                foreach (var c in configs)
                {
                    configNames.Add(c.configName);
                }
                // The combobox lists the name of each configuration file and preselects
                // ConfigWrapper.currentConfigName; btnLogin_Click_1 later finds the configuration
                // again by this name.
                cbConnection.InitCombobox(configNames, ConfigWrapper.currentConfigName);
            }
            else
            {
                cbConnection.Visible = false;

                pictureBox1.Location = new Point(pictureBox1.Location.X, 41);
                pictureBox2.Location = new Point(pictureBox2.Location.X, 98);
                tbUser.Location = new Point(tbUser.Location.X, 40);
                tbPassword.Location = new Point(tbPassword.Location.X, 100);
                lbWrongUser.Location = new Point(lbWrongUser.Location.X, 79);
                lbWrongPassword.Location = new Point(lbWrongPassword.Location.X, 139);
            }
            // The Active Directory option is shown, and checked by default, only when both the
            // license and the system configuration allow it; loginWorker_DoWork repeats both
            // checks and also reads the checkbox.
            if(LicenseWrapper.ActiveDirectoryActive() && frmMainApp.GetSysConfig().activeDirectoryConfig.useAD)
            {
                chbUseAdLogin.Visible = true;
                chbUseAdLogin.Checked = true;
            }
            else
            {
                chbUseAdLogin.Visible = false;
            }
            tbUser.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_User), false);
            tbPassword.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Password), false);
            tbPassword.SetText("");
            btnCancel.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);
            btnLogin.ForeColor = ColorCodes.Black;
            lbWrongPassword.Text = LocaleWrapper.GetMsg(localeComponent.Login_WrongPassword);

            tbUser.SetText(Settings.Default.LastUserLogin);
            tbPassword.DeactiveMultiline();
            tbPassword.SetPwActive();
            tbPassword.Subscribe(this);
            pnAllWhiteTop.Visible = false;
            pnLogo.Visible = false;
            SetBrandingLogoLocation();
            switch (frmMainApp.softwareBrand.brand)
            {
                case BRAND.TORRINIA: pnLogoContainer.BackgroundImage = (Image)SVGImporter.GetOrigImage(Resources.DRAROTIA_Logo_Neu, 400, 0); break;
                case BRAND.QUANEDEX: pnLogoContainer.BackgroundImage = (Image)SVGImporter.GetOrigImage(Resources.Jalrilin, 400, 0); break;
                case BRAND.WELSAVO: pnLogoContainer.BackgroundImage = (Image)SVGImporter.GetOrigImage(Resources.BranoVelID_logo_gray, 400, 0); break;
            }
            // Focus goes to the password box when a last user name was remembered, otherwise to
            // the user box.
            LoadLogin();
        }

        /// <summary>
        /// Runs the same path as a login button click, including the connection check.
        /// </summary>
        public void Textbox_EnterClicked()
        {
            btnLogin_Click_1(this, new EventArgs());
        }

        public void LoadLogin()
        {
            if (string.IsNullOrEmpty(Settings.Default.LastUserLogin))
            {
                tbUser.Focus();
            }
            else
            {
                tbPassword.Focus();
            }
        }

        /// <summary>
        /// Logs user in, setting the admin password on its first login
        /// </summary>
        private void btnLogin_Click_1(object sender, EventArgs e)
        {
            lbWrongPassword.Visible = false;
            lbWrongUser.Visible = false;
            // The error labels are hidden and repainted right away, because the connection steps
            // below can block the UI thread for more than a second.
            Update();

            if (withConnection)
            {
                string conName = cbConnection.GetText();
                try
                {
                // First throws when no configuration has this name; the outer catch then shows the
                // connection error and the login stops.
                var selectedConfig = ConfigWrapper.GetConfigurationFiles().Where(x => x.configName.Equals(conName)).ToList().First();

                    try
                    {
                        // Only a test connection: it is opened and closed again to check that the
                        // server can be reached.
                        DatabaseWrapper db = new DatabaseWrapper(selectedConfig.config.systemDBConfig);
                        db.Connect();
                        if (db.isConnected())
                        {
                            db.Disconnect();
                        }
                        else
                        {
                            MessageBox.Show("Err with selected connection");
                            cbConnection.Focus();
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Err with selected connection");
                        cbConnection.Focus();
                        return;
                    }

                    try
                    {
                        DatabaseWrapper db = new DatabaseWrapper(selectedConfig.config.systemDBConfig);
                        db.CreateSystemDatabaseTables();
                        }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error: creating/checking for tables (System)");
                        cbConnection.Focus();
                        return;
                    }

                    // Pauses the UI thread for one second after the tables are created and before
                    // the version check reads them.
                    Thread.Sleep(1000);

                    try
                    {
                    DatabaseWrapper db = new DatabaseWrapper(selectedConfig.config.systemDBConfig);
                        if (!db.isDBCompatible())
                        {
                            MessageBox.Show("Database Error: System Version. Please install the newest software version");
                            cbConnection.Focus();
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        // Unlike the connection errors above, this failure and the next one are
                        // only written to the error log, with no message box, before the login
                        // stops.
                        ErrorLog.CreateEntry("Database", "DB Version compatibility error", LogType.ERROR);
                        cbConnection.Focus();
                        return;
                    }

                    try
                    {
                        DatabaseWrapper db = new DatabaseWrapper(selectedConfig.config.systemDBConfig);
                        SystemConfiguration sysCon = db.GetSystemConfiguration(); ;
                        // The customer table mapping is filled into the loaded system
                        // configuration by reference before it is set as the global configuration
                        // that later checks read through GetSysConfig.
                        db.GetMappingForSysCon(selectedConfig.config.customerTable, ref sysCon);
                        frmMainApp.SetSysConfig(sysCon);
                    }
                    catch (Exception)
                    {
                        ErrorLog.CreateEntry("Database", "Err getting system configuration", LogType.ERROR);
                        cbConnection.Focus();
                        return;
                    }

                    // Switches the active configuration only after every check above has passed,
                    // so a failed check leaves the previous configuration in place.
                    ConfigWrapper.SetConfigFromFile(selectedConfig.config, selectedConfig.configName);
                    System.Threading.Thread.Sleep(50);

                    #region update online service db

                    // Any exception in this block is caught and the login continues, so a failed
                    // service configuration update does not stop the user from logging in.
                    try
                    {
                        // The first constructor argument selects the connection kind. For MSSQL it
                        // is 1, with an empty port, user and password and both flags false, and
                        // the service configuration is also created and initialized. Other
                        // database types pass 0 with the stored credentials, the decrypted
                        // password, and flags that are true only when the config value is 1.
                        if (selectedConfig.config.systemDBConfig.dbType == DB_TYPE.MSSQL)
                        {
                            DatabaseConnector conn = new DatabaseConnector(1, selectedConfig.config.systemDBConfig.server, "", selectedConfig.config.systemDBConfig.dbName, selectedConfig.config.systemDBConfig.schema, "", "", false, false);
                            conn.CreateServiceConfiguration();
                            conn.InitServiceConfiguration();
                            conn.UpdateServiceConfiguration();
                            System.Threading.Thread.Sleep(100);
                        }
                        else
                        {
                            DatabaseConnector conn = new DatabaseConnector(0, selectedConfig.config.systemDBConfig.server, selectedConfig.config.systemDBConfig.port, selectedConfig.config.systemDBConfig.dbName, selectedConfig.config.systemDBConfig.schema, selectedConfig.config.systemDBConfig.user, OnlineServicesLib.EncryptWrapper.Decrypt(selectedConfig.config.systemDBConfig.password), selectedConfig.config.systemDBConfig.useEncrypt == 1, selectedConfig.config.systemDBConfig.useWinAuth == 1);
                            conn.UpdateServiceConfiguration();
                            System.Threading.Thread.Sleep(100);
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                    #endregion


                    // The license is reloaded after the configuration switch.
                    LicenseWrapper.InitLicense();

                    #region check license online
                    try
                    {
                        // If the online lookup returns a license with a nonzero id, that license
                        // takes over the local id, so UpdateLicense writes over the existing
                        // record. InitLicense then reloads it; any failure here is ignored.
                        if (LicenseWrapper.foundLicense != null)
                        {
                            IDOLicense foundLic = LicenseWrapper.GetLicenseOnline(LicenseWrapper.foundLicense.serialNumber);
                            if (foundLic != null && foundLic.id != 0)
                            {
                                foundLic.id = LicenseWrapper.foundLicense.id;
                                LicenseWrapper.UpdateLicense(foundLic);
                                LicenseWrapper.InitLicense();
                            }
                        }
                    }
                    catch (Exception e2)
                    {

                    }
                    #endregion
                }
                catch(Exception ex)
                {
                    MessageBox.Show("Error with selected connection");
                    cbConnection.Focus();
                    return;
                }
            }

            // An empty user name stops the login before the worker starts; an empty password is
            // still passed on and checked.
            if (string.IsNullOrEmpty(tbUser.GetText()))
            {
                Cursor.Show();
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Login_InsertUser));
                tbUser.Focus();
                return;
            }

            userName = tbUser.GetText();
            string pw = tbPassword.GetText();

            // Waits at most 50 times 100 ms, that is 5 seconds, on the UI thread for a previous
            // check to finish. If the worker is still busy after that, the click does nothing.
            for (int i = 0; i < 50; i++)
            {
                if (loginWorker.IsBusy)
                {
                    Thread.Sleep(100);
                }
                else
                {
                    loginWorker.RunWorkerAsync(pw);
                    break;
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and sets e.Result to a code: 0 means logged in, with
        /// currentUser set; 1 means the user is blocked; 2 means a wrong password or a failed
        /// Active Directory check; 3 means the user was not found. Each path that does not set
        /// currentUser sets a nonzero code.
        /// </summary>
        private void loginWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            DatabaseWrapper db = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);
            string pw = e.Argument as string;
            e.Result = 0;
            IDO360_User user = db.GetUser(userName);
            if (user != null)
            {
                // The user with id 1 is checked only against the stored password, never against
                // Active Directory, and its blocked flag is not checked.
                if (user.userId == 1) // admin user
                {
                    if (string.IsNullOrEmpty(user.pw)) // First login ever, => set pw
                    {
                        if ("admin".Equals(pw))
                        {
                            // Only on this first login is the entered text stored as the password,
                            // so the next login takes the comparison branch below.
                            user.pw = "admin";
                            db.UpdateUser(user);
                            currentUser = user;
                        }
                        else
                        {
                            e.Result = 2;
                        }
                    }
                    else
                    {
                        // Compare pw, let in if correct
                        if (user.pw.Equals(pw))
                        {
                            currentUser = user;
                        }
                        else
                        {
                            e.Result = 2;
                        }
                    }
                }
                else
                {
                    // User
                    if (LicenseWrapper.ActiveDirectoryActive() && frmMainApp.GetSysConfig().activeDirectoryConfig.useAD && chbUseAdLogin.Checked)
                    {
                        if (!ActiveDirectoryWrapper.ValidateLogin(userName, pw))
                        {
                            e.Result = 2;
                        }
                        else
                        {
                            if (user.blocked)
                            {
                                e.Result = 1;
                            }
                            else
                            {
                                currentUser = user;
                            }
                        }
                    }
                    else
                    {
                        // Compares exactly, so case and whitespace must match the stored value.
                        bool isUser = user.pw.Equals(pw);

                        if (isUser)
                        {
                            if (user.blocked)
                            {
                                e.Result = 1;
                            }
                            else
                            {
                                currentUser = user;
                            }
                        }
                        else
                        {
                            e.Result = 2;
                        }
                    }
                }
            }
            else
            {
                e.Result = 3;
            }
        }

        /// <summary>
        /// Error is checked first because reading Result on RunWorkerCompletedEventArgs throws when
        /// the worker failed.
        /// </summary>
        private void loginWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ErrorLog.CreateEntry("Database", "Error during login", LogType.ERROR);
                MessageBox.Show("Error during login");
                tbPassword.SetText("");
                tbPassword.Focus();
                return;
            }
            switch ((int)e.Result)
            {
                // On success, only the password box is cleared; the user name stays in the box.
                case 0:
                    tbPassword.SetText("");
                    pnLogo.Visible = true;
                    Update();
                    master.UserLoggedIn(currentUser);
                    break;
                // A blocked user and an unknown user (code 3) clear both boxes and return focus to
                // the user name. A wrong password (code 2) keeps the user name and clears only the
                // password.
                case 1:
                    
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Login_UserBlocked));
                    tbUser.SetText("");
                    tbPassword.SetText("");
                    tbUser.Focus();
                    break;
                case 2:
                    lbWrongPassword.Visible = true;
                    tbPassword.SetText("");
                    tbPassword.Focus();
                    break;
                case 3:
                    lbWrongUser.Visible = true;
                    Update();
                    tbUser.SetText("");
                    tbPassword.SetText("");
                    tbUser.Focus();
                    break;
                default:
                    //do nothing
                    break;

            }
        }

        /// <summary>
        /// Return starts the same login path as the button. Handled and SuppressKeyPress are set
        /// for every key, so no KeyPress event follows any key pressed here.
        /// </summary>
        private void tbPassword_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnLogin_Click_1(this, new EventArgs());
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Passes a null user to the main form, which is how cancelling is reported.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            currentUser = null;
            master.UserLoggedIn(currentUser);
        }

        private void ucLogin_Paint(object sender, PaintEventArgs e)
        {

            using (Pen p = new Pen(new Color[] { Color.FromArgb(181, 181, 181), Color.FromArgb(195, 195, 195), Color.FromArgb(211, 211, 211), Color.FromArgb(225, 225, 225), Color.FromArgb(235, 235, 235) }[2]))
            {
            }
        }

        private void btnLogin_MouseEnter(object sender, EventArgs e)
        {
            (sender as Control).ForeColor = ColorCodes.Primary;
        }

        private void btnLogin_MouseHover(object sender, EventArgs e)
        {
            (sender as Control).ForeColor = ColorCodes.Primary;
        }


        private void btnLogin_MouseLeave(object sender, EventArgs e)
        {
            (sender as Control).ForeColor = ColorCodes.Black;
        }

        /// <summary>
        /// Centers the data panel horizontally and at one third of the height. For example, with an
        /// 800x600 control and a 300x200 panel, the center is (400, 200) and the panel goes to
        /// (250, 100). pnCancel then goes to (450, 292) and panel2 to (322, 292).
        /// </summary>
        private void ucLogin_SizeChanged(object sender, EventArgs e)
        {
            Point center = new Point(Width / 2, Height / 3);
            Point newLocation = new Point(center.X - pnDataContainer.Width / 2, center.Y - pnDataContainer.Height / 2);
            pnDataContainer.Location = newLocation;

            // The logo first takes the data panel's position; SetBrandingLogoLocation then moves
            // it further left for two of the brands.
            pnLogo.Location = newLocation;
            SetBrandingLogoLocation();

            pnCancel.Location = new Point(pnDataContainer.Location.X + 200, pnDataContainer.Location.Y + 192);
            panel2.Location = new Point(pnDataContainer.Location.X + 72, pnDataContainer.Location.Y + 192);
        }

        /// <summary>
        /// Uses the same centering formula as ucLogin_SizeChanged, minus 30 or 50 pixels on the x
        /// axis depending on the brand. Other brands leave pnLogo where it already is, so the
        /// caller decides their position.
        /// </summary>
        private void SetBrandingLogoLocation()
        {
            Point center = new Point(Width / 2, Height / 3);
            Point newLocationWelsavo = new Point(center.X - pnDataContainer.Width / 2 - 30, center.Y - pnDataContainer.Height / 2);
            Point newLocationQuanedex = new Point(center.X - pnDataContainer.Width / 2 - 50, center.Y - pnDataContainer.Height / 2);
            if (frmMainApp.softwareBrand.brand == BRAND.WELSAVO)
            {   
                pnLogo.Location = newLocationWelsavo;
            }
            else if (frmMainApp.softwareBrand.brand == BRAND.QUANEDEX)
            {
                pnLogo.Location = newLocationQuanedex;
            }
        }

        /// <summary>
        /// Draws a pill-shaped outline. Two arcs whose square side is the height minus 1 are joined
        /// into one closed figure. For a 30-pixel-high button the square side is 29: the left half
        /// circle sweeps 180 degrees from 90, and the right half circle starts at Width - 31 and
        /// sweeps 180 degrees from 270.
        /// </summary>
        private void btnCancel_Paint(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;
            int borderRaduis = c.Height - 1;
            Rectangle leftArc =
                new Rectangle(0, 0, borderRaduis, borderRaduis);
            Rectangle rightArc =
                new Rectangle(
                    c.Width - borderRaduis - 2, 0, borderRaduis,
                    borderRaduis);
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddArc(leftArc, 90, 180);
            path.AddArc(rightArc, 270, 180);
            path.CloseFigure();
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Fills the whole button with white before the border is drawn, so earlier painting
            // does not show through.
            e.Graphics.Clear(Color.White);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1f), path);
        }

        /// <summary>
        /// Draws a rounded rectangle with 10-pixel corner arcs. The right and bottom arcs are moved
        /// in by 2 extra pixels so the line stays inside the control. The path joins consecutive
        /// arcs with straight edges, and the final line closes the left side from the bottom up to
        /// y 5.
        /// </summary>
        private void pnDataContainer_Paint(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;
            int borderRaduis = 10;
            Rectangle leftTopArc =
                new Rectangle(0, 0, borderRaduis, borderRaduis);
            Rectangle rightTopArc =
                new Rectangle(
                    c.Width - borderRaduis - 2, 0, borderRaduis,
                    borderRaduis);
            Rectangle rightDownArc =
                new Rectangle(
                    c.Width - borderRaduis - 2,
                    c.Height - borderRaduis - 2, borderRaduis,
                    borderRaduis);
            Rectangle leftDownArc =
                new Rectangle(
                    0, c.Height - borderRaduis - 2, borderRaduis,
                    borderRaduis);

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(leftTopArc, 180, 90);
            path.AddArc(rightTopArc, 270, 90);
            path.AddArc(rightDownArc, 0, 90);
            path.AddArc(leftDownArc, 90, 90);
            path.AddLine(0, c.Height - borderRaduis, 0, borderRaduis / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1f), path);
        }
    }
}
