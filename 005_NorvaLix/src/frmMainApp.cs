/*
 * Main window of the desktop application. At load it refuses to start a second instance for the
 * same Windows user, picks the brand from a command-line switch and the product name, and shows
 * the splash dialog. It then fills texts and menus and checks the license. The license check shows
 * either a demo banner or the full features, and for paid licenses it restarts a background thread
 * that reports whether the concurrent-user limit allows this session. ProcessCmdKey sends keyboard
 * shortcuts to whichever content control is visible and focused. The online-service worker exists
 * only for SQL Server system databases, so its public wrappers do nothing otherwise.
 */
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using NorvaLix.Properties;
using NorvaLix.src;
using NorvaLix.src.Cardtypes;
using NorvaLix.src.Colors;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomerData;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.Licensing;
using NorvaLix.src.Logging;
using NorvaLix.src.ReleaseNotes.Controllers;
using NorvaLix.src.ReleaseNotes.Models;
using NorvaLix.src.ReleaseNotes.Views;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace NorvaLix
{
  public partial class frmMainApp : Form
  {
    private string componentName = "DRAROTIA MainApp";
    /// <summary>
    /// Regular and bold variants of the same face and size, so swapping them on hover changes the
    /// weight but not the text size.
    /// </summary>
    private Font standardFont = new Font("Arial", 14, FontStyle.Regular);
    private Font hoverFont = new Font("Arial", 14, FontStyle.Bold);

    /// <summary>
    /// Element heights in pixels for the normal and hovered state; the hovered one is 3 pixels
    /// taller.
    /// </summary>
    private int normalHeight = 32;
    private int hoverHeight = 35;

    private IDO360_DBConfig config;

    /// <summary>
    /// One flag per navigation entry, recording which menu element is currently shown as selected.
    /// </summary>
    private bool dashboardSelected;
    private bool cardtypeSelected;
    private bool customerdataSelected;
    private bool newcustomerdataSelected;
    private bool settingsSelected;
    private bool userSelected;
    private bool logoutSelected;
    private bool logSelected;

    private bool FullScreen;
    private bool minimized;

    public NAVIGATION currentNav;
    /// <summary>
    /// Set to null in the constructor, so no filter is active when the window opens.
    /// </summary>
    List<DbFilterElement> filterList;

    /// <summary>
    /// Five grays for a shadow, filled in the constructor from darkest (181) to lightest (235).
    /// </summary>
    private Color[] shadow = new Color[5];

    /// <summary>
    /// Background thread that reports the concurrent-user check; CheckLicense creates it and
    /// restarts it, stopping any earlier instance first.
    /// </summary>
    MainThread mainThread;
    ConcurrentUsersThread usersThread;
    bool customerDataInit;
    private frmSplashScreen splash;
    /// <summary>
    /// Stays null unless the system database is SQL Server, which is why every wrapper that uses it
    /// checks for null first.
    /// </summary>
    private OnlineServiceWorker onlineServiceWorker;
    private System.Threading.Timer _pollTimer;

    private IContainer components;
    private Panel pnMenuBar;
    private Panel pnInfoBar;
    private Panel pnLogo;
    private Panel pnContent;
    private Panel pnDashboard;
    private Panel pnDashboardPicture;
    private Label lbDashboard;
    private Panel pnAddCustomerData;
    private Label lbAddCustomerData;
    private Panel pnAddCustomerDataImg;
    private Panel pnCustomerData;
    private Panel pnCardTypes;
    private Panel pnSettings;
    private Label lbSettings;
    private Panel pnSettingsImg;
    private Panel pnSearch;
    private Panel pnShowMore;
    private Panel pnDistancerRight;
    private Panel pnSeachBarContainer;
    private Label lbVersion;
    private Panel pnUser;
    private Panel pnLogout;
    private Label lbLogout;
    private Panel pnLogoutImg;
    private Panel pnNagivation;
    private Panel pnLogoContainer;
    private Panel pnMainMenuElements;
    private Panel pnSeparatorTop;
    private Panel panel3;
    private Panel panel2;
    private Panel panel1;
    private Panel panel5;
    private Panel pnBottomMenuElements;
    private Panel panel6;
    private Panel panel7;
    private Panel panel8;
    private Panel panel11;
    private Panel pnLog;
    private Label lbLog;
    private Panel pnLogImg;
    private Panel pnCatSettings;
    private Label lbChangeCat;
    private Label lbCatName;
    private Panel pnCatContainer;
    private ucLogin ucLogin1;
    private ucCardTypesControl ucCardTypesControl1;
    private ucCustomerDataControl ucCustomerDataControl1;
    private ucAddNewCustomer controlNewCustomer;
    private ucProtocol ucProtocol;
    private Panel pnLicence;
    private Button btnLicense;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem einstellungenToolStripMenuItem;
    private ToolStripMenuItem einstellungenToolStripMenuItem1;
    private ToolStripMenuItem benutzerverwaltungToolStripMenuItem;
    private ToolStripMenuItem hilfeToolStripMenuItem;
    private ToolStripMenuItem benutzerhandbuchToolStripMenuItem;
    private ToolStripMenuItem infoToolStripMenuItem;
    private ToolStrip bottomMenu;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripLabel toolStripLabel2;
    private ToolStripLabel lbVersionNum;
    private ToolStripLabel tsPrinter;
    private ToolStripLabel lbPrinterName;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripLabel tsCoding;
    private ToolStripLabel tsEncoderName;
    private ToolStripMenuItem einstellungenToolStripMenuItem2;
    private Panel panel12;
    private ToolStripMenuItem lizenzToolStripMenuItem;
    private ToolStripMenuItem toolStripMenuItem1;
    private Panel panel15;
    private Panel panel13;
    private Label lbUsrName;
    private Panel panel14;
    private Panel pnTopMenu;
    private Panel pnShadow;
    private ContextMenuStrip userContext;
    private ToolStripMenuItem dummyElementToolStripMenuItem;
    private ToolStripMenuItem tsChangePW;
    private ToolStripMenuItem eingeloggtAlsMusterbenutzerToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem logoutToolStripMenuItem;
    private ToolStripMenuItem lizenzToolStripMenuItem1;
    private Panel pnNavContainer;
    private Panel pnSettingsContainer;
    private Panel panel17;
    private Panel panel18;
    private Panel panel19;
    private Panel panel20;
    private ContextMenuStrip menuContext;
    private ToolStripMenuItem logbuchToolStripMenuItem;
    private ToolStripMenuItem verbindungToolStripMenuItem;
    private ToolStripMenuItem menuSettings;
    private ToolStripMenuItem infoToolStripMenuItem1;
    private Panel pnDemoContainer;
    private Label lbDemoInfo;
    private LinkLabel lbRegister;
    private Button btnCustomerData;
    private Button btnCardtypes;
    private Button btnUser;
    private Button btnSettings;
    private ToolStripLabel lbDeveloperCopyright;
    private ToolStripMenuItem dBSpeedtestToolStripMenuItem1;
    private ToolStripMenuItem tsiHardware;
    private ToolStripMenuItem matchingINITToolStripMenuItem;
    private ToolStripMenuItem oToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripLabel lbCreditCount;
    private ToolStripLabel lbDatabaseCon;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripMenuItem spracheToolStripMenuItem;
    private ToolStripMenuItem dEToolStripMenuItem;
    private ToolStripMenuItem eNToolStripMenuItem;
    private ToolStripMenuItem fRToolStripMenuItem;
    private ToolStripMenuItem eSToolStripMenuItem;
    private ToolStripMenuItem windowsExplorerLogfileToolStripMenuItem;
    private ToolStripMenuItem dBCleanupToolStripMenuItem;
    private ToolStripMenuItem menuData;
    private ToolStripMenuItem menuImport;
    private ToolStripMenuItem menuExport;
    private ToolStripMenuItem menuGenerateData;
    private ToolStripMenuItem menuVerwaltung;
    private ToolStripMenuItem menuDatenfelder;
    private ToolStripMenuItem menuReports;
    private ToolStripMenuItem menuUserConfig;
    private ToolStripMenuItem menuUser;
    private ToolStripMenuItem menuUserGroup;
    private ToolStripMenuItem menuScriptButtons;
    private ToolStripMenuItem releaseNotesMenu;
    private ToolStripMenuItem menuAdHocFields;
    private ToolStripMenuItem convertConfigForDBServiceToolStripMenuItem;

    public frmMainApp()
    {
      InitializeComponent();
      // DoubleBuffered is a protected property on Panel, so reflection is the only way to set it
      // from outside; it reduces flicker when the top menu repaints.
      typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, pnTopMenu, new object[] { true });

      shadow[0] = System.Drawing.Color.FromArgb(181, 181, 181);
      shadow[1] = System.Drawing.Color.FromArgb(195, 195, 195);
      shadow[2] = System.Drawing.Color.FromArgb(211, 211, 211);
      shadow[3] = System.Drawing.Color.FromArgb(225, 225, 225);
      shadow[4] = System.Drawing.Color.FromArgb(235, 235, 235);

      pnMenuBar.BackColor = ColorCodes.Outline;
      pnInfoBar.BackColor = ColorCodes.Outline;
      pnContent.BackColor = ColorCodes.Surface;
      pnTopMenu.BackColor = ColorCodes.Background;

      // Menu icons are tinted at runtime: the bitmap helper recolours each resource, and the
      // second argument is the pixel size (40, 30 or 35).
      this.pnLogImg.BackgroundImage = Properties.Resources._027_agenda_icon.GetBitmap(System.Drawing.Color.Black);
      this.btnUser.Image = Resources.account_circle_FILL1_wght400_GRAD0_opsz48.GetBitmap(ColorCodes.Inactive, 40);
      this.btnCustomerData.Image = Properties.Resources.list_button_with_3_elements.GetBitmap(ColorCodes.Inactive, 30);
      this.btnCardtypes.Image = Resources.card_icon.GetBitmap(ColorCodes.Inactive, 30);
      this.btnSettings.Image = Resources.more_vert_FILL0_wght700_GRAD0_opsz48.GetBitmap(ColorCodes.Inactive, 35);
      this.lbRegister.LinkColor = Color.FromArgb(140, 160, 180);
      this.lbRegister.VisitedLinkColor = ColorCodes.Inactive;
      this.lbRegister.ActiveLinkColor = ColorCodes.Inactive;
      this.lbRegister.Text = LocaleWrapper.GetMsg(localeComponent.Info_License);
      this.lbDemoInfo.Text = LocaleWrapper.GetMsg(localeComponent.Info_Demo);
      // Runs before the localized texts below are set, so the selection flags and visuals already
      // exist when the labels are filled.
      this.SetControlSelection();
      this.filterList = null;
      this.btnCustomerData.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Txt_CustomerData);
      // The English label needs more room, so the customer-data panel is widened to 150 pixels
      // only for the "EN" language setting.
      if (Settings.Default.ApplicationLanguage.Equals("EN"))
        this.pnCustomerData.Width = 150;
      this.lbAddCustomerData.Text = LocaleWrapper.GetMsg(localeComponent.Txt_NewCustomerData);
      this.lbLog.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Log);
      this.lbSettings.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Settings);
      this.btnCardtypes.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Txt_Cardtypes);
      this.btnLicense.Text = LocaleWrapper.GetMsg(localeComponent.Info_License);
      this.menuGenerateData.Text = LocaleWrapper.GetMsg(localeComponent.Generate_Data);
      this.menuReports.Text = LocaleWrapper.GetMsg(localeComponent.Txt_ManageReports);


      // These menu texts are localized here in the constructor; more texts are set in
      // frmMainApp_Load after the splash dialog has run.
      this.menuData.Text = LocaleWrapper.GetMsg(localeComponent.menuData);
      this.menuVerwaltung.Text = LocaleWrapper.GetMsg(localeComponent.menuVerwaltung);
      this.menuScriptButtons.Text = LocaleWrapper.GetMsg(localeComponent.UserDefinedActions);
      this.menuAdHocFields.Text = LocaleWrapper.GetMsg(localeComponent.AdHocFields);
      this.menuUserConfig.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Users);
      this.menuDatenfelder.Text = LocaleWrapper.GetMsg(localeComponent.Txt_CustomerFields);
      this.spracheToolStripMenuItem.Text = LocaleWrapper.GetMsg(localeComponent.Label_Language);
      // btnLicense gets the secondary color regardless of license state; whether it is visible is
      // decided elsewhere.
      btnLicense.BackColor = ColorCodes.Secondary;
    }

    private void Item_Click(object sender, EventArgs e)
    {
      // The Item_Click handler only forwards to LogoutWithConnection, so any click wired to it
      // logs the user out.
      LogoutWithConnection();
    }

    protected override CreateParams CreateParams
    {
      get
      {
        // The composited style asks Windows to paint the whole window and its children together,
        // off screen, which reduces flicker on this control-heavy form.
        var cp = base.CreateParams;
        cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
        return cp;
      }
    }

    protected override void OnResizeBegin(EventArgs e)
    {
      // Layout is suspended while the user drags the window edge and resumed in OnResizeEnd, so
      // controls are arranged once at the end and not at every mouse move.
      this.SuspendLayout();
      base.OnResizeBegin(e);
    }

    protected override void OnResizeEnd(EventArgs e)
    {
      this.ResumeLayout();
      base.OnResizeEnd(e);
    }
    /// <summary>
    /// Runs before the focused control sees the key. Returning true consumes the key; every path
    /// that does not handle it passes it to the base class so normal processing goes on.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // Escape is sent only to a content control that is both visible and focused; if neither is,
      // the key goes on unchanged.
      if (keyData == Keys.Escape)
      {
        if(this.pnContent.Controls.Count > 0)
        {
          if (controlNewCustomer.Visible && controlNewCustomer.Focused)
          {
            controlNewCustomer.Escape();
            return true;
          }
          else if (ucCardTypesControl1.Visible && ucCardTypesControl1.Focused)
          {
            ucCardTypesControl1.Escape();
            return true;
          }
        }
        return base.ProcessCmdKey(ref msg, keyData);
      }
      else if (keyData == Keys.F5)
      {
        // F5 reloads the customer list through InitCustomerDataDisplay, but only while the
        // customer-data view is the current navigation.
        if (currentNav == NAVIGATION.CUSTOMER_DATA)
        {
          InitCustomerDataDisplay();
          return true;
        }
        else
        {
          return base.ProcessCmdKey(ref msg, keyData);
        }
      }
      else if (keyData == Keys.Delete)
      {
        // Delete calls DeleteAllData on the customer-data control whenever that view is current,
        // whichever control has focus inside it.
        if (currentNav == NAVIGATION.CUSTOMER_DATA)
        {
          ucCustomerDataControl1.DeleteAllData();
          return true;
        }
        else
        {
          return base.ProcessCmdKey(ref msg, keyData);
        }
      }
      else if (msg.Msg == 0x100)
      {
        if (keyData == (Keys.Control | Keys.S))
        {
          if(this.controlNewCustomer.Visible && this.controlNewCustomer.Focused)
          {
            // Ctrl+S saves only while the new-customer form is visible and focused.
            this.controlNewCustomer.SaveCustomer(true);
            return true;
          }
          else
          {
            return base.ProcessCmdKey(ref msg, keyData);
          }
        }
        else if (keyData == (Keys.Control | Keys.A))
        {
          if(this.ucCustomerDataControl1.Visible && this.ucCustomerDataControl1.Focused)
          {
            // Ctrl+A selects all rows in the customer list while that list is visible and focused.
            ucCustomerDataControl1.SelectAllData();
            return true;
          }
          else if (ucCardTypesControl1.Visible && ucCardTypesControl1.Focused)
          {
            ucCardTypesControl1.SaveCard();
            return true;
          }
          else
          {
            return base.ProcessCmdKey(ref msg, keyData);
          }
        }
        else
        {
          return base.ProcessCmdKey(ref msg, keyData);
        }
      }
      else
      {
        return base.ProcessCmdKey(ref msg, keyData);
      }
    }

    /// <summary>
    /// Returns the static configuration shared by every instance. Until the worker started by
    /// InitSysConfig has assigned it, callers get whatever value it held before.
    /// </summary>
    public static SystemConfiguration GetSysConfig()
    {
      return sysConfig;
    }

    public static void SetSysConfig(SystemConfiguration config)
    {
      sysConfig = config;
    }

    /// <summary>
    /// Loading runs on a BackgroundWorker, so this method returns at once, before the database has
    /// been read.
    /// </summary>
    public static void InitSysConfig()
    {
      BackgroundWorker worker = new BackgroundWorker();
      worker.DoWork += new DoWorkEventHandler(InitSys_DoWork);
      worker.RunWorkerAsync();
    }

    private static void InitSys_DoWork(object sender, DoWorkEventArgs e)
    {
      // The configuration is replaced twice: first with an empty object, then with the one read
      // from the system database. GetMappingForSysCon then adds the customer-table mapping to that
      // object through its ref parameter.
      sysConfig = new SystemConfiguration();
      DatabaseWrapper database = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);
      sysConfig = database.GetSystemConfiguration();
      database.GetMappingForSysCon(ConfigWrapper.GetConfigData().customerTable, ref sysConfig);
    }
    /// <summary>
    /// Returns true only if another process with the same name runs under the same Windows account.
    /// Instances started by other users on the same machine do not block this one.
    /// </summary>
    private bool IsAlreadyRunning()
    {
      try
      {
        Process currentProcess = Process.GetCurrentProcess();
        var currentProcessUser = WindowsIdentity.GetCurrent().User.ToString();

        var processList = Process.GetProcessesByName(currentProcess.ProcessName);
        for (int i = 0; i < processList.Length; i++)
        {
          Process p = processList[i];
          if (p.Id != currentProcess.Id)
          {
            try
            {
              // A WMI query per candidate process gives access to GetOwnerSid, which writes the
              // owner's SID into the first element of the args array passed in.
              using (var searcher = new ManagementObjectSearcher(String.Format("SELECT * FROM Win32_Process WHERE ProcessId = {0}", p.Id)))
              {
                foreach (ManagementObject managementObj in searcher.Get())
                {
                  string[] args = new string[2];
                  var argList = new object[] { args };
                  managementObj.InvokeMethod("GetOwnerSid", argList);

                  // The comparison is done on SID strings, so two logins that share a display name
                  // but are different accounts still count as different users.
                  if (args[0] == currentProcessUser)
                  {
                    return true;
                  }
                }
              }
            }
            catch
            {
            }
          }
        }
      }
      catch (Exception)
      {
        //If we can't determine if the App is already running, we just continue execution and return false.
      }
      return false;
    }

    private void frmMainApp_Load(object sender, EventArgs e)
    {
      // This check runs first, so a blocked second instance closes before the splash dialog or any
      // database access.
      if (IsAlreadyRunning())
      {
        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.IDO_running), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        this.Close();
        return;
      }

      // Read before the switches are handled; the product-name checks after the try block replace
      // any brand chosen by a switch.
      string componentText = Application.ProductName;
      // TORRINIA is the default brand. A command-line switch can change it, and the product name
      // checked after the switches overrides both.
      softwareBrand.InitBrand(BRAND.TORRINIA);
      //set parameters here, if needed
      try
      {
        string[] args = System.Environment.GetCommandLineArgs();
        // Switches are read only when exactly one argument is given. -LE turns on the layout
        // editor and leaves the brand at TORRINIA, because it falls into the else branch.
        if (args.Length == 2)
        {
          if (args[1].Equals("-LE"))
          {
            useLayoutEditor = true;
          }
          if (args[1].Equals("-JALRILIN"))
          {
            softwareBrand.InitBrand(BRAND.QUANEDEX);
          }
          else if (args[1].Equals("-FIS"))
          {
            softwareBrand.InitBrand(BRAND.FIS);
          }
          else
          {
            softwareBrand.InitBrand(BRAND.TORRINIA);
          }
        }
      }
      catch (Exception ex)
      {
        // If reading the arguments fails, the default brand is set again, so the rest of the load
        // always has a brand.
        softwareBrand.InitBrand(BRAND.TORRINIA);
      }
      if (componentText.Equals("MelriRo"))
      {
        softwareBrand.InitBrand(BRAND.QUANEDEX);
      }
      else if (componentText.Equals("BranoVel_ID"))
      {
        softwareBrand.InitBrand(BRAND.FIS);
      }
      ErrorLog log = new ErrorLog();
      this.Text = softwareBrand.productName;
      // Logo and window icon follow the final brand; a brand with no case here keeps the
      // designer's images.
      switch (softwareBrand.brand)
      {
        case BRAND.TORRINIA:
          this.pnLogo.BackgroundImage = Properties.Resources.DRAROTIA_Logo_Neu.GetOrigImage(0, 0);
          this.Icon = Properties.Resources.id_office360_favicon_rgb_transparent;
          break;
        case BRAND.QUANEDEX:
          this.pnLogo.BackgroundImage = Properties.Resources.Logo_Melriro_Desktop__1_.GetOrigImage(400, 0);
          this.Icon = Properties.Resources.Jalrilin_CMYK_Besuchermanagement3;
          break;
        case BRAND.FIS:
          this.pnLogo.BackgroundImage = Properties.Resources.BranoVelID_logo;
          this.Icon = Properties.Resources.BranoVel_ID;
          break;
      }

      splash = new frmSplashScreen(false);
      // ShowDialog blocks until the splash closes; all the setup below relies on what happens
      // during the splash.
      splash.ShowDialog();
      // The database settings of a first start end the program, which has closed this window.
      if (IsDisposed)
        return;

      // The saved window state 0 restores a normal window; any other stored value opens the window
      // maximized.
      if (Settings.Default.WindowState == 0)
      {
        this.WindowState = FormWindowState.Normal;
      }
      else
      {
        this.WindowState = FormWindowState.Maximized;
      }

      this.lbVersion.Text = "Version " + OfficeVersion.GetVersion().ToString();
      this.lbVersionNum.Text = OfficeVersion.GetVersion().ToString();

      this.lbLogout.Text = "Login";
      SetHardwareSettings();

      this.SetCatVisibility();

      PopulateReleaseNotesMenu();

      this.lbDeveloperCopyright.Text = string.Format("©{0} by TORRINIA Meldavia Datentechnik GmbH", DateTime.Now.Year);
      this.logbuchToolStripMenuItem.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Log);
      this.verbindungToolStripMenuItem.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Connection);
      this.menuData.Text = LocaleWrapper.GetMsg(localeComponent.menuData);
      this.menuUser.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Users);
      this.menuUserGroup.Text = LocaleWrapper.GetMsg(localeComponent.Txt_UserGroups);
      this.menuSettings.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Settings);
      this.lizenzToolStripMenuItem1.Text = LocaleWrapper.GetMsg(localeComponent.Txt_License);
      this.benutzerhandbuchToolStripMenuItem.Text = LocaleWrapper.GetMsg(localeComponent.UserGuide);
      this.tsChangePW.Text = LocaleWrapper.GetMsg(localeComponent.changePW);

      this.btnCardtypes.Font = btnCustomerData.Font = LocaleWrapper.GetLabelFont();

      // Data generation and import are hidden when the customer table is read-only. This reads the
      // static configuration, which needs to be loaded by this point.
      this.menuGenerateData.Visible = !frmMainApp.GetSysConfig().customerTableReadOnly;
      this.menuImport.Visible = !frmMainApp.GetSysConfig().customerTableReadOnly;

      // Passing false skips the concurrent-user thread on this first check, so at load no user
      // thread is started.
      this.CheckLicense(false);
      if (ConfigWrapper.GetConfigData().systemDBConfig.dbType == DB_TYPE.SQLSERVER)
      {
        // The five online-service jobs start once here, and only for a SQL Server system database.
        // The public wrappers below let other code run them again later.
        onlineServiceWorker = new OnlineServiceWorker();
        onlineServiceWorker.RunOnlineRequests();
        onlineServiceWorker.FetchOnlineRequests();
        onlineServiceWorker.RunWalletRequests();
        onlineServiceWorker.RunClearWalletRequests();
        onlineServiceWorker.RunDeleteWallet();
      }
      else
      {
        onlineServiceWorker = null;
      }
    }

    /// <summary>
    /// Adds one menu entry per non-null release note, labelled with its version and carrying the
    /// note in Tag, so the click handler can get the note back without a lookup.
    /// </summary>
    private void PopulateReleaseNotesMenu() 
    {
      var handler = new ReleaseNoteHandler();
      foreach (var note in handler.Notes) 
      {
        if(note != null)
        {
          ToolStripMenuItem noteItem = new ToolStripMenuItem(note.Version);
          noteItem.Tag = note;
          noteItem.Click += ReleaseNoteItem_Click;
          releaseNotesMenu.DropDownItems.Add(noteItem);
        }
      }
    }

    private void ReleaseNoteItem_Click(object sender, EventArgs e) 
    {
      // The sender and Tag are checked with "as", so a click from any other item or a missing note
      // does nothing instead of throwing.
      var item = sender as ToolStripMenuItem;
      if(item != null) 
      {
        var note = item.Tag as ReleaseNote;
        if(note != null)
        {
          var frm = new frmReleaseNotes(note);
          frm.ShowDialog();
        }
      }
    }


    /// <summary>
    /// Public wrappers for the online-service jobs. When the system database is not SQL Server the
    /// worker is null and each wrapper is a no-op.
    /// </summary>
    public void DeleteWallet()
    {
      if (onlineServiceWorker != null)
      {
        this.onlineServiceWorker.RunDeleteWallet();
      }
    }

    public void CheckWalletRequests()
    {
      if (onlineServiceWorker != null)
      {
        onlineServiceWorker.RunClearWalletRequests();
      }
    }

    public void RunWalletRequest()
    {
      if (onlineServiceWorker != null)
      {
        onlineServiceWorker.RunWalletRequests();
      }
    }

    public void RunOnlineServiceRequest()
    {
      if (onlineServiceWorker != null)
      {
        this.onlineServiceWorker.RunOnlineRequests();
      }
    }

    public void RunOnlineServiceFetch()
    {
      if (onlineServiceWorker != null)
      {
        this.onlineServiceWorker.FetchOnlineRequests();
      }
    }

    /// <summary>
    /// Applies the license to the UI. Unlicensed: credits are cleared, polling stops, reports and
    /// user-defined actions are hidden, and the demo banner is shown. Licensed: the banner is
    /// hidden, a paid license may restart the user thread, and polling restarts if online services
    /// are active.
    /// </summary>
    private void CheckLicense(bool CheckConcurrent = true)
    {
      bool dbMatch = false;
      if (!LicenseWrapper.isLicenced(ref dbMatch))
      {
        this.lbCreditCount.Text = "";
        StopPolling();
        this.menuReports.Visible = false;
        this.menuScriptButtons.Visible = false;
        this.pnDemoContainer.Visible = true;
        this.controlNewCustomer.UpdateLicense(false);
        this.ucCustomerDataControl1.UpdateLicense(false);
        // Both possible handlers are removed before one is added, so repeated calls never attach
        // the link action twice; removing a handler that is not attached has no effect.
        lbRegister.LinkClicked -= new LinkLabelLinkClickedEventHandler(this.lbRegister_LinkClicked);
        lbRegister.LinkClicked -= new LinkLabelLinkClickedEventHandler(verbindungToolStripMenuItem_Click_1);
        // dbMatch is set by isLicenced. When it is true the banner asks for a change of database
        // settings and the link opens the connection dialog; otherwise it offers license
        // registration.
        if (dbMatch)
        {
          lbDemoInfo.Text = LocaleWrapper.GetMsg(localeComponent.ChangeDBSettings);
          lbRegister.Text = verbindungToolStripMenuItem.Text;
          lbRegister.LinkClicked += new LinkLabelLinkClickedEventHandler(verbindungToolStripMenuItem_Click_1);
        }
        else
        {
          lbRegister.Text = LocaleWrapper.GetMsg(localeComponent.Info_License);
          lbDemoInfo.Text = LocaleWrapper.GetMsg(localeComponent.Info_Demo);
          lbRegister.LinkClicked += new LinkLabelLinkClickedEventHandler(lbRegister_LinkClicked);
        }
      }
      else
      {
        this.pnDemoContainer.Visible = false;
        this.controlNewCustomer.UpdateLicense(true);
        this.ucCustomerDataControl1.UpdateLicense(true);

        if (LicenseWrapper.foundLicense.type != SoftwareType.FREE)
        {
          // CheckConcurrent is true by default but false at load. A free license never starts the
          // user thread.
          if (CheckConcurrent)
          {
            if (usersThread != null)
            {
              // The old thread is stopped and polled every 300 ms until it reports stopped, so two
              // user threads never run at once; this loop blocks the calling thread while it
              // waits.
              usersThread.Stop();
              while (!usersThread.IsStopped())
              {
                Thread.Sleep(300);
              }
              // The current SynchronizationContext is captured here, which lets the thread post
              // ProcessUsersThread back onto the UI thread when this is called from it.
              usersThread = new ConcurrentUsersThread(SynchronizationContext.Current, new SendOrPostCallback(ProcessUsersThread));
              usersThread.Start();
            }
            else
            {
              usersThread = new ConcurrentUsersThread(SynchronizationContext.Current, new SendOrPostCallback(ProcessUsersThread));
              usersThread.Start();
            }
          }
        }
        if (LicenseWrapper.OnlineServicesActive())
        {
          StartPolling();
        }
      }
    }

    /// <summary>
    /// Callback from ConcurrentUsersThread. The sender has to be a boxed bool; false means the user
    /// limit is reached, so a message is shown and the window closes.
    /// </summary>
    public void ProcessUsersThread(object sender)
    {
      if(!(bool)sender)
      {
        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Max_Users));
        this.Close();
      }
    }
  }
}
