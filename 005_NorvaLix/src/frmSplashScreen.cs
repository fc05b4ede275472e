/*
 * Shows a branded splash window that, unless opened in info mode, loads the JSON configuration in
 * its constructor and then runs the program's startup steps in a fixed order once the window is
 * shown. The order is: user settings upgrade, encoder language, a system database connection test,
 * table creation, a version compatibility check, loading system configuration into frmMainApp,
 * service configuration, and license loading with an online refresh. All steps run on the UI
 * thread, so status text is pushed to the screen with explicit Update calls between blocking
 * calls. In info mode the form only displays the version and closes when the image is clicked.
 */
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NorvaLix.src.Colors;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Encoding;
using NorvaLix.src.Language;
using NorvaLix.src.Licensing;
using NorvaLix.src.Logging;
using NorvaLix.src.Settings;

namespace NorvaLix
{
    public partial class frmSplashScreen : Form
    {
        /// <summary>
        /// Stored at the end of the constructor and read by Form1_Load and Form1_Shown; when true,
        /// no configuration is loaded and no startup step runs.
        /// </summary>
        bool infoMode;

        SystemConfiguration sysCon;

        public bool webserviceFail;

        public frmSplashScreen(bool infoMode = false)
        {
            InitializeComponent();

            if (!infoMode)
            {
                IDO360_DBConfig ID = new IDO360_DBConfig();

                // neu ab v2.10.0
                // Konfiguration erfolgt in einer JSON-Datei

                try
                {
                    // If reading the configuration throws, the settings dialog is offered. Cancel
                    // ends the process at once; any other result requests application exit, and
                    // the return skips the branding and color setup below.
                    ConfigWrapper.GetConfigData(true);
                }
                catch (Exception e)
                {
                    MessageBox.Show("Config JSON: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    frmDatabaseSettings frmDbSettings = new frmDatabaseSettings();
                    if (frmDbSettings.ShowDialog() == DialogResult.Cancel)
                    {
                        Environment.Exit(0);
                    }
                    else
                    {
                        Application.Exit();
                    }
                    return;
                }
            }

            // Starts as true so that, if the brand lookup throws, the fallback image in the catch
            // is paired with the light label colors.
            bool useSkyColors = true;
            try
            {
                // Evaluated before the image branches, so the label colors follow the same brand
                // test as the first image branch.
                useSkyColors = frmMainApp.softwareBrand.brand == BRAND.SKY;
                if (frmMainApp.softwareBrand.brand == BRAND.SKY)
                {
                    pnImage.BackgroundImage = Properties.Resources.Sky_Splash;
                    pnImage.BackgroundImageLayout = ImageLayout.Stretch;
                }
                else if (frmMainApp.softwareBrand.brand == BRAND.WELSAVO)
                {
                    pnImage.BackgroundImageLayout = ImageLayout.Stretch;
                    pnImage.BackgroundImage = Properties.Resources.BranoVelID_Splashscreen1;
                }
                else
                {
                    // This branch sets no layout, so the panel keeps its designer layout for this
                    // image.
                    pnImage.BackgroundImage = Properties.Resources.JALRILIN_Bgrnd;
                }
            }
            catch (Exception ex)
            {
                pnImage.BackgroundImage = Properties.Resources.Sky_Splash;
                pnImage.BackgroundImageLayout = ImageLayout.Stretch;
            }

            // The year comes from the local clock when the form is constructed.
            lbCopyright.Text = String.Format("©{0} by Sample Vendor GmbH", DateTime.Now.Year);

            if (useSkyColors)
            {
                // A fixed light gray, RGB 208/212/218, used for the image of the first brand and
                // for the fallback; every other brand uses ColorCodes.Medium_Emphasis.
                lbVersion.ForeColor = Color.FromArgb(208, 212, 218);
                lbStatus.ForeColor = Color.FromArgb(208, 212, 218);
                lbCopyright.ForeColor = Color.FromArgb(208, 212, 218);
            }
            else
            {
                lbVersion.ForeColor = ColorCodes.Medium_Emphasis;
                lbStatus.ForeColor = ColorCodes.Medium_Emphasis;
                lbCopyright.ForeColor = ColorCodes.Medium_Emphasis;
            }

            this.infoMode = infoMode;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and its child controls
                // double-buffered, which reduces flicker while the labels are repainted during
                // startup.
                cp.ExStyle |= 0x02000000;    // WS_EX_COMPOSITED 
                return cp;
            }
        }

        /// <summary>
        /// Only info mode is handled here; in normal mode the version label is filled in
        /// Form1_Shown instead.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            if (infoMode)
            {
                string textToDisplay = "Version " + OfficeVersion.GetVersion();
                lbVersion.Text = textToDisplay;
                lbStatus.Visible = false;
            }
        }

        /// <summary>
        /// Fenster angezeigt - Init-Programm Schritte starten
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            // Info mode ends here, so the form stays open until the image is clicked.
            if (infoMode)
            {
                return;
            }

            string version = "Version " + OfficeVersion.GetVersion();
            lbVersion.Text = version;
            // The message loop cannot paint while this handler blocks, so Update forces each new
            // label text onto the screen before the next step starts.
            Update();

            System.Threading.Thread.Sleep(50);
            lbStatus.Text = LocaleWrapper.GetMsg(localeComponent.Splash_LoadConfig);
            Update();

            // Runs before SetDllLanguage because the language setting it reads may only be carried
            // over from a previous version by this upgrade.
            UpgradeUserConfig();

            System.Threading.Thread.Sleep(50);
            lbStatus.Text = LocaleWrapper.GetMsg(localeComponent.Splash_LoadLanguageSettings);
            Update();
            SetDllLanguage();

            System.Threading.Thread.Sleep(50);
            lbStatus.Text = LocaleWrapper.GetMsg(localeComponent.Splash_DatabaseConnection);
            try
            {
                // Connection test only: on success the connection is closed again. On failure or
                // exception the settings dialog is shown; Cancel ends the process, any other
                // result lets startup continue.
                DatabaseWrapper dbWrapper = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);
                dbWrapper.Connect();
                if (dbWrapper.isConnected())
                {
                    dbWrapper.Disconnect();
                }
                else
                {
                    MessageBox.Show("Connection Error: " + ConfigWrapper.GetConfigData().systemDBConfig.server + " ", "Database Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    frmDatabaseSettings frmDbSettings = new frmDatabaseSettings();
                    if (frmDbSettings.ShowDialog() == DialogResult.Cancel)
                    {
                        Environment.Exit(0);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: System Database Connection");
                frmDatabaseSettings frmDbSettings = new frmDatabaseSettings();
                if (frmDbSettings.ShowDialog() == DialogResult.Cancel)
                {
                    Environment.Exit(0);
                }
            }

            // Datenbank sys_database: Update Tabelle bei gleichem Verzeichnisnamen/also auch gleicher Datenbankname
            // kommt beispielsweise vor bei einer NorvaLix.exe, welche bei differenten Versionsnummern aber den gleichen Pfadnamen (Update) stattfindet
            // was zur Folge hatte, dass systemDatabase kein Feld update_err hatte
            try
            {
                // Each step builds its own DatabaseWrapper from the configuration as it is read at
                // that moment.
                DatabaseWrapper dbWrapper = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);
                // A failure here ends startup: it is shown, logged, exit is requested, and the
                // return skips every later step.
                dbWrapper.CreateSystemDatabaseTables();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: creating/checking for tables (System)");
                ErrorLog.CreateEntry("Database", "Err creating/checking for tables (System)", LogType.ERROR);
                Application.Exit();
                return;
            }


            // für synchronen Start des Hintergrundprozesses (wegen Automatischem Datenbank-Update)
            System.Threading.Thread.Sleep(1000);

            // Compatbily V2.6.x to all other softwares (BackgroundProcess...)
            try
            {
                DatabaseWrapper dbWrapper = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);
                // Only an explicit false ends the application; an exception during the check is
                // just logged and startup continues.
                if (dbWrapper.isDBCompatible() == false)
                {
                    MessageBox.Show("Database Error: System Version. Please install the newest software version");
                    Application.Exit();
                    return;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Database", "DB Version compatibility error", LogType.ERROR);
            }

            // getMapping, sysConfig für spätere Verwendungszwecke benötigt
            try
            {
                // The system configuration is read first, then the customer table mapping is
                // filled into the same object through ref, and the result is handed to frmMainApp.
                // Errors are only logged, so the main form may start without it.
                IDO360_DBConfig db_config = ConfigWrapper.GetConfigData();
                DatabaseWrapper dbWrapper = new DatabaseWrapper(db_config.systemDBConfig);
                SystemConfiguration sysConfig = dbWrapper.GetSystemConfiguration();

                dbWrapper.GetMappingForSysCon(db_config.customerTable, ref sysConfig);
                frmMainApp.SetSysConfig(sysConfig);
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Database", $"Err getting system configuration", LogType.ERROR);
            }

            Update();
            System.Threading.Thread.Sleep(50);

            try
            {
                var config = ConfigWrapper.GetConfigData();

                // For Access the connector gets mode 1, the server value, and empty port, user and
                // password, and runs create, init and update. For other database types it gets
                // mode 0, full credentials with the stored password decrypted, and the integer
                // flags turned into booleans by comparing with 1, and only runs update. Any
                // exception from either path is ignored.
                if (config.systemDBConfig.dbType == DB_TYPE.Access)
                {
                    OnlineServicesLib.DatabaseConnector DatabaseConnector = new OnlineServicesLib.DatabaseConnector(1, config.systemDBConfig.server, "", config.systemDBConfig.dbName, config.systemDBConfig.schema, "", "", false, false);

                    DatabaseConnector.CreateServiceConfiguration();
                    DatabaseConnector.InitServiceConfiguration();
                    DatabaseConnector.UpdateServiceConfiguration();
                    System.Threading.Thread.Sleep(100); //Damit der Hintergrundprozess vollständig geladen werden kann
                }
                else
                {
                    OnlineServicesLib.DatabaseConnector DatabaseConnector = new OnlineServicesLib.DatabaseConnector(0, config.systemDBConfig.server, config.systemDBConfig.port, config.systemDBConfig.dbName, config.systemDBConfig.schema, config.systemDBConfig.user, OnlineServicesLib.EncryptWrapper.Decrypt(config.systemDBConfig.password), config.systemDBConfig.useEncrypt == 1, config.systemDBConfig.useWinAuth == 1);
                    DatabaseConnector.UpdateServiceConfiguration();
                    System.Threading.Thread.Sleep(100); //Damit der Hintergrundprozess vollständig geladen werden kann
                }
            }
            catch (Exception ex)
            {
            }

            lbStatus.Text = "License Check...";
            Update();
            // Called outside the try, so an exception thrown here is not caught in this method.
            LicenseWrapper.InitLicense();
            try
            {
                if (LicenseWrapper.foundLicense != null)
                {
                    // Update License Data from Online License
                    IDOLicense OnlineLicense = LicenseWrapper.GetLicenseOnline(LicenseWrapper.foundLicense.serialNumber);
                    // An id of 0 is treated as no online record, and the local data is kept
                    // unchanged.
                    if (OnlineLicense != null && OnlineLicense.id != 0)
                    {
                        // From Local License
                        OnlineLicense.id = LicenseWrapper.foundLicense.id;

                        // Write to Database with Online Data
                        LicenseWrapper.UpdateLicense(OnlineLicense);

                        // Re-Init License
                        LicenseWrapper.InitLicense();

                        // Send Version-Info to License-Provider
                        LicenseWrapper.SendVersionInfo(OnlineLicense, OfficeVersion.GetVersion());
                    }
                }
            }
            catch (Exception ex)
            {
            }

            System.Threading.Thread.Sleep(50);
            System.Threading.Thread.Sleep(500);
            // Closing the splash ends this startup sequence after a pause of about 550 ms.
            Close();
        }

        /// <summary>
        /// Speichert settings-Optionen sofern nach Update Upgrade benötigt wird
        /// </summary>
        private void UpgradeUserConfig()
        {
            // Upgrade copies setting values from the previous application version. Clearing and
            // saving the flag makes this happen only once after each update.
            if (Properties.Settings.Default.UPGRADE_REQUIRED)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UPGRADE_REQUIRED = false;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Sets Encoder DLL country
        /// </summary>
        private void SetDllLanguage()
        {
            // Init Default Wert für Fehler/alte Programmversion DE
            ENCODER.SetDllLanguage("de");

            // The value must match in upper case; any other or missing value keeps the "de" set
            // just above.
            switch (Properties.Settings.Default.ApplicationLanguage)
            {
                case "DE":
                    ENCODER.SetDllLanguage("de");
                    break;
                case "EN":
                    ENCODER.SetDllLanguage("en");
                    break;
                case "FR":
                    ENCODER.SetDllLanguage("fr");
                    break;
            }
        }

        /// <summary>
        /// Clicking the image closes the splash; in info mode this is how the form is dismissed.
        /// </summary>
        private void pnImage_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
