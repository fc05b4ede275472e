namespace NorvaLix
{
    partial class frmMainApp
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainApp));
            this.pnMenuBar = new System.Windows.Forms.Panel();
            this.pnBottomMenuElements = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.pnSettings = new System.Windows.Forms.Panel();
            this.lbSettings = new System.Windows.Forms.Label();
            this.pnSettingsImg = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.lbUsrName = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnLogout = new System.Windows.Forms.Panel();
            this.lbLogout = new System.Windows.Forms.Label();
            this.pnLogoutImg = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lbVersion = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.pnMainMenuElements = new System.Windows.Forms.Panel();
            this.pnLog = new System.Windows.Forms.Panel();
            this.lbLog = new System.Windows.Forms.Label();
            this.pnLogImg = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.pnAddCustomerData = new System.Windows.Forms.Panel();
            this.lbAddCustomerData = new System.Windows.Forms.Label();
            this.pnAddCustomerDataImg = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnDashboard = new System.Windows.Forms.Panel();
            this.lbDashboard = new System.Windows.Forms.Label();
            this.pnDashboardPicture = new System.Windows.Forms.Panel();
            this.pnSeparatorTop = new System.Windows.Forms.Panel();
            this.pnLicence = new System.Windows.Forms.Panel();
            this.btnLicense = new System.Windows.Forms.Button();
            this.pnCustomerData = new System.Windows.Forms.Panel();
            this.btnCustomerData = new System.Windows.Forms.Button();
            this.pnCardTypes = new System.Windows.Forms.Panel();
            this.btnCardtypes = new System.Windows.Forms.Button();
            this.pnLogoContainer = new System.Windows.Forms.Panel();
            this.pnLogo = new System.Windows.Forms.Panel();
            this.pnUser = new System.Windows.Forms.Panel();
            this.btnUser = new System.Windows.Forms.Button();
            this.pnInfoBar = new System.Windows.Forms.Panel();
            this.pnCatContainer = new System.Windows.Forms.Panel();
            this.lbCatName = new System.Windows.Forms.Label();
            this.lbChangeCat = new System.Windows.Forms.Label();
            this.pnCatSettings = new System.Windows.Forms.Panel();
            this.pnSeachBarContainer = new System.Windows.Forms.Panel();
            this.pnSearch = new System.Windows.Forms.Panel();
            this.pnShowMore = new System.Windows.Forms.Panel();
            this.pnDistancerRight = new System.Windows.Forms.Panel();
            this.pnContent = new System.Windows.Forms.Panel();
            this.ucLogin1 = new NorvaLix.ucLogin();
            this.ucProtocol = new NorvaLix.src.Logging.ucProtocol();
            this.controlNewCustomer = new NorvaLix.src.CustomerData.ucAddNewCustomer();
            this.ucCustomerDataControl1 = new NorvaLix.src.CustomerData.ucCustomerDataControl();
            this.ucCardTypesControl1 = new NorvaLix.src.Cardtypes.ucCardTypesControl();
            this.pnShadow = new System.Windows.Forms.Panel();
            this.pnNagivation = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.einstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einstellungenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.benutzerverwaltungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einstellungenToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.lizenzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.benutzerhandbuchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomMenu = new System.Windows.Forms.ToolStrip();
            this.tsPrinter = new System.Windows.Forms.ToolStripLabel();
            this.lbPrinterName = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsCoding = new System.Windows.Forms.ToolStripLabel();
            this.tsEncoderName = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.lbVersionNum = new System.Windows.Forms.ToolStripLabel();
            this.lbDeveloperCopyright = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.lbDatabaseCon = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.lbCreditCount = new System.Windows.Forms.ToolStripLabel();
            this.pnTopMenu = new System.Windows.Forms.Panel();
            this.pnNavContainer = new System.Windows.Forms.Panel();
            this.pnDemoContainer = new System.Windows.Forms.Panel();
            this.lbRegister = new System.Windows.Forms.LinkLabel();
            this.lbDemoInfo = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.panel20 = new System.Windows.Forms.Panel();
            this.pnSettingsContainer = new System.Windows.Forms.Panel();
            this.btnSettings = new System.Windows.Forms.Button();
            this.userContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.eingeloggtAlsMusterbenutzerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsChangePW = new System.Windows.Forms.ToolStripMenuItem();
            this.spracheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lizenzToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dummyElementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.releaseNotesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.logoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGenerateData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiHardware = new System.Windows.Forms.ToolStripMenuItem();
            this.menuVerwaltung = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDatenfelder = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.menuScriptButtons = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAdHocFields = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUserConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUser = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUserGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.verbindungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dBSpeedtestToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.matchingINITToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dBCleanupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertConfigForDBServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.oToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logbuchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsExplorerLogfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnMenuBar.SuspendLayout();
            this.pnBottomMenuElements.SuspendLayout();
            this.pnSettings.SuspendLayout();
            this.panel13.SuspendLayout();
            this.pnLogout.SuspendLayout();
            this.pnMainMenuElements.SuspendLayout();
            this.pnLog.SuspendLayout();
            this.pnAddCustomerData.SuspendLayout();
            this.pnDashboard.SuspendLayout();
            this.pnLicence.SuspendLayout();
            this.pnCustomerData.SuspendLayout();
            this.pnCardTypes.SuspendLayout();
            this.pnLogoContainer.SuspendLayout();
            this.pnUser.SuspendLayout();
            this.pnInfoBar.SuspendLayout();
            this.pnCatContainer.SuspendLayout();
            this.pnSeachBarContainer.SuspendLayout();
            this.pnContent.SuspendLayout();
            this.pnNagivation.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.bottomMenu.SuspendLayout();
            this.pnTopMenu.SuspendLayout();
            this.pnNavContainer.SuspendLayout();
            this.pnDemoContainer.SuspendLayout();
            this.panel17.SuspendLayout();
            this.pnSettingsContainer.SuspendLayout();
            this.userContext.SuspendLayout();
            this.menuContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnMenuBar
            // 
            this.pnMenuBar.Controls.Add(this.pnBottomMenuElements);
            this.pnMenuBar.Controls.Add(this.pnMainMenuElements);
            this.pnMenuBar.Controls.Add(this.pnSeparatorTop);
            this.pnMenuBar.Controls.Add(this.pnLicence);
            this.pnMenuBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnMenuBar.Location = new System.Drawing.Point(0, 79);
            this.pnMenuBar.Name = "pnMenuBar";
            this.pnMenuBar.Size = new System.Drawing.Size(0, 837);
            this.pnMenuBar.TabIndex = 0;
            this.pnMenuBar.Visible = false;
            // 
            // pnBottomMenuElements
            // 
            this.pnBottomMenuElements.BackColor = System.Drawing.Color.Transparent;
            this.pnBottomMenuElements.Controls.Add(this.panel11);
            this.pnBottomMenuElements.Controls.Add(this.pnSettings);
            this.pnBottomMenuElements.Controls.Add(this.panel15);
            this.pnBottomMenuElements.Controls.Add(this.panel13);
            this.pnBottomMenuElements.Controls.Add(this.panel5);
            this.pnBottomMenuElements.Controls.Add(this.pnLogout);
            this.pnBottomMenuElements.Controls.Add(this.panel6);
            this.pnBottomMenuElements.Controls.Add(this.panel7);
            this.pnBottomMenuElements.Controls.Add(this.lbVersion);
            this.pnBottomMenuElements.Controls.Add(this.panel8);
            this.pnBottomMenuElements.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnBottomMenuElements.Location = new System.Drawing.Point(0, 570);
            this.pnBottomMenuElements.Name = "pnBottomMenuElements";
            this.pnBottomMenuElements.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pnBottomMenuElements.Size = new System.Drawing.Size(0, 267);
            this.pnBottomMenuElements.TabIndex = 12;
            // 
            // panel11
            // 
            this.panel11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel11.Location = new System.Drawing.Point(20, 70);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(0, 11);
            this.panel11.TabIndex = 12;
            // 
            // pnSettings
            // 
            this.pnSettings.BackColor = System.Drawing.Color.Transparent;
            this.pnSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSettings.Controls.Add(this.lbSettings);
            this.pnSettings.Controls.Add(this.pnSettingsImg);
            this.pnSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnSettings.Location = new System.Drawing.Point(20, 81);
            this.pnSettings.Margin = new System.Windows.Forms.Padding(0);
            this.pnSettings.Name = "pnSettings";
            this.pnSettings.Size = new System.Drawing.Size(0, 32);
            this.pnSettings.TabIndex = 5;
            this.pnSettings.Click += new System.EventHandler(this.pnSettings_Click);
            this.pnSettings.MouseEnter += new System.EventHandler(this.pnSettings_MouseEnter);
            this.pnSettings.MouseLeave += new System.EventHandler(this.pnSettings_MouseLeave);
            this.pnSettings.MouseHover += new System.EventHandler(this.pnSettings_MouseHover);
            // 
            // lbSettings
            // 
            this.lbSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSettings.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSettings.Location = new System.Drawing.Point(40, 0);
            this.lbSettings.Name = "lbSettings";
            this.lbSettings.Size = new System.Drawing.Size(0, 32);
            this.lbSettings.TabIndex = 1;
            this.lbSettings.Text = "Einstellungen";
            this.lbSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbSettings.Click += new System.EventHandler(this.pnSettings_Click);
            this.lbSettings.MouseEnter += new System.EventHandler(this.pnSettings_MouseEnter);
            this.lbSettings.MouseLeave += new System.EventHandler(this.pnSettings_MouseLeave);
            this.lbSettings.MouseHover += new System.EventHandler(this.pnSettings_MouseHover);
            // 
            // pnSettingsImg
            // 
            this.pnSettingsImg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnSettingsImg.BackgroundImage = global::NorvaLix.Properties.Resources.settings_cogwheel_button;
            this.pnSettingsImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSettingsImg.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSettingsImg.Location = new System.Drawing.Point(0, 0);
            this.pnSettingsImg.Name = "pnSettingsImg";
            this.pnSettingsImg.Size = new System.Drawing.Size(40, 32);
            this.pnSettingsImg.TabIndex = 0;
            this.pnSettingsImg.Click += new System.EventHandler(this.pnSettings_Click);
            this.pnSettingsImg.MouseEnter += new System.EventHandler(this.pnSettings_MouseEnter);
            this.pnSettingsImg.MouseLeave += new System.EventHandler(this.pnSettings_MouseLeave);
            this.pnSettingsImg.MouseHover += new System.EventHandler(this.pnSettings_MouseHover);
            // 
            // panel15
            // 
            this.panel15.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel15.Location = new System.Drawing.Point(20, 113);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(0, 10);
            this.panel15.TabIndex = 15;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.Transparent;
            this.panel13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel13.Controls.Add(this.lbUsrName);
            this.panel13.Controls.Add(this.panel14);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel13.Location = new System.Drawing.Point(20, 123);
            this.panel13.Margin = new System.Windows.Forms.Padding(0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(0, 32);
            this.panel13.TabIndex = 14;
            // 
            // lbUsrName
            // 
            this.lbUsrName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbUsrName.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUsrName.Location = new System.Drawing.Point(40, 0);
            this.lbUsrName.Name = "lbUsrName";
            this.lbUsrName.Size = new System.Drawing.Size(0, 32);
            this.lbUsrName.TabIndex = 1;
            this.lbUsrName.Text = "-";
            this.lbUsrName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel14
            // 
            this.panel14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel14.BackgroundImage = global::NorvaLix.Properties.Resources.user_shape;
            this.panel14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel14.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(40, 32);
            this.panel14.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(20, 155);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(0, 10);
            this.panel5.TabIndex = 10;
            // 
            // pnLogout
            // 
            this.pnLogout.BackColor = System.Drawing.Color.Transparent;
            this.pnLogout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnLogout.Controls.Add(this.lbLogout);
            this.pnLogout.Controls.Add(this.pnLogoutImg);
            this.pnLogout.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnLogout.Location = new System.Drawing.Point(20, 165);
            this.pnLogout.Margin = new System.Windows.Forms.Padding(0);
            this.pnLogout.Name = "pnLogout";
            this.pnLogout.Size = new System.Drawing.Size(0, 32);
            this.pnLogout.TabIndex = 7;
            this.pnLogout.Click += new System.EventHandler(this.pnLogout_Click);
            this.pnLogout.MouseEnter += new System.EventHandler(this.pnLogout_MouseEnter);
            this.pnLogout.MouseLeave += new System.EventHandler(this.pnLogout_MouseLeave);
            this.pnLogout.MouseHover += new System.EventHandler(this.pnLogout_MouseHover);
            // 
            // lbLogout
            // 
            this.lbLogout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLogout.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLogout.Location = new System.Drawing.Point(40, 0);
            this.lbLogout.Name = "lbLogout";
            this.lbLogout.Size = new System.Drawing.Size(0, 32);
            this.lbLogout.TabIndex = 1;
            this.lbLogout.Text = "Abmelden";
            this.lbLogout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbLogout.Click += new System.EventHandler(this.pnLogout_Click);
            this.lbLogout.MouseEnter += new System.EventHandler(this.pnLogout_MouseEnter);
            this.lbLogout.MouseLeave += new System.EventHandler(this.pnLogout_MouseLeave);
            this.lbLogout.MouseHover += new System.EventHandler(this.pnLogout_MouseHover);
            // 
            // pnLogoutImg
            // 
            this.pnLogoutImg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnLogoutImg.BackgroundImage = global::NorvaLix.Properties.Resources.power_normal;
            this.pnLogoutImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnLogoutImg.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnLogoutImg.Location = new System.Drawing.Point(0, 0);
            this.pnLogoutImg.Name = "pnLogoutImg";
            this.pnLogoutImg.Size = new System.Drawing.Size(40, 32);
            this.pnLogoutImg.TabIndex = 0;
            this.pnLogoutImg.Click += new System.EventHandler(this.pnLogout_Click);
            this.pnLogoutImg.MouseEnter += new System.EventHandler(this.pnLogout_MouseEnter);
            this.pnLogoutImg.MouseLeave += new System.EventHandler(this.pnLogout_MouseLeave);
            this.pnLogoutImg.MouseHover += new System.EventHandler(this.pnLogout_MouseHover);
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(20, 197);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(0, 10);
            this.panel6.TabIndex = 11;
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(20, 207);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(0, 22);
            this.panel7.TabIndex = 12;
            // 
            // lbVersion
            // 
            this.lbVersion.BackColor = System.Drawing.Color.Transparent;
            this.lbVersion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVersion.Location = new System.Drawing.Point(20, 229);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(0, 19);
            this.lbVersion.TabIndex = 6;
            this.lbVersion.Text = "Version X.X";
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(20, 248);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(0, 19);
            this.panel8.TabIndex = 13;
            // 
            // pnMainMenuElements
            // 
            this.pnMainMenuElements.BackColor = System.Drawing.Color.Transparent;
            this.pnMainMenuElements.Controls.Add(this.pnLog);
            this.pnMainMenuElements.Controls.Add(this.panel12);
            this.pnMainMenuElements.Controls.Add(this.pnAddCustomerData);
            this.pnMainMenuElements.Controls.Add(this.panel3);
            this.pnMainMenuElements.Controls.Add(this.panel2);
            this.pnMainMenuElements.Controls.Add(this.panel1);
            this.pnMainMenuElements.Controls.Add(this.pnDashboard);
            this.pnMainMenuElements.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnMainMenuElements.Location = new System.Drawing.Point(0, 67);
            this.pnMainMenuElements.Name = "pnMainMenuElements";
            this.pnMainMenuElements.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pnMainMenuElements.Size = new System.Drawing.Size(0, 369);
            this.pnMainMenuElements.TabIndex = 11;
            // 
            // pnLog
            // 
            this.pnLog.BackColor = System.Drawing.Color.Transparent;
            this.pnLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnLog.Controls.Add(this.lbLog);
            this.pnLog.Controls.Add(this.pnLogImg);
            this.pnLog.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnLog.Location = new System.Drawing.Point(20, 132);
            this.pnLog.Margin = new System.Windows.Forms.Padding(0);
            this.pnLog.Name = "pnLog";
            this.pnLog.Size = new System.Drawing.Size(0, 32);
            this.pnLog.TabIndex = 11;
            this.pnLog.Click += new System.EventHandler(this.pnLog_Click);
            this.pnLog.MouseEnter += new System.EventHandler(this.pnLog_MouseEnter);
            this.pnLog.MouseLeave += new System.EventHandler(this.pnLog_MouseLeave);
            this.pnLog.MouseHover += new System.EventHandler(this.pnLog_MouseHover);
            // 
            // lbLog
            // 
            this.lbLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLog.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLog.Location = new System.Drawing.Point(40, 0);
            this.lbLog.Name = "lbLog";
            this.lbLog.Size = new System.Drawing.Size(0, 32);
            this.lbLog.TabIndex = 1;
            this.lbLog.Text = "Logbuch";
            this.lbLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbLog.Click += new System.EventHandler(this.pnLog_Click);
            this.lbLog.MouseEnter += new System.EventHandler(this.pnLog_MouseEnter);
            this.lbLog.MouseLeave += new System.EventHandler(this.pnLog_MouseLeave);
            this.lbLog.MouseHover += new System.EventHandler(this.pnLog_MouseHover);
            // 
            // pnLogImg
            // 
            this.pnLogImg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnLogImg.BackgroundImage = global::NorvaLix.Properties.Resources._027_agenda;
            this.pnLogImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnLogImg.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnLogImg.Location = new System.Drawing.Point(0, 0);
            this.pnLogImg.Name = "pnLogImg";
            this.pnLogImg.Size = new System.Drawing.Size(40, 32);
            this.pnLogImg.TabIndex = 0;
            this.pnLogImg.Click += new System.EventHandler(this.pnLog_Click);
            this.pnLogImg.MouseEnter += new System.EventHandler(this.pnLog_MouseEnter);
            this.pnLogImg.MouseLeave += new System.EventHandler(this.pnLog_MouseLeave);
            this.pnLogImg.MouseHover += new System.EventHandler(this.pnLog_MouseHover);
            // 
            // panel12
            // 
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(20, 115);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(0, 17);
            this.panel12.TabIndex = 12;
            // 
            // pnAddCustomerData
            // 
            this.pnAddCustomerData.BackColor = System.Drawing.Color.Transparent;
            this.pnAddCustomerData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnAddCustomerData.Controls.Add(this.lbAddCustomerData);
            this.pnAddCustomerData.Controls.Add(this.pnAddCustomerDataImg);
            this.pnAddCustomerData.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnAddCustomerData.Location = new System.Drawing.Point(20, 83);
            this.pnAddCustomerData.Margin = new System.Windows.Forms.Padding(0);
            this.pnAddCustomerData.Name = "pnAddCustomerData";
            this.pnAddCustomerData.Size = new System.Drawing.Size(0, 32);
            this.pnAddCustomerData.TabIndex = 4;
            this.pnAddCustomerData.Click += new System.EventHandler(this.pnAddCustomerData_Click);
            this.pnAddCustomerData.MouseEnter += new System.EventHandler(this.pnAddCustomerData_MouseEnter);
            this.pnAddCustomerData.MouseLeave += new System.EventHandler(this.pnAddCustomerData_MouseLeave);
            this.pnAddCustomerData.MouseHover += new System.EventHandler(this.pnAddCustomerData_MouseHover);
            // 
            // lbAddCustomerData
            // 
            this.lbAddCustomerData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAddCustomerData.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAddCustomerData.Location = new System.Drawing.Point(40, 0);
            this.lbAddCustomerData.Name = "lbAddCustomerData";
            this.lbAddCustomerData.Size = new System.Drawing.Size(0, 32);
            this.lbAddCustomerData.TabIndex = 1;
            this.lbAddCustomerData.Text = "Neuer Datensatz";
            this.lbAddCustomerData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbAddCustomerData.Click += new System.EventHandler(this.pnAddCustomerData_Click);
            this.lbAddCustomerData.MouseEnter += new System.EventHandler(this.pnAddCustomerData_MouseEnter);
            this.lbAddCustomerData.MouseLeave += new System.EventHandler(this.pnAddCustomerData_MouseLeave);
            this.lbAddCustomerData.MouseHover += new System.EventHandler(this.pnAddCustomerData_MouseHover);
            // 
            // pnAddCustomerDataImg
            // 
            this.pnAddCustomerDataImg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnAddCustomerDataImg.BackgroundImage = global::NorvaLix.Properties.Resources.add_normal;
            this.pnAddCustomerDataImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnAddCustomerDataImg.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnAddCustomerDataImg.Location = new System.Drawing.Point(0, 0);
            this.pnAddCustomerDataImg.Name = "pnAddCustomerDataImg";
            this.pnAddCustomerDataImg.Size = new System.Drawing.Size(40, 32);
            this.pnAddCustomerDataImg.TabIndex = 0;
            this.pnAddCustomerDataImg.Click += new System.EventHandler(this.pnAddCustomerData_Click);
            this.pnAddCustomerDataImg.MouseEnter += new System.EventHandler(this.pnAddCustomerData_MouseEnter);
            this.pnAddCustomerDataImg.MouseLeave += new System.EventHandler(this.pnAddCustomerData_MouseLeave);
            this.pnAddCustomerDataImg.MouseHover += new System.EventHandler(this.pnAddCustomerData_MouseHover);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(20, 66);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(0, 17);
            this.panel3.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(20, 49);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(0, 17);
            this.panel2.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(20, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0, 17);
            this.panel1.TabIndex = 6;
            // 
            // pnDashboard
            // 
            this.pnDashboard.BackColor = System.Drawing.Color.Transparent;
            this.pnDashboard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnDashboard.Controls.Add(this.lbDashboard);
            this.pnDashboard.Controls.Add(this.pnDashboardPicture);
            this.pnDashboard.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnDashboard.Location = new System.Drawing.Point(20, 0);
            this.pnDashboard.Margin = new System.Windows.Forms.Padding(0);
            this.pnDashboard.Name = "pnDashboard";
            this.pnDashboard.Size = new System.Drawing.Size(0, 32);
            this.pnDashboard.TabIndex = 1;
            this.pnDashboard.Visible = false;
            this.pnDashboard.Click += new System.EventHandler(this.pnDashboard_Click);
            this.pnDashboard.MouseEnter += new System.EventHandler(this.pnDashboard_MouseEnter);
            this.pnDashboard.MouseLeave += new System.EventHandler(this.pnDashboard_MouseLeave);
            this.pnDashboard.MouseHover += new System.EventHandler(this.pnDashboard_MouseHover);
            // 
            // lbDashboard
            // 
            this.lbDashboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDashboard.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDashboard.Location = new System.Drawing.Point(40, 0);
            this.lbDashboard.Name = "lbDashboard";
            this.lbDashboard.Size = new System.Drawing.Size(0, 32);
            this.lbDashboard.TabIndex = 1;
            this.lbDashboard.Text = "Dashboard";
            this.lbDashboard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbDashboard.Click += new System.EventHandler(this.pnDashboard_Click);
            this.lbDashboard.MouseEnter += new System.EventHandler(this.pnDashboard_MouseEnter);
            this.lbDashboard.MouseLeave += new System.EventHandler(this.pnDashboard_MouseLeave);
            this.lbDashboard.MouseHover += new System.EventHandler(this.pnDashboard_MouseHover);
            // 
            // pnDashboardPicture
            // 
            this.pnDashboardPicture.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnDashboardPicture.BackgroundImage = global::NorvaLix.Properties.Resources.dashboard_normal;
            this.pnDashboardPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnDashboardPicture.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnDashboardPicture.Location = new System.Drawing.Point(0, 0);
            this.pnDashboardPicture.Name = "pnDashboardPicture";
            this.pnDashboardPicture.Size = new System.Drawing.Size(40, 32);
            this.pnDashboardPicture.TabIndex = 0;
            this.pnDashboardPicture.Click += new System.EventHandler(this.pnDashboard_Click);
            this.pnDashboardPicture.MouseEnter += new System.EventHandler(this.pnDashboard_MouseEnter);
            this.pnDashboardPicture.MouseLeave += new System.EventHandler(this.pnDashboard_MouseLeave);
            this.pnDashboardPicture.MouseHover += new System.EventHandler(this.pnDashboard_MouseHover);
            // 
            // pnSeparatorTop
            // 
            this.pnSeparatorTop.BackColor = System.Drawing.Color.Transparent;
            this.pnSeparatorTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnSeparatorTop.Location = new System.Drawing.Point(0, 31);
            this.pnSeparatorTop.Name = "pnSeparatorTop";
            this.pnSeparatorTop.Size = new System.Drawing.Size(0, 36);
            this.pnSeparatorTop.TabIndex = 10;
            // 
            // pnLicence
            // 
            this.pnLicence.BackColor = System.Drawing.Color.Transparent;
            this.pnLicence.Controls.Add(this.btnLicense);
            this.pnLicence.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnLicence.Location = new System.Drawing.Point(0, 0);
            this.pnLicence.Name = "pnLicence";
            this.pnLicence.Size = new System.Drawing.Size(0, 31);
            this.pnLicence.TabIndex = 36;
            // 
            // btnLicense
            // 
            this.btnLicense.BackColor = System.Drawing.Color.LightGray;
            this.btnLicense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLicense.FlatAppearance.BorderSize = 0;
            this.btnLicense.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLicense.ForeColor = System.Drawing.Color.White;
            this.btnLicense.Location = new System.Drawing.Point(0, 0);
            this.btnLicense.Name = "btnLicense";
            this.btnLicense.Size = new System.Drawing.Size(0, 31);
            this.btnLicense.TabIndex = 0;
            this.btnLicense.Text = "Lizenz Eingabe";
            this.btnLicense.UseVisualStyleBackColor = false;
            this.btnLicense.Visible = false;
            this.btnLicense.Click += new System.EventHandler(this.btnLicense_Click);
            // 
            // pnCustomerData
            // 
            this.pnCustomerData.BackColor = System.Drawing.Color.Transparent;
            this.pnCustomerData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnCustomerData.Controls.Add(this.btnCustomerData);
            this.pnCustomerData.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnCustomerData.Location = new System.Drawing.Point(802, 0);
            this.pnCustomerData.Margin = new System.Windows.Forms.Padding(0);
            this.pnCustomerData.Name = "pnCustomerData";
            this.pnCustomerData.Padding = new System.Windows.Forms.Padding(0, 20, 0, 20);
            this.pnCustomerData.Size = new System.Drawing.Size(188, 79);
            this.pnCustomerData.TabIndex = 3;
            this.pnCustomerData.Click += new System.EventHandler(this.pnCustomerData_Click);
            this.pnCustomerData.MouseEnter += new System.EventHandler(this.pnCustomerData_MouseEnter);
            this.pnCustomerData.MouseLeave += new System.EventHandler(this.pnCustomerData_MouseLeave);
            this.pnCustomerData.MouseHover += new System.EventHandler(this.pnCustomerData_MouseHover);
            // 
            // btnCustomerData
            // 
            this.btnCustomerData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCustomerData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCustomerData.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCustomerData.FlatAppearance.BorderSize = 0;
            this.btnCustomerData.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnCustomerData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCustomerData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCustomerData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCustomerData.Font = new System.Drawing.Font("Arial", 14.25F);
            this.btnCustomerData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(140)))), ((int)(((byte)(150)))));
            this.btnCustomerData.Location = new System.Drawing.Point(0, 20);
            this.btnCustomerData.Name = "btnCustomerData";
            this.btnCustomerData.Size = new System.Drawing.Size(188, 39);
            this.btnCustomerData.TabIndex = 18;
            this.btnCustomerData.Text = "  Stammdaten";
            this.btnCustomerData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCustomerData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCustomerData.UseVisualStyleBackColor = true;
            this.btnCustomerData.Click += new System.EventHandler(this.pnCustomerData_Click);
            this.btnCustomerData.MouseEnter += new System.EventHandler(this.pnCustomerData_MouseEnter);
            this.btnCustomerData.MouseLeave += new System.EventHandler(this.pnCustomerData_MouseLeave);
            this.btnCustomerData.MouseHover += new System.EventHandler(this.pnCustomerData_MouseHover);
            // 
            // pnCardTypes
            // 
            this.pnCardTypes.BackColor = System.Drawing.Color.Transparent;
            this.pnCardTypes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnCardTypes.Controls.Add(this.btnCardtypes);
            this.pnCardTypes.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnCardTypes.Location = new System.Drawing.Point(1004, 0);
            this.pnCardTypes.Margin = new System.Windows.Forms.Padding(0);
            this.pnCardTypes.Name = "pnCardTypes";
            this.pnCardTypes.Padding = new System.Windows.Forms.Padding(0, 20, 0, 20);
            this.pnCardTypes.Size = new System.Drawing.Size(188, 79);
            this.pnCardTypes.TabIndex = 2;
            this.pnCardTypes.Click += new System.EventHandler(this.pnCardTypes_Click);
            this.pnCardTypes.MouseEnter += new System.EventHandler(this.pnCardTypes_MouseEnter);
            this.pnCardTypes.MouseLeave += new System.EventHandler(this.pnCardTypes_MouseLeave);
            this.pnCardTypes.MouseHover += new System.EventHandler(this.pnCardTypes_MouseHover);
            // 
            // btnCardtypes
            // 
            this.btnCardtypes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCardtypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCardtypes.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCardtypes.FlatAppearance.BorderSize = 0;
            this.btnCardtypes.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnCardtypes.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCardtypes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCardtypes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCardtypes.Font = new System.Drawing.Font("Arial", 14.25F);
            this.btnCardtypes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(140)))), ((int)(((byte)(150)))));
            this.btnCardtypes.Location = new System.Drawing.Point(0, 20);
            this.btnCardtypes.Name = "btnCardtypes";
            this.btnCardtypes.Size = new System.Drawing.Size(188, 39);
            this.btnCardtypes.TabIndex = 19;
            this.btnCardtypes.Text = "  Ausweistypen";
            this.btnCardtypes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCardtypes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCardtypes.UseVisualStyleBackColor = true;
            this.btnCardtypes.Click += new System.EventHandler(this.pnCardTypes_Click);
            this.btnCardtypes.MouseEnter += new System.EventHandler(this.pnCardTypes_MouseEnter);
            this.btnCardtypes.MouseLeave += new System.EventHandler(this.pnCardTypes_MouseLeave);
            this.btnCardtypes.MouseHover += new System.EventHandler(this.pnCardTypes_MouseHover);
            // 
            // pnLogoContainer
            // 
            this.pnLogoContainer.BackColor = System.Drawing.Color.Transparent;
            this.pnLogoContainer.Controls.Add(this.pnLogo);
            this.pnLogoContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnLogoContainer.Location = new System.Drawing.Point(0, 0);
            this.pnLogoContainer.Name = "pnLogoContainer";
            this.pnLogoContainer.Padding = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.pnLogoContainer.Size = new System.Drawing.Size(285, 79);
            this.pnLogoContainer.TabIndex = 9;
            // 
            // pnLogo
            // 
            this.pnLogo.BackColor = System.Drawing.Color.Transparent;
            this.pnLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnLogo.Location = new System.Drawing.Point(15, 5);
            this.pnLogo.Name = "pnLogo";
            this.pnLogo.Size = new System.Drawing.Size(265, 69);
            this.pnLogo.TabIndex = 0;
            // 
            // pnUser
            // 
            this.pnUser.BackColor = System.Drawing.Color.Transparent;
            this.pnUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnUser.Controls.Add(this.btnUser);
            this.pnUser.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnUser.Location = new System.Drawing.Point(1208, 0);
            this.pnUser.Margin = new System.Windows.Forms.Padding(0);
            this.pnUser.Name = "pnUser";
            this.pnUser.Padding = new System.Windows.Forms.Padding(20, 20, 0, 20);
            this.pnUser.Size = new System.Drawing.Size(57, 79);
            this.pnUser.TabIndex = 8;
            this.pnUser.Click += new System.EventHandler(this.pnUser_Click);
            this.pnUser.MouseEnter += new System.EventHandler(this.pnUser_MouseEnter);
            this.pnUser.MouseLeave += new System.EventHandler(this.pnUser_MouseLeave);
            this.pnUser.MouseHover += new System.EventHandler(this.pnUser_MouseHover);
            // 
            // btnUser
            // 
            this.btnUser.BackColor = System.Drawing.Color.Transparent;
            this.btnUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUser.FlatAppearance.BorderSize = 0;
            this.btnUser.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnUser.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUser.Font = new System.Drawing.Font("Arial", 14.25F);
            this.btnUser.Location = new System.Drawing.Point(20, 20);
            this.btnUser.Name = "btnUser";
            this.btnUser.Size = new System.Drawing.Size(37, 39);
            this.btnUser.TabIndex = 18;
            this.btnUser.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnUser.UseVisualStyleBackColor = false;
            this.btnUser.Click += new System.EventHandler(this.pnUser_Click);
            this.btnUser.MouseEnter += new System.EventHandler(this.pnUser_MouseEnter);
            this.btnUser.MouseLeave += new System.EventHandler(this.pnUser_MouseLeave);
            this.btnUser.MouseHover += new System.EventHandler(this.pnUser_MouseHover);
            // 
            // pnInfoBar
            // 
            this.pnInfoBar.Controls.Add(this.pnCatContainer);
            this.pnInfoBar.Controls.Add(this.pnSeachBarContainer);
            this.pnInfoBar.Controls.Add(this.pnShowMore);
            this.pnInfoBar.Controls.Add(this.pnDistancerRight);
            this.pnInfoBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnInfoBar.Location = new System.Drawing.Point(0, 79);
            this.pnInfoBar.Name = "pnInfoBar";
            this.pnInfoBar.Padding = new System.Windows.Forms.Padding(0, 5, 0, 13);
            this.pnInfoBar.Size = new System.Drawing.Size(1584, 0);
            this.pnInfoBar.TabIndex = 1;
            // 
            // pnCatContainer
            // 
            this.pnCatContainer.BackColor = System.Drawing.Color.Transparent;
            this.pnCatContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnCatContainer.Controls.Add(this.lbCatName);
            this.pnCatContainer.Controls.Add(this.lbChangeCat);
            this.pnCatContainer.Controls.Add(this.pnCatSettings);
            this.pnCatContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnCatContainer.Location = new System.Drawing.Point(932, 5);
            this.pnCatContainer.Name = "pnCatContainer";
            this.pnCatContainer.Size = new System.Drawing.Size(527, 0);
            this.pnCatContainer.TabIndex = 50;
            // 
            // lbCatName
            // 
            this.lbCatName.BackColor = System.Drawing.Color.Transparent;
            this.lbCatName.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbCatName.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCatName.Location = new System.Drawing.Point(253, 0);
            this.lbCatName.Name = "lbCatName";
            this.lbCatName.Size = new System.Drawing.Size(187, 0);
            this.lbCatName.TabIndex = 47;
            this.lbCatName.Text = "Beispiel Logistik";
            this.lbCatName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbChangeCat
            // 
            this.lbChangeCat.BackColor = System.Drawing.Color.Transparent;
            this.lbChangeCat.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbChangeCat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChangeCat.Location = new System.Drawing.Point(440, 0);
            this.lbChangeCat.Name = "lbChangeCat";
            this.lbChangeCat.Size = new System.Drawing.Size(62, 0);
            this.lbChangeCat.TabIndex = 49;
            this.lbChangeCat.Text = "(ändern)";
            this.lbChangeCat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbChangeCat.Click += new System.EventHandler(this.lbChangeCat_Click);
            this.lbChangeCat.MouseEnter += new System.EventHandler(this.lbChangeCat_MouseEnter);
            this.lbChangeCat.MouseLeave += new System.EventHandler(this.lbChangeCat_MouseLeave);
            this.lbChangeCat.MouseHover += new System.EventHandler(this.lbChangeCat_MouseHover);
            // 
            // pnCatSettings
            // 
            this.pnCatSettings.BackColor = System.Drawing.Color.Transparent;
            this.pnCatSettings.BackgroundImage = global::NorvaLix.Properties.Resources.settings_normal;
            this.pnCatSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnCatSettings.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnCatSettings.Location = new System.Drawing.Point(502, 0);
            this.pnCatSettings.Name = "pnCatSettings";
            this.pnCatSettings.Size = new System.Drawing.Size(25, 0);
            this.pnCatSettings.TabIndex = 48;
            this.pnCatSettings.Click += new System.EventHandler(this.pnCatSettings_Click);
            this.pnCatSettings.MouseEnter += new System.EventHandler(this.pnCatSettings_MouseEnter);
            this.pnCatSettings.MouseLeave += new System.EventHandler(this.pnCatSettings_MouseLeave);
            this.pnCatSettings.MouseHover += new System.EventHandler(this.pnCatSettings_MouseHover);
            // 
            // pnSeachBarContainer
            // 
            this.pnSeachBarContainer.BackColor = System.Drawing.Color.Transparent;
            this.pnSeachBarContainer.Controls.Add(this.pnSearch);
            this.pnSeachBarContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnSeachBarContainer.Location = new System.Drawing.Point(1459, 5);
            this.pnSeachBarContainer.Name = "pnSeachBarContainer";
            this.pnSeachBarContainer.Padding = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.pnSeachBarContainer.Size = new System.Drawing.Size(91, 0);
            this.pnSeachBarContainer.TabIndex = 3;
            this.pnSeachBarContainer.Visible = false;
            // 
            // pnSearch
            // 
            this.pnSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnSearch.BackColor = System.Drawing.Color.Transparent;
            this.pnSearch.BackgroundImage = global::NorvaLix.Properties.Resources.search_normal;
            this.pnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSearch.Location = new System.Drawing.Point(2, 2);
            this.pnSearch.Name = "pnSearch";
            this.pnSearch.Size = new System.Drawing.Size(68, 0);
            this.pnSearch.TabIndex = 1;
            // 
            // pnShowMore
            // 
            this.pnShowMore.BackColor = System.Drawing.Color.Transparent;
            this.pnShowMore.BackgroundImage = global::NorvaLix.Properties.Resources.showmore_normal;
            this.pnShowMore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnShowMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnShowMore.Location = new System.Drawing.Point(1550, 5);
            this.pnShowMore.Name = "pnShowMore";
            this.pnShowMore.Size = new System.Drawing.Size(24, 0);
            this.pnShowMore.TabIndex = 0;
            this.pnShowMore.Visible = false;
            // 
            // pnDistancerRight
            // 
            this.pnDistancerRight.BackColor = System.Drawing.Color.Transparent;
            this.pnDistancerRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnDistancerRight.Location = new System.Drawing.Point(1574, 5);
            this.pnDistancerRight.Name = "pnDistancerRight";
            this.pnDistancerRight.Size = new System.Drawing.Size(10, 0);
            this.pnDistancerRight.TabIndex = 2;
            // 
            // pnContent
            // 
            this.pnContent.BackColor = System.Drawing.Color.White;
            this.pnContent.Controls.Add(this.ucLogin1);
            this.pnContent.Controls.Add(this.ucProtocol);
            this.pnContent.Controls.Add(this.controlNewCustomer);
            this.pnContent.Controls.Add(this.ucCustomerDataControl1);
            this.pnContent.Controls.Add(this.ucCardTypesControl1);
            this.pnContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnContent.Location = new System.Drawing.Point(0, 20);
            this.pnContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnContent.Name = "pnContent";
            this.pnContent.Size = new System.Drawing.Size(1584, 817);
            this.pnContent.TabIndex = 2;
            // 
            // ucLogin1
            // 
            this.ucLogin1.BackColor = System.Drawing.Color.White;
            this.ucLogin1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ucLogin1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLogin1.Location = new System.Drawing.Point(0, 0);
            this.ucLogin1.Name = "ucLogin1";
            this.ucLogin1.Size = new System.Drawing.Size(1584, 817);
            this.ucLogin1.TabIndex = 1;
            // 
            // ucProtocol
            // 
            this.ucProtocol.BackColor = System.Drawing.Color.White;
            this.ucProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucProtocol.Location = new System.Drawing.Point(0, 0);
            this.ucProtocol.Name = "ucProtocol";
            this.ucProtocol.Size = new System.Drawing.Size(1584, 817);
            this.ucProtocol.TabIndex = 5;
            // 
            // controlNewCustomer
            // 
            this.controlNewCustomer.BackColor = System.Drawing.Color.White;
            this.controlNewCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlNewCustomer.Location = new System.Drawing.Point(0, 0);
            this.controlNewCustomer.Name = "controlNewCustomer";
            this.controlNewCustomer.Size = new System.Drawing.Size(1584, 817);
            this.controlNewCustomer.TabIndex = 4;
            // 
            // ucCustomerDataControl1
            // 
            this.ucCustomerDataControl1.BackColor = System.Drawing.Color.White;
            this.ucCustomerDataControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCustomerDataControl1.Location = new System.Drawing.Point(0, 0);
            this.ucCustomerDataControl1.Name = "ucCustomerDataControl1";
            this.ucCustomerDataControl1.Size = new System.Drawing.Size(1584, 817);
            this.ucCustomerDataControl1.TabIndex = 3;
            // 
            // ucCardTypesControl1
            // 
            this.ucCardTypesControl1.BackColor = System.Drawing.Color.White;
            this.ucCardTypesControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCardTypesControl1.Location = new System.Drawing.Point(0, 0);
            this.ucCardTypesControl1.Name = "ucCardTypesControl1";
            this.ucCardTypesControl1.Size = new System.Drawing.Size(1584, 817);
            this.ucCardTypesControl1.TabIndex = 1;
            // 
            // pnShadow
            // 
            this.pnShadow.BackColor = System.Drawing.Color.White;
            this.pnShadow.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnShadow.Location = new System.Drawing.Point(0, 0);
            this.pnShadow.Name = "pnShadow";
            this.pnShadow.Size = new System.Drawing.Size(1584, 20);
            this.pnShadow.TabIndex = 6;
            this.pnShadow.Paint += new System.Windows.Forms.PaintEventHandler(this.pnShadow_Paint);
            // 
            // pnNagivation
            // 
            this.pnNagivation.BackColor = System.Drawing.Color.White;
            this.pnNagivation.Controls.Add(this.pnContent);
            this.pnNagivation.Controls.Add(this.pnShadow);
            this.pnNagivation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnNagivation.Location = new System.Drawing.Point(0, 79);
            this.pnNagivation.Name = "pnNagivation";
            this.pnNagivation.Size = new System.Drawing.Size(1584, 837);
            this.pnNagivation.TabIndex = 3;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Gainsboro;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.einstellungenToolStripMenuItem,
            this.hilfeToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1584, 24);
            this.menuStrip1.TabIndex = 51;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // einstellungenToolStripMenuItem
            // 
            this.einstellungenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.einstellungenToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.benutzerverwaltungToolStripMenuItem,
            this.einstellungenToolStripMenuItem2,
            this.lizenzToolStripMenuItem});
            this.einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";
            this.einstellungenToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.einstellungenToolStripMenuItem.Text = "Extras";
            // 
            // einstellungenToolStripMenuItem1
            // 
            this.einstellungenToolStripMenuItem1.Image = global::NorvaLix.Properties.Resources.outline_cable_black_24dp;
            this.einstellungenToolStripMenuItem1.Name = "einstellungenToolStripMenuItem1";
            this.einstellungenToolStripMenuItem1.Size = new System.Drawing.Size(174, 22);
            this.einstellungenToolStripMenuItem1.Text = "Verbindung";
            this.einstellungenToolStripMenuItem1.Click += new System.EventHandler(this.einstellungenToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = global::NorvaLix.Properties.Resources.database;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(174, 22);
            this.toolStripMenuItem1.Text = "Felder verwalten";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // benutzerverwaltungToolStripMenuItem
            // 
            this.benutzerverwaltungToolStripMenuItem.Image = global::NorvaLix.Properties.Resources.two_men;
            this.benutzerverwaltungToolStripMenuItem.Name = "benutzerverwaltungToolStripMenuItem";
            this.benutzerverwaltungToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.benutzerverwaltungToolStripMenuItem.Text = "Benutzer verwalten";
            this.benutzerverwaltungToolStripMenuItem.Click += new System.EventHandler(this.benutzerverwaltungToolStripMenuItem_Click);
            // 
            // einstellungenToolStripMenuItem2
            // 
            this.einstellungenToolStripMenuItem2.Image = global::NorvaLix.Properties.Resources.settings_normal;
            this.einstellungenToolStripMenuItem2.Name = "einstellungenToolStripMenuItem2";
            this.einstellungenToolStripMenuItem2.Size = new System.Drawing.Size(174, 22);
            this.einstellungenToolStripMenuItem2.Text = "Optionen";
            this.einstellungenToolStripMenuItem2.Click += new System.EventHandler(this.einstellungenToolStripMenuItem2_Click);
            // 
            // lizenzToolStripMenuItem
            // 
            this.lizenzToolStripMenuItem.Image = global::NorvaLix.Properties.Resources.outline_workspace_premium_black_24dp1;
            this.lizenzToolStripMenuItem.Name = "lizenzToolStripMenuItem";
            this.lizenzToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.lizenzToolStripMenuItem.Text = "Lizenz";
            this.lizenzToolStripMenuItem.Click += new System.EventHandler(this.lizenzToolStripMenuItem_Click);
            // 
            // hilfeToolStripMenuItem
            // 
            this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.benutzerhandbuchToolStripMenuItem,
            this.infoToolStripMenuItem});
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            this.hilfeToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.hilfeToolStripMenuItem.Text = "Hilfe";
            // 
            // benutzerhandbuchToolStripMenuItem
            // 
            this.benutzerhandbuchToolStripMenuItem.Image = global::NorvaLix.Properties.Resources._027_agenda;
            this.benutzerhandbuchToolStripMenuItem.Name = "benutzerhandbuchToolStripMenuItem";
            this.benutzerhandbuchToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.benutzerhandbuchToolStripMenuItem.Text = "Benutzerhandbuch";
            this.benutzerhandbuchToolStripMenuItem.Click += new System.EventHandler(this.benutzerhandbuchToolStripMenuItem_Click);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Image = global::NorvaLix.Properties.Resources.round_info_button;
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.infoToolStripMenuItem.Text = "Info";
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // bottomMenu
            // 
            this.bottomMenu.BackColor = System.Drawing.Color.Transparent;
            this.bottomMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsPrinter,
            this.lbPrinterName,
            this.toolStripSeparator3,
            this.tsCoding,
            this.tsEncoderName,
            this.toolStripSeparator1,
            this.toolStripLabel2,
            this.lbVersionNum,
            this.lbDeveloperCopyright,
            this.toolStripSeparator4,
            this.lbDatabaseCon,
            this.toolStripSeparator5,
            this.lbCreditCount});
            this.bottomMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.bottomMenu.Location = new System.Drawing.Point(0, 916);
            this.bottomMenu.Name = "bottomMenu";
            this.bottomMenu.ShowItemToolTips = false;
            this.bottomMenu.Size = new System.Drawing.Size(1584, 25);
            this.bottomMenu.TabIndex = 1;
            this.bottomMenu.Text = "toolStrip1";
            // 
            // tsPrinter
            // 
            this.tsPrinter.Name = "tsPrinter";
            this.tsPrinter.Size = new System.Drawing.Size(51, 22);
            this.tsPrinter.Text = "Drucker:";
            // 
            // lbPrinterName
            // 
            this.lbPrinterName.Name = "lbPrinterName";
            this.lbPrinterName.Size = new System.Drawing.Size(78, 22);
            this.lbPrinterName.Text = "Druckername";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsCoding
            // 
            this.tsCoding.Name = "tsCoding";
            this.tsCoding.Size = new System.Drawing.Size(80, 22);
            this.tsCoding.Text = "Codiermodul:";
            // 
            // tsEncoderName
            // 
            this.tsEncoderName.Name = "tsEncoderName";
            this.tsEncoderName.Size = new System.Drawing.Size(42, 22);
            this.tsEncoderName.Text = "inaktiv";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(49, 22);
            this.toolStripLabel2.Text = "Version:";
            // 
            // lbVersionNum
            // 
            this.lbVersionNum.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVersionNum.Name = "lbVersionNum";
            this.lbVersionNum.Size = new System.Drawing.Size(13, 22);
            this.lbVersionNum.Text = "0";
            // 
            // lbDeveloperCopyright
            // 
            this.lbDeveloperCopyright.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lbDeveloperCopyright.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDeveloperCopyright.Name = "lbDeveloperCopyright";
            this.lbDeveloperCopyright.Size = new System.Drawing.Size(225, 22);
            this.lbDeveloperCopyright.Text = "2023 by Example Software Ltd";
            this.lbDeveloperCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // lbDatabaseCon
            // 
            this.lbDatabaseCon.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDatabaseCon.Name = "lbDatabaseCon";
            this.lbDatabaseCon.Size = new System.Drawing.Size(0, 22);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // lbCreditCount
            // 
            this.lbCreditCount.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCreditCount.Name = "lbCreditCount";
            this.lbCreditCount.Size = new System.Drawing.Size(0, 22);
            // 
            // pnTopMenu
            // 
            this.pnTopMenu.BackColor = System.Drawing.Color.Transparent;
            this.pnTopMenu.Controls.Add(this.pnNavContainer);
            this.pnTopMenu.Controls.Add(this.pnLogoContainer);
            this.pnTopMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopMenu.Location = new System.Drawing.Point(0, 0);
            this.pnTopMenu.Name = "pnTopMenu";
            this.pnTopMenu.Size = new System.Drawing.Size(1584, 79);
            this.pnTopMenu.TabIndex = 1;
            // 
            // pnNavContainer
            // 
            this.pnNavContainer.BackColor = System.Drawing.Color.Transparent;
            this.pnNavContainer.Controls.Add(this.pnDemoContainer);
            this.pnNavContainer.Controls.Add(this.pnCustomerData);
            this.pnNavContainer.Controls.Add(this.panel17);
            this.pnNavContainer.Controls.Add(this.panel19);
            this.pnNavContainer.Controls.Add(this.pnCardTypes);
            this.pnNavContainer.Controls.Add(this.panel20);
            this.pnNavContainer.Controls.Add(this.pnUser);
            this.pnNavContainer.Controls.Add(this.pnSettingsContainer);
            this.pnNavContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnNavContainer.Location = new System.Drawing.Point(285, 0);
            this.pnNavContainer.Name = "pnNavContainer";
            this.pnNavContainer.Size = new System.Drawing.Size(1299, 79);
            this.pnNavContainer.TabIndex = 10;
            this.pnNavContainer.Visible = false;
            // 
            // pnDemoContainer
            // 
            this.pnDemoContainer.Controls.Add(this.lbRegister);
            this.pnDemoContainer.Controls.Add(this.lbDemoInfo);
            this.pnDemoContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnDemoContainer.Location = new System.Drawing.Point(0, 0);
            this.pnDemoContainer.Name = "pnDemoContainer";
            this.pnDemoContainer.Padding = new System.Windows.Forms.Padding(20);
            this.pnDemoContainer.Size = new System.Drawing.Size(300, 79);
            this.pnDemoContainer.TabIndex = 15;
            // 
            // lbRegister
            // 
            this.lbRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbRegister.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRegister.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.lbRegister.Location = new System.Drawing.Point(20, 41);
            this.lbRegister.Name = "lbRegister";
            this.lbRegister.Size = new System.Drawing.Size(260, 18);
            this.lbRegister.TabIndex = 1;
            this.lbRegister.TabStop = true;
            this.lbRegister.Text = "Lizenz aktivieren";
            this.lbRegister.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbRegister_LinkClicked);
            // 
            // lbDemoInfo
            // 
            this.lbDemoInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbDemoInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDemoInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.lbDemoInfo.Location = new System.Drawing.Point(20, 20);
            this.lbDemoInfo.Name = "lbDemoInfo";
            this.lbDemoInfo.Size = new System.Drawing.Size(260, 21);
            this.lbDemoInfo.TabIndex = 0;
            this.lbDemoInfo.Text = "Sie verwenden eine Demo-Version.";
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.Transparent;
            this.panel17.Controls.Add(this.panel18);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel17.Location = new System.Drawing.Point(990, 0);
            this.panel17.Name = "panel17";
            this.panel17.Padding = new System.Windows.Forms.Padding(0, 15, 0, 15);
            this.panel17.Size = new System.Drawing.Size(1, 79);
            this.panel17.TabIndex = 10;
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.DarkGray;
            this.panel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel18.Location = new System.Drawing.Point(0, 15);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(1, 49);
            this.panel18.TabIndex = 0;
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.Color.Transparent;
            this.panel19.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel19.Location = new System.Drawing.Point(991, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(13, 79);
            this.panel19.TabIndex = 11;
            // 
            // panel20
            // 
            this.panel20.BackColor = System.Drawing.Color.Transparent;
            this.panel20.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel20.Location = new System.Drawing.Point(1192, 0);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(16, 79);
            this.panel20.TabIndex = 12;
            // 
            // pnSettingsContainer
            // 
            this.pnSettingsContainer.BackColor = System.Drawing.Color.Transparent;
            this.pnSettingsContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSettingsContainer.Controls.Add(this.btnSettings);
            this.pnSettingsContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnSettingsContainer.Location = new System.Drawing.Point(1265, 0);
            this.pnSettingsContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnSettingsContainer.Name = "pnSettingsContainer";
            this.pnSettingsContainer.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.pnSettingsContainer.Size = new System.Drawing.Size(34, 79);
            this.pnSettingsContainer.TabIndex = 9;
            // 
            // btnSettings
            // 
            this.btnSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSettings.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettings.Font = new System.Drawing.Font("Arial", 14.25F);
            this.btnSettings.Location = new System.Drawing.Point(0, 10);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(34, 59);
            this.btnSettings.TabIndex = 19;
            this.btnSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.pnSettingsImage_Click);
            this.btnSettings.MouseEnter += new System.EventHandler(this.pnSettingsImage_MouseEnter);
            this.btnSettings.MouseLeave += new System.EventHandler(this.pnSettingsImage_MouseLeave);
            this.btnSettings.MouseHover += new System.EventHandler(this.pnSettingsImage_MouseHover);
            // 
            // userContext
            // 
            this.userContext.BackColor = System.Drawing.Color.White;
            this.userContext.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eingeloggtAlsMusterbenutzerToolStripMenuItem,
            this.tsChangePW,
            this.spracheToolStripMenuItem,
            this.lizenzToolStripMenuItem1,
            this.dummyElementToolStripMenuItem,
            this.infoToolStripMenuItem1,
            this.releaseNotesMenu,
            this.toolStripSeparator2,
            this.logoutToolStripMenuItem});
            this.userContext.Name = "contextMenuStrip1";
            this.userContext.Size = new System.Drawing.Size(245, 186);
            // 
            // eingeloggtAlsMusterbenutzerToolStripMenuItem
            // 
            this.eingeloggtAlsMusterbenutzerToolStripMenuItem.Enabled = false;
            this.eingeloggtAlsMusterbenutzerToolStripMenuItem.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eingeloggtAlsMusterbenutzerToolStripMenuItem.Image = global::NorvaLix.Properties.Resources.baseline_person_black_24dp;
            this.eingeloggtAlsMusterbenutzerToolStripMenuItem.Name = "eingeloggtAlsMusterbenutzerToolStripMenuItem";
            this.eingeloggtAlsMusterbenutzerToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.eingeloggtAlsMusterbenutzerToolStripMenuItem.Text = "Eingeloggt als: Musterbenutzer";
            // 
            // tsChangePW
            // 
            this.tsChangePW.Image = global::NorvaLix.Properties.Resources.key_24dp_000000_FILL0_wght400_GRAD0_opsz24;
            this.tsChangePW.Name = "tsChangePW";
            this.tsChangePW.Size = new System.Drawing.Size(244, 22);
            this.tsChangePW.Text = "Password ändern";
            this.tsChangePW.Click += new System.EventHandler(this.benutzerToolStripMenuItem_Click);
            // 
            // spracheToolStripMenuItem
            // 
            this.spracheToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dEToolStripMenuItem,
            this.eNToolStripMenuItem,
            this.fRToolStripMenuItem,
            this.eSToolStripMenuItem});
            this.spracheToolStripMenuItem.Image = global::NorvaLix.Properties.Resources.language_24dp_000000_FILL0_wght400_GRAD0_opsz24;
            this.spracheToolStripMenuItem.Name = "spracheToolStripMenuItem";
            this.spracheToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.spracheToolStripMenuItem.Text = "Sprache";
            // 
            // dEToolStripMenuItem
            // 
            this.dEToolStripMenuItem.Name = "dEToolStripMenuItem";
            this.dEToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
            this.dEToolStripMenuItem.Text = "DE";
            this.dEToolStripMenuItem.Click += new System.EventHandler(this.dEToolStripMenuItem_Click);
            // 
            // eNToolStripMenuItem
            // 
            this.eNToolStripMenuItem.Name = "eNToolStripMenuItem";
            this.eNToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
            this.eNToolStripMenuItem.Text = "EN";
            this.eNToolStripMenuItem.Click += new System.EventHandler(this.dEToolStripMenuItem_Click);
            // 
            // fRToolStripMenuItem
            // 
            this.fRToolStripMenuItem.Name = "fRToolStripMenuItem";
            this.fRToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
            this.fRToolStripMenuItem.Text = "FR";
            this.fRToolStripMenuItem.Click += new System.EventHandler(this.dEToolStripMenuItem_Click);
            // 
            // eSToolStripMenuItem
            // 
            this.eSToolStripMenuItem.Name = "eSToolStripMenuItem";
            this.eSToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
            this.eSToolStripMenuItem.Text = "ES";
            this.eSToolStripMenuItem.Click += new System.EventHandler(this.dEToolStripMenuItem_Click);
            // 
            // lizenzToolStripMenuItem1
            // 
            this.lizenzToolStripMenuItem1.Image = global::NorvaLix.Properties.Resources.outline_workspace_premium_black_24dp;
            this.lizenzToolStripMenuItem1.Name = "lizenzToolStripMenuItem1";
            this.lizenzToolStripMenuItem1.Size = new System.Drawing.Size(244, 22);
            this.lizenzToolStripMenuItem1.Text = "Lizenz";
            this.lizenzToolStripMenuItem1.Click += new System.EventHandler(this.lizenzToolStripMenuItem1_Click);
            // 
            // dummyElementToolStripMenuItem
            // 
            this.dummyElementToolStripMenuItem.Image = global::NorvaLix.Properties.Resources.auto_stories_24dp_000000_FILL0_wght400_GRAD0_opsz24;
            this.dummyElementToolStripMenuItem.Name = "dummyElementToolStripMenuItem";
            this.dummyElementToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.dummyElementToolStripMenuItem.Text = "Benutzerhandbuch";
            this.dummyElementToolStripMenuItem.Visible = false;
            this.dummyElementToolStripMenuItem.Click += new System.EventHandler(this.dummyElementToolStripMenuItem_Click);
            // 
            // infoToolStripMenuItem1
            // 
            this.infoToolStripMenuItem1.Image = global::NorvaLix.Properties.Resources.info_FILL0_wght400_GRAD0_opsz48;
            this.infoToolStripMenuItem1.Name = "infoToolStripMenuItem1";
            this.infoToolStripMenuItem1.Size = new System.Drawing.Size(244, 22);
            this.infoToolStripMenuItem1.Text = "Info";
            this.infoToolStripMenuItem1.Click += new System.EventHandler(this.infoToolStripMenuItem1_Click);
            // 
            // releaseNotesMenu
            // 
            this.releaseNotesMenu.Name = "releaseNotesMenu";
            this.releaseNotesMenu.Size = new System.Drawing.Size(244, 22);
            this.releaseNotesMenu.Text = "Release Notes";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(241, 6);
            // 
            // logoutToolStripMenuItem
            // 
            this.logoutToolStripMenuItem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.logoutToolStripMenuItem.Image = global::NorvaLix.Properties.Resources.logout_FILL0_wght400_GRAD0_opsz48;
            this.logoutToolStripMenuItem.Name = "logoutToolStripMenuItem";
            this.logoutToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.logoutToolStripMenuItem.Text = "Logout";
            this.logoutToolStripMenuItem.Click += new System.EventHandler(this.Item_Click);
            // 
            // menuContext
            // 
            this.menuContext.BackColor = System.Drawing.Color.White;
            this.menuContext.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuData,
            this.tsiHardware,
            this.menuVerwaltung,
            this.menuUserConfig,
            this.verbindungToolStripMenuItem,
            this.menuSettings,
            this.oToolStripMenuItem,
            this.logbuchToolStripMenuItem});
            this.menuContext.Name = "contextMenuStrip1";
            this.menuContext.Size = new System.Drawing.Size(158, 180);
            // 
            // menuData
            // 
            this.menuData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuImport,
            this.menuExport,
            this.menuGenerateData});
            this.menuData.Image = global::NorvaLix.Properties.Resources.data_table_24dp_000000_FILL0_wght400_GRAD0_opsz24;
            this.menuData.Name = "menuData";
            this.menuData.Size = new System.Drawing.Size(157, 22);
            this.menuData.Text = "Daten";
            this.menuData.DropDownOpening += new System.EventHandler(this.menuData_DropDownOpening);
            this.menuData.DropDownOpened += new System.EventHandler(this.menuData_DropDownOpened);
            // 
            // menuImport
            // 
            this.menuImport.Image = global::NorvaLix.Properties.Resources.download_FILL0_wght400_GRAD0_opsz24;
            this.menuImport.Name = "menuImport";
            this.menuImport.Size = new System.Drawing.Size(199, 22);
            this.menuImport.Text = "Import";
            this.menuImport.Click += new System.EventHandler(this.label2_Click);
            // 
            // menuExport
            // 
            this.menuExport.Image = global::NorvaLix.Properties.Resources.upload_FILL0_wght400_GRAD0_opsz24;
            this.menuExport.Name = "menuExport";
            this.menuExport.Size = new System.Drawing.Size(199, 22);
            this.menuExport.Text = "Export";
            this.menuExport.Click += new System.EventHandler(this.label1_Click);
            // 
            // menuGenerateData
            // 
            this.menuGenerateData.Image = global::NorvaLix.Properties.Resources.database_upload_24dp_000000_FILL0_wght400_GRAD0_opsz24;
            this.menuGenerateData.Name = "menuGenerateData";
            this.menuGenerateData.Size = new System.Drawing.Size(199, 22);
            this.menuGenerateData.Text = "Datensätze generieren";
            this.menuGenerateData.Click += new System.EventHandler(this.generateData_Click);
            // 
            // tsiHardware
            // 
            this.tsiHardware.Image = global::NorvaLix.Properties.Resources.outline_memory_black_24dp1;
            this.tsiHardware.Name = "tsiHardware";
            this.tsiHardware.Size = new System.Drawing.Size(157, 22);
            this.tsiHardware.Text = "Hardware";
            this.tsiHardware.Click += new System.EventHandler(this.tsiHardware_Click);
            // 
            // menuVerwaltung
            // 
            this.menuVerwaltung.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDatenfelder,
            this.menuReports,
            this.menuScriptButtons,
            this.menuAdHocFields});
            this.menuVerwaltung.Image = global::NorvaLix.Properties.Resources.settings_24dp_000000_FILL0_wght400_GRAD0_opsz24;
            this.menuVerwaltung.Name = "menuVerwaltung";
            this.menuVerwaltung.Size = new System.Drawing.Size(157, 22);
            this.menuVerwaltung.Text = "Verwaltung";
            this.menuVerwaltung.DropDownOpening += new System.EventHandler(this.menuData_DropDownOpening);
            // 
            // menuDatenfelder
            // 
            this.menuDatenfelder.Image = global::NorvaLix.Properties.Resources.database_FILL0_wght400_GRAD0_opsz24;
            this.menuDatenfelder.Name = "menuDatenfelder";
            this.menuDatenfelder.Size = new System.Drawing.Size(152, 22);
            this.menuDatenfelder.Text = "Datenfelder";
            this.menuDatenfelder.Click += new System.EventHandler(this.feldverwaltungToolStripMenuItem_Click_1);
            // 
            // menuReports
            // 
            this.menuReports.Image = global::NorvaLix.Properties.Resources.receipt_long_FILL0_wght400_GRAD0_opsz24;
            this.menuReports.Name = "menuReports";
            this.menuReports.Size = new System.Drawing.Size(152, 22);
            this.menuReports.Text = "Berichte";
            this.menuReports.Click += new System.EventHandler(this.tsManageReports_Click);
            // 
            // menuScriptButtons
            // 
            this.menuScriptButtons.Image = global::NorvaLix.Properties.Resources.outline_code_black_24dp;
            this.menuScriptButtons.Name = "menuScriptButtons";
            this.menuScriptButtons.Size = new System.Drawing.Size(152, 22);
            this.menuScriptButtons.Text = "Script Buttons";
            this.menuScriptButtons.Click += new System.EventHandler(this.menuScriptButtons_Click);
            // 
            // menuAdHocFields
            // 
            this.menuAdHocFields.Image = global::NorvaLix.Properties.Resources.edit_note_FILL0_wght400_GRAD0_opsz48;
            this.menuAdHocFields.Name = "menuAdHocFields";
            this.menuAdHocFields.Size = new System.Drawing.Size(152, 22);
            this.menuAdHocFields.Text = "Ad-Hoc Felder";
            this.menuAdHocFields.Click += new System.EventHandler(this.menuAdHocFields_Click);
            // 
            // menuUserConfig
            // 
            this.menuUserConfig.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuUser,
            this.menuUserGroup});
            this.menuUserConfig.Image = global::NorvaLix.Properties.Resources.manage_accounts_24dp_000000_FILL0_wght400_GRAD0_opsz24;
            this.menuUserConfig.Name = "menuUserConfig";
            this.menuUserConfig.Size = new System.Drawing.Size(157, 22);
            this.menuUserConfig.Text = "Benutzer";
            this.menuUserConfig.DropDownOpening += new System.EventHandler(this.menuData_DropDownOpening);
            // 
            // menuUser
            // 
            this.menuUser.Image = global::NorvaLix.Properties.Resources.person_24dp_000000_FILL0_wght400_GRAD0_opsz24;
            this.menuUser.Name = "menuUser";
            this.menuUser.Size = new System.Drawing.Size(168, 22);
            this.menuUser.Text = "Benutzer";
            this.menuUser.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // menuUserGroup
            // 
            this.menuUserGroup.Image = global::NorvaLix.Properties.Resources.group_24dp_000000_FILL0_wght400_GRAD0_opsz24;
            this.menuUserGroup.Name = "menuUserGroup";
            this.menuUserGroup.Size = new System.Drawing.Size(168, 22);
            this.menuUserGroup.Text = "Benutzergruppen";
            this.menuUserGroup.Click += new System.EventHandler(this.tsUserGroupSettings_Click);
            // 
            // verbindungToolStripMenuItem
            // 
            this.verbindungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dBSpeedtestToolStripMenuItem1,
            this.matchingINITToolStripMenuItem,
            this.dBCleanupToolStripMenuItem,
            this.convertConfigForDBServiceToolStripMenuItem});
            this.verbindungToolStripMenuItem.Image = global::NorvaLix.Properties.Resources.outline_cable_black_24dp;
            this.verbindungToolStripMenuItem.Name = "verbindungToolStripMenuItem";
            this.verbindungToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.verbindungToolStripMenuItem.Text = "Verbindung";
            this.verbindungToolStripMenuItem.DropDownOpening += new System.EventHandler(this.menuData_DropDownOpening);
            this.verbindungToolStripMenuItem.Click += new System.EventHandler(this.verbindungToolStripMenuItem_Click_1);
            // 
            // dBSpeedtestToolStripMenuItem1
            // 
            this.dBSpeedtestToolStripMenuItem1.Image = global::NorvaLix.Properties.Resources.speed_24dp_000000_FILL0_wght400_GRAD0_opsz24;
            this.dBSpeedtestToolStripMenuItem1.Name = "dBSpeedtestToolStripMenuItem1";
            this.dBSpeedtestToolStripMenuItem1.Size = new System.Drawing.Size(205, 22);
            this.dBSpeedtestToolStripMenuItem1.Text = "DB Speedtest";
            this.dBSpeedtestToolStripMenuItem1.Click += new System.EventHandler(this.dBSpeedtestToolStripMenuItem1_Click);
            // 
            // matchingINITToolStripMenuItem
            // 
            this.matchingINITToolStripMenuItem.Image = global::NorvaLix.Properties.Resources.sync_24dp_000000_FILL0_wght400_GRAD0_opsz24;
            this.matchingINITToolStripMenuItem.Name = "matchingINITToolStripMenuItem";
            this.matchingINITToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.matchingINITToolStripMenuItem.Text = "System Matching Init";
            this.matchingINITToolStripMenuItem.Click += new System.EventHandler(this.matchingINITToolStripMenuItem_Click);
            // 
            // dBCleanupToolStripMenuItem
            // 
            this.dBCleanupToolStripMenuItem.Image = global::NorvaLix.Properties.Resources.cleaning_services_24dp_000000_FILL0_wght400_GRAD0_opsz24;
            this.dBCleanupToolStripMenuItem.Name = "dBCleanupToolStripMenuItem";
            this.dBCleanupToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.dBCleanupToolStripMenuItem.Text = "System DB Cleanup";
            this.dBCleanupToolStripMenuItem.Click += new System.EventHandler(this.dBCleanupToolStripMenuItem_Click);
            // 
            // convertConfigForDBServiceToolStripMenuItem
            // 
            this.convertConfigForDBServiceToolStripMenuItem.Name = "convertConfigForDBServiceToolStripMenuItem";
            this.convertConfigForDBServiceToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.convertConfigForDBServiceToolStripMenuItem.Text = "Convert Config (Legacy)";
            this.convertConfigForDBServiceToolStripMenuItem.Click += new System.EventHandler(this.convertConfigForDBServiceToolStripMenuItem_Click);
            // 
            // menuSettings
            // 
            this.menuSettings.Image = global::NorvaLix.Properties.Resources.settings_24dp_000000_FILL0_wght400_GRAD0_opsz24;
            this.menuSettings.Name = "menuSettings";
            this.menuSettings.Size = new System.Drawing.Size(157, 22);
            this.menuSettings.Text = "Optionen";
            this.menuSettings.Click += new System.EventHandler(this.optionenToolStripMenuItem_Click_1);
            // 
            // oToolStripMenuItem
            // 
            this.oToolStripMenuItem.Image = global::NorvaLix.Properties.Resources.cloud_FILL0_wght400_GRAD0_opsz24;
            this.oToolStripMenuItem.Name = "oToolStripMenuItem";
            this.oToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.oToolStripMenuItem.Text = "Cloud Services";
            this.oToolStripMenuItem.Click += new System.EventHandler(this.oToolStripMenuItem_Click);
            // 
            // logbuchToolStripMenuItem
            // 
            this.logbuchToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.windowsExplorerLogfileToolStripMenuItem});
            this.logbuchToolStripMenuItem.Image = global::NorvaLix.Properties.Resources.auto_stories_24dp_000000_FILL0_wght400_GRAD0_opsz24;
            this.logbuchToolStripMenuItem.Name = "logbuchToolStripMenuItem";
            this.logbuchToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.logbuchToolStripMenuItem.Text = "Logbuch";
            this.logbuchToolStripMenuItem.DropDownOpening += new System.EventHandler(this.menuData_DropDownOpening);
            this.logbuchToolStripMenuItem.Click += new System.EventHandler(this.logbuchToolStripMenuItem_Click_1);
            // 
            // windowsExplorerLogfileToolStripMenuItem
            // 
            this.windowsExplorerLogfileToolStripMenuItem.Image = global::NorvaLix.Properties.Resources.folder_open_24dp_000000_FILL0_wght400_GRAD0_opsz24;
            this.windowsExplorerLogfileToolStripMenuItem.Name = "windowsExplorerLogfileToolStripMenuItem";
            this.windowsExplorerLogfileToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.windowsExplorerLogfileToolStripMenuItem.Text = "Windows Explorer Logfile";
            this.windowsExplorerLogfileToolStripMenuItem.Click += new System.EventHandler(this.windowsExplorerLogfileToolStripMenuItem_Click);
            // 
            // frmMainApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1584, 941);
            this.Controls.Add(this.pnNagivation);
            this.Controls.Add(this.pnInfoBar);
            this.Controls.Add(this.pnMenuBar);
            this.Controls.Add(this.pnTopMenu);
            this.Controls.Add(this.bottomMenu);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMainApp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ID.Office SKY";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainApp_FormClosing);
            this.Load += new System.EventHandler(this.frmMainApp_Load);
            this.Shown += new System.EventHandler(this.frmMainApp_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMainApp_KeyDown);
            this.Resize += new System.EventHandler(this.frmMainApp_Resize);
            this.pnMenuBar.ResumeLayout(false);
            this.pnBottomMenuElements.ResumeLayout(false);
            this.pnSettings.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.pnLogout.ResumeLayout(false);
            this.pnMainMenuElements.ResumeLayout(false);
            this.pnLog.ResumeLayout(false);
            this.pnAddCustomerData.ResumeLayout(false);
            this.pnDashboard.ResumeLayout(false);
            this.pnLicence.ResumeLayout(false);
            this.pnCustomerData.ResumeLayout(false);
            this.pnCardTypes.ResumeLayout(false);
            this.pnLogoContainer.ResumeLayout(false);
            this.pnUser.ResumeLayout(false);
            this.pnInfoBar.ResumeLayout(false);
            this.pnCatContainer.ResumeLayout(false);
            this.pnSeachBarContainer.ResumeLayout(false);
            this.pnContent.ResumeLayout(false);
            this.pnNagivation.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.bottomMenu.ResumeLayout(false);
            this.bottomMenu.PerformLayout();
            this.pnTopMenu.ResumeLayout(false);
            this.pnNavContainer.ResumeLayout(false);
            this.pnDemoContainer.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.pnSettingsContainer.ResumeLayout(false);
            this.userContext.ResumeLayout(false);
            this.menuContext.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
