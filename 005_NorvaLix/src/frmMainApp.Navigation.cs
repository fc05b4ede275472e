/*
 * Drives the main window's side navigation and login completion. UserLoggedIn stores the user and
 * sets menu visibility from role, license, brand and database type. It starts or drops the online
 * service worker, logs the login and tests the customer database connection. It then loads the
 * customer data view, whose config-loaded callback switches to that section. Most section switches
 * run the same chain: return if a print thread is running, settle unsaved edits, set exactly one
 * selection flag, repaint through SetControlSelection, then set currentNav. The flags and
 * currentNav are shared state that the hover handlers and StartPrinterThread read.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Windows.Forms;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Encoding;
using NorvaLix.src.Language;
using NorvaLix.src;
using Oracle.ManagedDataAccess.Client;
using System.Drawing;
using NorvaLix.src.Colors;
using System.Drawing.Drawing2D;
using NorvaLix.src.Printing;
using DRAROTIA.Core.Models;
using DRAROTIA.Core.Enums;
using NorvaLix.src.Licensing;
using NorvaLix.Properties;
using System.Linq.Expressions;
using System.Runtime.InteropServices.ComTypes;

namespace NorvaLix
{
    public partial class frmMainApp : Form
    {
        /// <summary>
        /// Rebuilds the status strip from a fresh HardwareConfig read on each call. An empty
        /// printer name shows "N/A". For the encoder, an empty name shows "N/A". The name
        /// NoBuiltInEncoder is shown bare. Any other name gets the port appended, so encoder "X" on
        /// port "COM3" shows "X (COM3)", and "X" with no port shows just "X".
        /// </summary>
        private void SetHardwareSettings()
        {
            HardwareConfig hardwareConfig = new HardwareConfig();
            HardwareSettings hwSettings = hardwareConfig.GetHardwareSettings();

            lbPrinterName.Text = string.IsNullOrEmpty(hwSettings.printerName) ? "N/A" : hwSettings.printerName;
            tsPrinter.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Print) + ":";
            tsCoding.Text = LocaleWrapper.GetMsg(localeComponent.Code) + ":";

            // The suffix is empty when no port is set, so the label never ends in an empty " ()".
            string comport = string.IsNullOrEmpty(hwSettings.encoderComport) ? "" : " (" + hwSettings.encoderComport + ")";

            if (string.IsNullOrEmpty(hwSettings.encoderName))
            {
                tsEncoderName.Text = "N/A";
                // Returns early, but the printer and coding caption labels above are already set,
                // so they are filled even when no encoder is configured.
                return;
            }

            tsEncoderName.Text = hwSettings.encoderName.Equals(ENCODER.NoBuiltInEncoder) ? hwSettings.encoderName : hwSettings.encoderName + comport;
        }

        private void SetCatVisibility()
        {
        }

        /// <summary>
        /// When Active Directory is both licensed and switched on in the system config, the login
        /// control loads its AD settings and is brought to the front, and the logout navigation is
        /// skipped. In every other case the form starts through the logout path.
        /// </summary>
        private void frmMainApp_Shown(object sender, EventArgs e)
        {
            if (LicenseWrapper.ActiveDirectoryActive() && GetSysConfig().activeDirectoryConfig.useAD)
            {
                ucLogin1.LoadADConfiguration(this);
                ucLogin1.BringToFront();
                return;
            }

            Navigate(NAVIGATION.LOGOUT);
        }

        /// <summary>
        /// Static accessor for the user stored by UserLoggedIn; the click handlers read roles
        /// through it.
        /// </summary>
        public static IDO360_User GetCurrentUser()
        {
            return currentUser;
        }

        /// <summary>
        /// Completes a login. A null user closes the form (see the end of the method). Otherwise
        /// the method stores the user and sets every role-dependent menu, then updates status
        /// labels and settings. It then tests the customer database and finally loads the customer
        /// data view.
        /// </summary>
        public void UserLoggedIn(IDO360_User user)
        {
            if (user != null)
            {
                // User id 1 always gets the change-password item. Other users lose it only when AD
                // is active and in use. Otherwise tsChangePW keeps whatever Enabled state it
                // already had.
                if (user.userId == 1)
                {
                    tsChangePW.Enabled = true;
                }
                else if (LicenseWrapper.ActiveDirectoryActive() && GetSysConfig().activeDirectoryConfig.useAD)
                    tsChangePW.Enabled = false;

                currentUser = user;
                if (!string.IsNullOrEmpty(user.displayedName))
                {
                    eingeloggtAlsMusterbenutzerToolStripMenuItem.Text = user.displayedName + " (" + user.userName + ")";
                }
                else
                {
                    eingeloggtAlsMusterbenutzerToolStripMenuItem.Text = user.userName;
                }

                // First pass only: menuGenerateData is decided again below from the role and the
                // brand, and menuImport is overwritten from the role's fileImport right after
                // that.
                menuGenerateData.Visible = !sysConfig.customerTableReadOnly && !sysConfig.extraTableConfig.isVallaro;
                menuImport.Visible = !sysConfig.customerTableReadOnly;

                CheckLicense(true);

                // Any worker from an earlier login is stopped before the field is replaced, so a
                // re-login does not leave the old worker running beside the new one.
                if (onlineServiceWorker != null)
                {
                    onlineServiceWorker.StopExecution();
                }
                // The online worker exists only for an Access system database. It starts its
                // request runs in the order written. For any other database type the field is set
                // to null, so the next login has nothing to stop.
                if (ConfigWrapper.GetConfigData().systemDBConfig.dbType == DRAROTIA.Core.Enums.DB_TYPE.ACCESS)
                {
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

                // The cloud settings item needs both the license and the role's changeSettings
                // right; without the license it is hidden for every role.
                if (LicenseWrapper.CloudServiceActive())
                    oToolStripMenuItem.Visible = user.userRole.changeSettings;
                else
                    oToolStripMenuItem.Visible = false;

                verbindungToolStripMenuItem.Visible = user.userRole.changeSettings;
                // Script buttons need the license and an MSSQL system database; any other
                // combination hides them regardless of role.
                if (LicenseWrapper.MagicButtonActive() && ConfigWrapper.GetConfigData().systemDBConfig.dbType == DB_TYPE.MSSQL)
                    menuScriptButtons.Visible = user.userRole.changeSettings;
                else menuScriptButtons.Visible = false;

                menuDatenfelder.Visible = user.userRole.changeSettings;
                menuAdHocFields.Visible = user.userRole.changeSettings;
                menuSettings.Visible = user.userRole.changeSettings;
                tsiHardware.Visible = user.userRole.editPrinterConfig;

                // The role only decides visibility when the table is writable and not marked
                // isVallaro; otherwise the false set above stays in force.
                if (!sysConfig.customerTableReadOnly && !sysConfig.extraTableConfig.isVallaro)
                    menuGenerateData.Visible = user.userRole.editData;

                // The brand check runs after the role check, so for this brand the menu stays
                // hidden even for users with editData.
                if (softwareBrand.brand == BRAND.QUANEDEX)
                    menuGenerateData.Visible = false;

                // GetCurrentUser() returns the currentUser stored above, so this reads the same
                // role object as user.userRole.
                menuImport.Visible = GetCurrentUser().userRole.fileImport;
                menuExport.Visible = GetCurrentUser().userRole.fileExport;

                menuUserConfig.Visible = user.userRole.editUsers;

                // Runs after all menus are set, so both child controls update their rights for the
                // user just stored.
                ucCustomerDataControl1.UpdateUserRights();
                ucCardTypesControl1.UpdateUserRights();

                if (LicenseWrapper.PrintReportActive())
                    menuReports.Visible = currentUser.userRole.editPrintReports;
                else
                    menuReports.Visible = false;

                // Ticks the menu entry matching the saved language. A value other than DE, EN, FR
                // or ES matches no case, so all four checkmarks keep their previous state.
                switch (Settings.Default.ApplicationLanguage)
                {
                    case "DE":
                        dEToolStripMenuItem.Checked = true;
                        eNToolStripMenuItem.Checked = false;
                        fRToolStripMenuItem.Checked = false;
                        eSToolStripMenuItem.Checked = false;
                        break;
                    case "EN":
                        dEToolStripMenuItem.Checked = false;
                        eNToolStripMenuItem.Checked = true;
                        fRToolStripMenuItem.Checked = false;
                        eSToolStripMenuItem.Checked = false;
                        break;
                    case "FR":
                        dEToolStripMenuItem.Checked = false;
                        eNToolStripMenuItem.Checked = false;
                        fRToolStripMenuItem.Checked = true;
                        eSToolStripMenuItem.Checked = false;
                        break;
                    case "ES":
                        dEToolStripMenuItem.Checked = false;
                        eNToolStripMenuItem.Checked = false;
                        fRToolStripMenuItem.Checked = false;
                        eSToolStripMenuItem.Checked = true;
                        break;
                }

                // Persists the user name so it survives a restart.
                Settings.Default.LastUserLogin = user.userName;
                Settings.Default.Save();

                lbLogout.Text = "Logout";

                // With an Access system database the label shows only the customer path. An
                // example is "(ACCESS) server\db\table". Otherwise the customer path is followed
                // by " | System (type): server\db".
                if (ConfigWrapper.GetConfigData().systemDBConfig.dbType == DB_TYPE.ACCESS)
                {
                    lbDatabaseCon.Text = "(" + ConfigWrapper.GetConfigData().systemDBConfig.dbType.ToString() + ") " + ConfigWrapper.GetConfigData().customerDBConfig.server + "\\" + ConfigWrapper.GetConfigData().customerDBConfig.dbName + "\\" + ConfigWrapper.GetConfigData().customerTable;
                }
                else
                {
                    lbDatabaseCon.Text = "(" + ConfigWrapper.GetConfigData().customerDBConfig.dbType.ToString() + ") " + ConfigWrapper.GetConfigData().customerDBConfig.server + "\\" + ConfigWrapper.GetConfigData().customerDBConfig.dbName + "\\" + ConfigWrapper.GetConfigData().customerTable + " | System (" + ConfigWrapper.GetConfigData().systemDBConfig.dbType.ToString() + "): " + ConfigWrapper.GetConfigData().systemDBConfig.server + "\\" + ConfigWrapper.GetConfigData().systemDBConfig.dbName;
                }

                // The login is logged before the connection test, so it is recorded even when the
                // customer database cannot be reached.
                ProtocolWrapper.CreateProtocolEntry(src.DataStructures.UserAction.LOGIN, src.DataStructures.ProtocolDesc.Login_OK);

                // Connects only as a test. A failure shows a message box but does not stop the
                // login. The wrapper is disconnected in both cases.
                DatabaseWrapper DbWrapper = new DatabaseWrapper(ConfigWrapper.GetConfigData().customerDBConfig);
                DbWrapper.Connect();

                if (!DbWrapper.isConnected())
                {
                    MessageBox.Show("Connection Error: " + ConfigWrapper.GetConfigData().customerDBConfig.server + " ", "Database Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                DbWrapper.Disconnect();

                // Clears filters and starts the customer data load;
                // Notify_CustomerControlConfigLoaded later switches to that view.
                InitCustomerDataDisplay();
                return;
            }
            // Reached only for a null user, which ends the main form instead of leaving it open
            // without a login.
            Close();
        }

        /// <summary>
        /// Static so other forms can report a settings change. Every call writes a protocol entry
        /// with ProtocolDesc.None. ColSettings true sets the static columnSettingsChanged flag,
        /// while false leaves it as it was and never clears it.
        /// </summary>
        public static void SettingsChanged(src.DataStructures.UserAction action, bool ColSettings = false)
        {
            ProtocolWrapper.CreateProtocolEntry(action, src.DataStructures.ProtocolDesc.None);

            if (ColSettings == true)
            {
                columnSettingsChanged = true;
            }
        }

        /// <summary>
        /// ShowDialog blocks until the print dialog closes, and only then are wallet requests run.
        /// The current view is then refreshed from currentNav. The customer list reloads its
        /// printed state with the cursor hidden. The add/edit view reopens the current dataset in
        /// edit mode from the control's own ID list. Other views are left unchanged.
        /// </summary>
        public void StartPrinterThread(List<string> customerIds, IDO360_CardType cardType, bool kioskMode)
        {
            frmMainThread mainThread = new frmMainThread(customerIds, cardType, kioskMode);
            mainThread.ShowDialog();
            RunWalletRequest();

            if (currentNav == NAVIGATION.CUSTOMER_DATA)
            {
                System.Windows.Forms.Cursor.Hide();
                ucCustomerDataControl1.UpdatePrintedData();
                System.Windows.Forms.Cursor.Show();
            }
            else if (currentNav == NAVIGATION.ADD_CUSTOMER)
            {
                SwitchToEditCustomerData(controlNewCustomer.customerIDList, controlNewCustomer.currentSelectedDataset.primaryKeyValue);
            }
        }

        public void Blur()
        {
        }

        public void Unblur()
        {
        }

        /// <summary>
        /// Main navigation
        /// </summary>
        public void Navigate(NAVIGATION nav)
        {
            // Each target runs through its click handler, so the same guards apply, such as the
            // running-thread check and the unsaved-edit prompts. NAVIGATION.USER and
            // NAVIGATION.SETTINGS call handlers in frmMainApp.MenuAndWindowEvents.cs.
            switch (nav)
            {
                case NAVIGATION.DASHBOARD:
                    pnDashboard_Click(this, new EventArgs());
                    break;
                case NAVIGATION.CARDTYPES:
                    pnCardTypes_Click(this, new EventArgs());
                    break;
                case NAVIGATION.CUSTOMER_DATA:
                    pnCustomerData_Click(this, new EventArgs());
                    break;
                case NAVIGATION.ADD_CUSTOMER:
                    pnAddCustomerData_Click(this, new EventArgs());
                    break;
                case NAVIGATION.SETTINGS:
                    pnSettings_Click(this, new EventArgs());
                    break;
                case NAVIGATION.USER:
                    pnUser_Click(this, new EventArgs());
                    break;
                case NAVIGATION.LOGOUT:
                    pnLogout_Click(this, new EventArgs());
                    break;
                case NAVIGATION.LOG:
                    pnLog_Click(this, new EventArgs());
                    break;
            }
            // A full collection runs after every switch; WaitForPendingFinalizers lets finalizers
            // finish, and the second Collect reclaims the objects those finalizers released.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Holds the filters for the customer data view; InitCustomerDataDisplay sets filterList
        /// back to null.
        /// </summary>
        public void SaveCurrentFilters(List<src.DataStructures.DbFilterElement> filters)
        {
            filterList = filters;
        }

        /// <summary>
        /// Interface to switch to customer data view on specified page
        /// </summary>
        public void ShowCardtype(src.DataStructures.DbFilterElement filter)
        {
            // Unlike pnCustomerData_Click, this skips the running-thread check and the
            // unsaved-edit prompts. It also skips the early return when already on customer data.
            // It goes straight to the customer list and loads IDs for the given filter.
            this.dashboardSelected = false;
            this.cardtypeSelected = false;
            this.customerdataSelected = true;
            this.newcustomerdataSelected = false;
            this.settingsSelected = false;
            this.userSelected = false;
            this.logoutSelected = false;
            this.logSelected = false;

            SetControlSelection();

            currentNav = NAVIGATION.CUSTOMER_DATA;

            ucCustomerDataControl1.LoadIDs(true, filter);
        }

        /// <summary>
        /// Shows the customer list again with a refresh, and turns the navigation panel and top
        /// menu back on. The top menu is disabled while card types load and during a customer data
        /// refresh.
        /// </summary>
        public void BringDataToFront()
        {
            ucCustomerDataControl1.BringToFront();
            ucCustomerDataControl1.Refresh();
            ucCustomerDataControl1.ActivateRefresh();
            this.pnNavContainer.Visible = true;
            EnableTopMenu(true);
        }

        /// <summary>
        /// Interface to switch to encoder protocol view on specified page
        /// </summary>
        public void ShowCardtypeProtocol(int cardtypeID)
        {
            // Switches to the log section without the thread or edit guards. The protocol control
            // is initialised for the card type before its configuration is loaded and before it is
            // brought to the front.
            this.dashboardSelected = false;
            this.cardtypeSelected = false;
            this.customerdataSelected = false;
            this.newcustomerdataSelected = false;
            this.settingsSelected = false;
            this.userSelected = false;
            this.logoutSelected = false;
            this.logSelected = true;

            SetControlSelection();

            currentNav = NAVIGATION.LOG;

            ucProtocol.InitComponent(cardtypeID);
            ucProtocol.LoadConfiguration(this);
            ucProtocol.BringToFront();
        }

        /// <summary>
        /// Stops the thread of a protocol view if one sits first in pnContent. On an empty
        /// pnContent, Controls[0] throws, and the catch swallows that so clearing still reaches the
        /// garbage collection below.
        /// </summary>
        private void ClearContent()
        {
            try
            {
                if (pnContent.Controls[0] is src.Logging.ucProtocol)
                {
                    ((src.Logging.ucProtocol)pnContent.Controls[0]).StopThreadCompletely();
                }
            }
            catch (Exception)
            {
                // not null safe
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// A null control only triggers the collections. Otherwise the control is docked to fill
        /// pnContent and added. A login control then gets LoadLogin, which runs only after it is in
        /// the panel.
        /// </summary>
        private void InitContent(UserControl control)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            if (control != null)
            {
                // While the login control is visible the category panel is hidden, and Update
                // repaints at once so it does not show behind the login.
                if (ucLogin1.Visible == true)
                {
                    pnCatContainer.Visible = false;
                    this.Update();
                }
                else
                {
                    SetCatVisibility();
                }

                control.Dock = DockStyle.Fill;
                pnContent.Controls.Add(control);

                if (control is ucLogin)
                {
                    ((ucLogin)control).LoadLogin();
                }
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Hover preview: larger font and picture width 40 to 42. It is skipped for the selected
        /// item so its selected styling is not disturbed.
        /// </summary>
        private void pnDashboard_MouseEnter(object sender, EventArgs e)
        {
            if (dashboardSelected == true)
                return;

            lbDashboard.Font = hoverFont;
            this.pnDashboardPicture.Width = 42;
        }

        /// <summary>
        /// Hover repeats the enter styling in case MouseEnter was missed.
        /// </summary>
        private void pnDashboard_MouseHover(object sender, EventArgs e)
        {
            pnDashboard_MouseEnter(this, new EventArgs());
        }

        /// <summary>
        /// Restores the normal font and the 40-pixel picture width unless the item is selected.
        /// </summary>
        private void pnDashboard_MouseLeave(object sender, EventArgs e)
        {
            if (dashboardSelected == true)
                return;

            lbDashboard.Font = standardFont;
            this.pnDashboardPicture.Width = 40;
        }

        /// <summary>
        /// A non-null mainThread field counts as a running print thread; every guarded switch
        /// returns early while it is set.
        /// </summary>
        private bool MainThreadRunning()
        {

            return (mainThread != null);

        }

        /// <summary>
        /// Unlike the other sections, this one neither prompts for unsaved edits nor changes
        /// currentNav. It repaints the selection and empties the content area.
        /// </summary>
        private void pnDashboard_Click(object sender, EventArgs e)
        {
            if (MainThreadRunning()) return;

            this.dashboardSelected = true;
            this.cardtypeSelected = false;
            this.customerdataSelected = false;
            this.newcustomerdataSelected = false;
            this.settingsSelected = false;
            this.userSelected = false;
            this.logoutSelected = false;
            this.logSelected = false;

            SetControlSelection();

            // Clear content for low resources
            ClearContent();
        }

        /// <summary>
        /// Repaints each section from its flag, using SVGImporter to tint the icon Primary when
        /// selected and Inactive otherwise. The card type and customer data buttons use 30-pixel
        /// icons. The panel-based items also reset height and font in both branches, which removes
        /// a hover font. userSelected is not read here.
        /// </summary>
        private void SetControlSelection()
        {
            if (dashboardSelected == true)
            {
                this.pnDashboardPicture.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.dashboard_icon, ColorCodes.Primary);
                this.lbDashboard.ForeColor = ColorCodes.Primary;
                pnDashboard.Height = normalHeight;
                lbDashboard.Font = standardFont;
            }
            else
            {
                this.pnDashboardPicture.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.dashboard_icon, ColorCodes.Inactive);
                this.lbDashboard.ForeColor = ColorCodes.Inactive;
                pnDashboard.Height = normalHeight;
                lbDashboard.Font = standardFont;
            }

            if (cardtypeSelected == true)
            {
                btnCardtypes.Image = SVGImporter.GetBitmap(Properties.Resources.card_icon, ColorCodes.Primary, 30);
                btnCardtypes.ForeColor = ColorCodes.Primary;
            }
            else
            {
                btnCardtypes.Image = SVGImporter.GetBitmap(Properties.Resources.card_icon, ColorCodes.Inactive, 30);
                btnCardtypes.ForeColor = ColorCodes.Inactive;
            }

            if (customerdataSelected == true)
            {
                btnCustomerData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Primary, 30);
                btnCustomerData.ForeColor = ColorCodes.Primary;
            }
            else
            {
                btnCustomerData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Inactive, 30);
                btnCustomerData.ForeColor = ColorCodes.Inactive;
            }

            if (newcustomerdataSelected == true)
            {
                this.pnAddCustomerDataImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.add_icon, ColorCodes.Primary);
                lbAddCustomerData.ForeColor = ColorCodes.Primary;
                pnAddCustomerData.Height = normalHeight;
                lbAddCustomerData.Font = standardFont;
            }
            else
            {
                this.pnAddCustomerDataImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.add_icon, ColorCodes.Inactive);
                lbAddCustomerData.ForeColor = ColorCodes.Inactive;
                pnAddCustomerData.Height = normalHeight;
                lbAddCustomerData.Font = standardFont;
            }

            if (settingsSelected == true)
            {
                this.pnSettingsImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.settings_icon, ColorCodes.Primary);
                this.lbSettings.ForeColor = ColorCodes.Primary;
                pnSettings.Height = normalHeight;
                lbSettings.Font = standardFont;
            }
            else
            {
                this.pnSettingsImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.settings_icon, ColorCodes.Inactive);
                this.lbSettings.ForeColor = ColorCodes.Inactive;
                pnSettings.Height = normalHeight;
                lbSettings.Font = standardFont;
            }

            if (logoutSelected == true)
            {
                this.pnLogoutImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.power_icon, ColorCodes.Primary);
                this.lbLogout.ForeColor = ColorCodes.Primary;
                pnLogout.Height = normalHeight;
                lbLogout.Font = standardFont;
            }
            else
            {
                this.pnLogoutImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.power_icon, ColorCodes.Inactive);
                this.lbLogout.ForeColor = ColorCodes.Inactive;
                pnLogout.Height = normalHeight;
                lbLogout.Font = standardFont;
            }

            if (logSelected == true)
            {
                this.pnLogImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources._027_agenda_icon, ColorCodes.Primary);
                this.lbLog.ForeColor = ColorCodes.Primary;
                pnLog.Height = normalHeight;
                lbLog.Font = standardFont;
            }
            else
            {
                this.pnLogImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources._027_agenda_icon, ColorCodes.Inactive);
                this.lbLog.ForeColor = ColorCodes.Inactive;
                pnLog.Height = normalHeight;
                lbLog.Font = standardFont;
            }
        }

        /// <summary>
        /// Returns false, so the SettingsInEdit checks in the click handlers never stop a switch.
        /// </summary>
        private bool SettingsInEdit()
        {
            return false;
        }

        /// <summary>
        /// Returns false.
        /// </summary>
        private bool userInEdit()
        {
            return false;
        }

        /// <summary>
        /// The result means "navigation canceled". When card types are visible and in edit, the
        /// user chooses to save or discard. Both answers set false, so the switch always proceeds
        /// after the prompt.
        /// </summary>
        private bool cardtypeInEdit()
        {
            bool canceled = false;
            if (ucCardTypesControl1.Visible == true && ucCardTypesControl1.isInEdit() == true)
            {
                if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ucCardTypesControl1.SaveCard();
                    canceled = false;
                }
                else
                {
                    ucCardTypesControl1.ResetInEdit();
                    canceled = false;
                }
            }
            return canceled;
        }

        /// <summary>
        /// The result means "navigation canceled". It is true only when the user chose to save but
        /// required fields are still missing, which keeps the form in edit. Discarding, or a form
        /// not in edit, resets all input and lets the switch proceed.
        /// </summary>
        private bool customerDataInEdit()
        {
            bool canceled = false;

            if (controlNewCustomer.Visible == true)
            {
                if (controlNewCustomer.InEdit() == true)
                {
                    // The cursor is shown first because SwitchToEditCustomerData and
                    // StartPrinterThread hide it for a while, and the user must answer the dialog.
                    System.Windows.Forms.Cursor.Show();
                    if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The save is attempted before the required-field check, and the missing
                        // field name filled by the check is not used here.
                        controlNewCustomer.SaveCustomer(false);
                        string missingField = "";
                        if (controlNewCustomer.RequiredFieldsMissing(ref missingField))
                        {
                            return true;
                        }

                        controlNewCustomer.SetInEdit(false);
                        controlNewCustomer.ResetAllInput();
                        canceled = false;
                    }
                    else
                    {
                        controlNewCustomer.SetInEdit(false);
                        controlNewCustomer.ResetAllInput();
                    }
                }
                else
                {
                    controlNewCustomer.ResetAllInput();
                }
            }
            return canceled;
        }

        /// <summary>
        /// Ignored when card types are already shown. Otherwise it runs the guards and closes the
        /// add/edit form's database link if that form is visible. It then selects card types and
        /// disables the top menu while the control loads its configuration. Notify_Cardtypes brings
        /// the control to the front.
        /// </summary>
        private void pnCardTypes_Click(object sender, EventArgs e)
        {
            if (currentNav == NAVIGATION.CARDTYPES)
                return;
            if (MainThreadRunning()) return;

            if (SettingsInEdit()) return;

            if (cardtypeInEdit())
                return;

            if (customerDataInEdit())
                return;

            if (controlNewCustomer.Visible == true)
            {
                controlNewCustomer.DisconnectDB();
            }

            this.dashboardSelected = false;
            this.cardtypeSelected = true;
            this.customerdataSelected = false;
            this.newcustomerdataSelected = false;
            this.settingsSelected = false;
            this.userSelected = false;
            this.logoutSelected = false;
            this.logSelected = false;

            SetControlSelection();

            currentNav = NAVIGATION.CARDTYPES;

            EnableTopMenu(false);

            ucCardTypesControl1.InitControl(this);
            ucCardTypesControl1.LoadConfiguration();

            if (ucLogin1.Visible == true)
            {
                pnCatContainer.Visible = false;
            }
            else
            {
                SetCatVisibility();
            }
        }

        /// <summary>
        /// Enables or disables the whole top menu panel; the parameter defaults to true.
        /// </summary>
        public void EnableTopMenu(bool enabled = true)
        {
            pnTopMenu.Enabled = enabled;
        }

        /// <summary>
        /// Brings the card types control to the front.
        /// </summary>
        public void Notify_Cardtypes()
        {
            ucCardTypesControl1.BringToFront();
        }

        /// <summary>
        /// Hover preview in the selected colors, skipped when card types are already selected.
        /// </summary>
        private void pnCardTypes_MouseEnter(object sender, EventArgs e)
        {
            if (cardtypeSelected == true)
                return;

            btnCardtypes.Image = SVGImporter.GetBitmap(Properties.Resources.card_icon, ColorCodes.Primary, 30);
            btnCardtypes.ForeColor = ColorCodes.Primary;
        }

        /// <summary>
        /// Same preview as MouseEnter, for when the enter event was missed.
        /// </summary>
        private void pnCardTypes_MouseHover(object sender, EventArgs e)
        {
            if (cardtypeSelected == true)
                return;

            btnCardtypes.Image = SVGImporter.GetBitmap(Properties.Resources.card_icon, ColorCodes.Primary, 30);
            btnCardtypes.ForeColor = ColorCodes.Primary;
        }

        /// <summary>
        /// Returns the icon and text to Inactive unless card types are selected.
        /// </summary>
        private void pnCardTypes_MouseLeave(object sender, EventArgs e)
        {
            if (cardtypeSelected == true)
                return;

            btnCardtypes.Image = SVGImporter.GetBitmap(Properties.Resources.card_icon, ColorCodes.Inactive, 30);
            btnCardtypes.ForeColor = ColorCodes.Inactive;
        }

        /// <summary>
        /// Same guards as pnCustomerData_Click but with no check for already being on customer
        /// data. The customer control goes back to its previous state through GoBack instead of a
        /// full UpdateDisplay.
        /// </summary>
        public void GoBackToCustomerData()
        {
            if (MainThreadRunning()) return;

            if (SettingsInEdit()) return;

            if (cardtypeInEdit())
                return;

            if (customerDataInEdit())
                return;

            if (controlNewCustomer.Visible == true)
            {
                controlNewCustomer.DisconnectDB();
            }

            this.dashboardSelected = false;
            this.cardtypeSelected = false;
            this.customerdataSelected = true;
            this.newcustomerdataSelected = false;
            this.settingsSelected = false;
            this.userSelected = false;
            this.logoutSelected = false;
            this.logSelected = false;

            SetControlSelection();

            currentNav = NAVIGATION.CUSTOMER_DATA;

            ucCustomerDataControl1.GoBack();
        }

        /// <summary>
        /// Ignored when already on customer data. The refresh flag is computed before currentNav is
        /// overwritten, because it depends on the section being left. Leaving add/edit, card types
        /// or the log reloads the display with the top menu disabled. Coming from the dashboard or
        /// logout does not.
        /// </summary>
        private void pnCustomerData_Click(object sender, EventArgs e)
        {
            if (currentNav == NAVIGATION.CUSTOMER_DATA)
                return;

            if (MainThreadRunning()) return;

            if (SettingsInEdit()) return;

            if (cardtypeInEdit())
                return;

            if (customerDataInEdit())
                return;

            if (controlNewCustomer.Visible == true)
            {
                controlNewCustomer.DisconnectDB();
            }

            this.dashboardSelected = false;
            this.cardtypeSelected = false;
            this.customerdataSelected = true;
            this.newcustomerdataSelected = false;
            this.settingsSelected = false;
            this.userSelected = false;
            this.logoutSelected = false;
            this.logSelected = false;

            SetControlSelection();

            bool refresh = false;

            if (currentNav == NAVIGATION.ADD_CUSTOMER || currentNav == NAVIGATION.CARDTYPES || currentNav == NAVIGATION.LOG)
            {
                refresh = true;
            }

            currentNav = NAVIGATION.CUSTOMER_DATA;

            if (refresh == true)
            {
                EnableTopMenu(false);
                ucCustomerDataControl1.UpdateDisplay();
            }

            if (ucLogin1.Visible == true)
            {
                pnCatContainer.Visible = false;
            }
            else
            {
                SetCatVisibility();
            }
        }

        /// <summary>
        /// filterList is cleared before it is passed, so the subscription always starts with no
        /// filters. The configuration load then starts with a null first argument.
        /// </summary>
        public void InitCustomerDataDisplay()
        {
            filterList = null;

            ucCustomerDataControl1.SetSubscription(this, filterList);
            ucCustomerDataControl1.LoadConfiguration(null, true);
        }

        /// <summary>
        /// Called once the customer control has loaded its configuration. It goes through the
        /// guarded click path, so it does nothing if customer data is already the current view.
        /// </summary>
        public void Notify_CustomerControlConfigLoaded()
        {
            pnCustomerData_Click(this, new EventArgs());
        }

        private void pnCustomerData_MouseEnter(object sender, EventArgs e)
        {
            if (customerdataSelected == true)
                return;

            btnCustomerData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Primary, 30);
            btnCustomerData.ForeColor = ColorCodes.Primary;
        }

        private void pnCustomerData_MouseHover(object sender, EventArgs e)
        {
            if (customerdataSelected == true)
                return;

            btnCustomerData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Primary, 30);
            btnCustomerData.ForeColor = ColorCodes.Primary;
        }

        private void pnCustomerData_MouseLeave(object sender, EventArgs e)
        {
            if (customerdataSelected == true)
                return;

            btnCustomerData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Inactive, 30);
            btnCustomerData.ForeColor = ColorCodes.Inactive;
        }



        /// <summary>
        /// Besides the usual guards, this requires the editData role. When the license check fails,
        /// an entry limit applies. When the license is valid and the customer database is Access,
        /// the entry count caps new entries: 4999 entries allows one more, and 5000 or more shows a
        /// message and stays put.
        /// </summary>
        private void pnAddCustomerData_Click(object sender, EventArgs e)
        {
            if (currentNav == NAVIGATION.ADD_CUSTOMER)
                return;

            if (MainThreadRunning()) return;

            if (SettingsInEdit()) return;

            if (cardtypeInEdit())
                return;

            if (customerDataInEdit())
                return;

            if (!GetCurrentUser().userRole.editData)
            {
                return;
            }

            bool cardsExceeded = false;
            // The cardsExceeded flag filled by the license check is not read in this method.
            if (!LicenseWrapper.isLicenced(ref cardsExceeded))
            {
                if (LicenseWrapper.isMaxCustomerReached())
                {
                    System.Windows.Forms.Cursor.Show();
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_EntriesLimit));
                    return;
                }
            }
            else
            {
                if (ConfigWrapper.GetConfigData().customerDBConfig.dbType == DB_TYPE.ACCESS)
                {
                    DatabaseWrapper DbWrapper = new DatabaseWrapper(ConfigWrapper.GetConfigData().customerDBConfig);

                    int entriesCount = DbWrapper.GetCustomerEntriesCount(GetSysConfig().customerTable);

                    if (entriesCount >= 5000)
                    {
                        System.Windows.Forms.Cursor.Show();
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_AccessLimit));
                        return;
                    }
                }
            }


            this.dashboardSelected = false;
            this.cardtypeSelected = false;
            this.customerdataSelected = false;
            this.newcustomerdataSelected = true;
            this.settingsSelected = false;
            this.userSelected = false;
            this.logoutSelected = false;
            this.logSelected = false;

            SetControlSelection();

            currentNav = NAVIGATION.ADD_CUSTOMER;
            
            // Subscribing without an ID list sets the form up for a new entry;
            // SwitchToEditCustomerData passes IDs for editing instead.
            controlNewCustomer.SetSubscription(this);          
            controlNewCustomer.InitUserControl();
            controlNewCustomer.BringToFront();

            if (ucLogin1.Visible == true)
            {
                pnCatContainer.Visible = false;
            }
            else
            {
                SetCatVisibility();
            }
        }

        /// <summary>
        /// Opens the add/edit form in edit mode for the given IDs, with currentID defaulting to an
        /// empty string. It runs no guards and changes no selection flags, but sets currentNav so
        /// StartPrinterThread returns here after printing. The cursor stays hidden until the form
        /// is active, and each step writes a timestamp to the console.
        /// </summary>
        public void SwitchToEditCustomerData(List<string> customerIDs, string currentID = "")
        {

            System.Windows.Forms.Cursor.Hide();            
            controlNewCustomer.ResetAllInput();

            currentNav = NAVIGATION.ADD_CUSTOMER;

            Console.WriteLine($"{DateTime.Now}: Set Sub From Main");
            controlNewCustomer.SetSubscription(this, customerIDs, currentID);

            Console.WriteLine($"{DateTime.Now}: InitEditControl");
            controlNewCustomer.initEditControl();
            Console.WriteLine($"{DateTime.Now}: Enter edit mode");
            controlNewCustomer.EnterEditMode();
            Console.WriteLine($"{DateTime.Now}: BrintToFront & Set Active");
            controlNewCustomer.BringToFront();

            controlNewCustomer.SetActive();
            System.Windows.Forms.Cursor.Show();
        }

        /// <summary>
        /// Hover preview for the add entry, skipped while it is selected; widens its picture from
        /// 40 to 42.
        /// </summary>
        private void pnAddCustomerData_MouseEnter(object sender, EventArgs e)
        {
            if (newcustomerdataSelected == true)
                return;

            lbAddCustomerData.Font = hoverFont;
            this.pnAddCustomerDataImg.Width = 42;
        }

        /// <summary>
        /// Repeats the enter styling on hover.
        /// </summary>
        private void pnAddCustomerData_MouseHover(object sender, EventArgs e)
        {
            pnAddCustomerData_MouseEnter(this, new EventArgs());
        }
    }
}
