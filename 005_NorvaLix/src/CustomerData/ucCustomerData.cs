/*
 * Displays customer records, drawn from a customer database and a system database, in a paged and
 * sortable grid, and runs actions on the selected records. Loading happens in two stages on
 * BackgroundWorkers. One stage filters, searches and sorts to fill customerIDs; the other fetches
 * only the rows in the page range from..to and builds grid rows, which RunWorkerCompleted handlers
 * apply on the UI thread. Selection survives page changes through three ID lists that grid events
 * refresh and trim to customerIDs. Call LoadConfiguration first, then SetConfiguration to build
 * the columns, then LoadCustomerIDs. Every context-menu action starts from GetSelectedUserIDs.
 */
using NorvaLix.src.Cardtypes;
using NorvaLix.src.Colors;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomElements;
using NorvaLix.src.Database;
using NorvaLix.src.Encoding;
using NorvaLix.src.LayoutEditor;
using NorvaLix.src.Language;
using NorvaLix.src.Licensing;
using NorvaLix.src.Logging;
using NorvaLix.src.Printing;
using NorvaLix.Properties;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using Newtonsoft.Json;
using OnlineServicesLib;
using RequestType = NorvaLix.src.Database.RequestType;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Threading;
using System.Windows.Forms;
using NorvaLix.src.DataStructures;

namespace NorvaLix.src.CustomerData
{
    /// <summary>
    /// Worker DoWork methods run on pool threads but read and write the same fields as the UI
    /// handlers. Pager_DoWork and getCustomerData_DoWork replace customerIDs, add to and rewrite
    /// filterList, and blank search.searchTerm for a while; Pager_DoWork may also lower to. The
    /// workers hand grid, label and dialog work to completion handlers or to BeginInvoke/Invoke.
    /// Each DoWork builds its own DatabaseWrapper instances from config instead of sharing one
    /// connection, so each opens and closes its own connections.
    /// </summary>
    public class ucCustomerData : UserControl
    {
        /// <summary>
        /// Set by LoadConfiguration. It supplies systemDBConfig and customerDBConfig, from which
        /// every method here builds the DatabaseWrapper it needs. A DB method called before
        /// LoadConfiguration therefore has no configuration to work from.
        /// </summary>
        IDO360_DBConfig config;
        /// <summary>
        /// The host form. Code here calls it to switch to the edit view, blur and unblur behind
        /// dialogs, start the printer thread, bring the data view to front and trigger follow-up
        /// wallet or online-picture runs.
        /// </summary>
        frmMainApp mainApp;
        /// <summary>
        /// System configuration taken at LoadConfiguration. Card-type resolution reads the default
        /// card type from it, and record loading reads the customer table name and primary key
        /// column from it.
        /// </summary>
        SystemConfiguration sysConfig;

        /// <summary>
        /// One progress dialog shared by delete, online picture request, card type change and
        /// picture export. Each of these creates a new instance before ShowDialog.
        /// SendCloudReq_ProgressChanged steps whichever instance is current, so two of these flows
        /// must not overlap.
        /// </summary>
        frmGeneralProgress generalProgress;
        /// <summary>
        /// Kept in a field because SendCloudReq_DoWork reports progress through this reference
        /// rather than through its sender argument. Starting a second request replaces it.
        /// </summary>
        BackgroundWorker sendCloudReq;

        /// <summary>
        /// Ordered mix of CustomerField and SystemField objects. After the checkbox column, the
        /// grid columns follow this order, and so do the cells of every row built in the DoWork
        /// loaders. When the list is empty, HasElements is false: InitDGView clears the grid and
        /// the loaders return no rows.
        /// </summary>
        List<object> currentShownElements = new List<object>();
        List<object> allColumns = new List<object>();

        /// <summary>
        /// Full result of the last filter, search and sort run. The page is the slice [from, to) of
        /// it. The three selection lists are intersected with it, so IDs that leave the result also
        /// leave the selection. Select-all copies all of it, not only the visible page.
        /// </summary>
        List<string> customerIDs = new List<string>();
        /// <summary>
        /// Half-open index range of the current page inside customerIDs. LoadConfiguration resets
        /// both to 0. PAGE_CHANGED(int, int) and AdjustElemsToSize set them. Pager_DoWork lowers to
        /// when the result is shorter than a page.
        /// </summary>
        int from = 0;
        int to = 0;
        /// <summary>
        /// Sort state. Index 0 is the checkbox column, so 1 is the first data column. The column
        /// name at currentColIndex is handed to the filter queries as the sort column only when
        /// currentOrder is not None; otherwise an empty name and ascending order are used.
        /// </summary>
        SortOrder currentOrder = SortOrder.None;
        int currentColIndex = 1;
        /// <summary>
        /// Rows per page. AdjustElemsToSize recomputes it from the grid height as (height - 40) /
        /// 40; for example, a 488 px grid gives 448 / 40 = 11 rows. It is also passed to the page
        /// control when the list is reset.
        /// </summary>
        int numOfSteps = 14;

        /// <summary>
        /// Shared with the caller by reference (LoadConfiguration and LoadCustomerIDs store the
        /// given list). The filter workers change it in place: they add NOT_IN and conversion
        /// elements and turn CARDTYPE filters into customer-column filters when the card type is
        /// mapped to a customer column.
        /// </summary>
        List<DbFilterElement> filterList;
        /// <summary>
        /// Search request from SetConfiguration. Its searchTerm is set by LoadCustomerIDs. The
        /// filter workers blank it during filtering and put it back before the search step.
        /// </summary>
        DbSearchRequest search;

        int displayCounter = 0;

        List<CCustomerData> currentData = new List<CCustomerData>();

        /// <summary>
        /// Three ID lists track the selection across pages. selectedIDs and savedIds follow the
        /// rows that are ticked or selected. preloadIDs is refilled by select-all and
        /// SavePreloadIDs and added back by SaveSelectedIds. GetSelectedUserIDs returns savedIds
        /// itself, not a copy, so a caller holding it sees later updates and clears.
        /// </summary>
        List<string> selectedIDs = new List<string>();
        List<string> savedIds = new List<string>();
        List<string> preloadIDs = new List<string>();

        /// <summary>
        /// Card types and users from SetConfiguration. They are used to map customer-table values
        /// to system values, to look up card type names and numbering ranges, and to build the card
        /// type submenu.
        /// </summary>
        List<IDO360_CardType> cardtypes;
        List<IDO360_User> users;

        bool firstLoad = true;

        int currentHeight;

        /// <summary>
        /// While false, SelectionChanged does not request a new preview. Code that changes the
        /// selection of many rows at once sets it false, so the preview is not rebuilt once per
        /// row.
        /// </summary>
        bool updatePicture = true;
        /// <summary>
        /// Parent control that receives button enable states, the print and encoder button states
        /// and the front/back preview images. It must be set before rows are loaded or selected,
        /// because both completion handlers and selection events call into it.
        /// </summary>
        public ucCustomerDataControl MasterControl;

        /// <summary>
        /// Rows of the last page as returned by a loader worker: ID first, then the checkbox value,
        /// then one value per shown element. The completion handlers remove the ID from each row
        /// before adding it to the grid.
        /// </summary>
        List<List<Object>> data = new List<List<Object>>();

        bool initLoad = false;

        /// <summary>
        /// ID whose preview was last requested. UpdatePreviewPicture skips a request for the same
        /// ID. LoadCustomerIDs clears it, so after a reload the first preview is built again even
        /// for the same record.
        /// </summary>
        public string currentySelected = "";

        UserCustomSettings customSettings;

        private IContainer components;
        private Panel pnOutline;
        private Panel pnPages;
        private ucPageInfo ucPageInfo;
        private DataGridView dgvCustomerData;
        private ContextMenuStrip contextCustomerData;
        private ToolStripMenuItem editData;
        private ToolStripMenuItem deleteData;
        private ToolStripMenuItem protocolMenu;
        private ToolStripMenuItem printData;
        private ToolStripMenuItem changeCardtype;
        private Label lbSelectedCount;
        private Label lbSelectedText;
        private ToolStripMenuItem selectAllMenu;
        private Panel panel1;
        private Panel panel2;
        private ToolStripMenuItem printReport;
        private ToolStripMenuItem bilderExportierenToolStripMenuItem;
        private CheckBox checkBox1;
        private Panel panel3;
        private Panel panel4;
        private Button btnChangeOrder;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private ToolStripMenuItem menuExport;
        private ToolTip toolTip1;
        private ToolStripMenuItem menuMultiPrint;

        public ucCustomerData()
        {
            // Creates the designer controls before the grid flag below is set on the grid they
            // create.
            InitializeComponent();

            // DoubleBuffered is a non-public property of DataGridView, so it is set through
            // reflection. With it the grid draws off-screen first, which reduces flicker when a
            // whole page of rows with images is replaced.
            typeof(DataGridView).InvokeMember(
            "DoubleBuffered",
               System.Reflection.BindingFlags.Instance |
                 System.Reflection.BindingFlags.NonPublic |
                 System.Reflection.BindingFlags.SetProperty, null,
               dgvCustomerData, new object[] { true });
        }

        public void UpdateUserRights()
        {
            // Each menu item follows one flag of the current user's role. Delete also needs a
            // writable customer table. This method expects a logged-in user; GetCurrentUser is
            // dereferenced without a null check.
            menuExport.Visible = frmMainApp.GetCurrentUser().userRole.fileExport;
            editData.Visible = frmMainApp.GetCurrentUser().userRole.editData;
            deleteData.Visible = !frmMainApp.GetSysConfig().customerTableReadOnly && frmMainApp.GetCurrentUser().userRole.editData;
            changeCardtype.Visible = frmMainApp.GetCurrentUser().userRole.editData;

            // A customer database reached as a web service never offers delete, whatever the role
            // says.
            if (ConfigWrapper.GetConfigData(false).customerDBConfig.dbType == DB_TYPE.WEBSERVICE)
            {
                deleteData.Visible = false;
            }
        }

        public void UpdateLicense(bool licenced)
        {
            // Starts from the license alone, then narrows by role below when a user is logged in.
            // With no user, print and multi-print follow the license only and image export stays
            // disabled.
            printData.Visible = licenced;
            menuMultiPrint.Visible = licenced;
            bilderExportierenToolStripMenuItem.Enabled = false;
            // Report printing depends only on its own license option, not on the general license
            // flag passed in.
            printReport.Visible = LicenseWrapper.PrintReportActive();
            if (licenced && frmMainApp.GetCurrentUser() != null)
            {
                if (frmMainApp.GetCurrentUser().userRole.fileExport)
                {
                    bilderExportierenToolStripMenuItem.Enabled = true;
                }
                else
                {
                    bilderExportierenToolStripMenuItem.Enabled = false;
                }
                
                printData.Visible = frmMainApp.GetCurrentUser().userRole.print;
                menuMultiPrint.Visible = frmMainApp.GetCurrentUser().userRole.multiprint;
            }
            // Delete is hidden for a web-service customer database and when isDexicon is set.
            // These checks run last, so they override anything set above.
            if (ConfigWrapper.GetConfigData(false).customerDBConfig.dbType == DB_TYPE.WEBSERVICE)
            {
                deleteData.Visible = false;
            }
            if (frmMainApp.GetSysConfig().extraTableConfig.isDexicon)
            {
                deleteData.Visible = false;
            }
        }

        public void SaveColumnDisplayOrder()
        {
            // With no logged-in user there is no user ID to store the order under, so nothing is
            // saved.
            if (frmMainApp.GetCurrentUser() == null)
            {
                return;
            }
            int UID = frmMainApp.GetCurrentUser().userId;
            UserCustomSettings settings = new UserCustomSettings();
            settings.userId = UID;
            // Only columns with header text are stored. The checkbox column at index 0 has none,
            // so it is left out. Column names are customer column names or system field enum
            // names, as set in InitDGView.
            foreach (DataGridViewColumn col in this.dgvCustomerData.Columns)
            {
                if (!string.IsNullOrEmpty(col.HeaderText))
                {
                    ColumnOrder order = new ColumnOrder();
                    order.columnName = col.Name;
                    order.displayedIndex = col.DisplayIndex;
                    settings.savedOrder.Add(order);
                }
            }
            // Sorting by DisplayIndex stores the columns in the order the user sees them after
            // dragging. For example, columns dragged to display indexes 3, 1, 2 are stored as 1,
            // 2, 3.
            if (settings.savedOrder.Count > 1)
            {
                settings.savedOrder = settings.savedOrder.OrderBy(x => x.displayedIndex).ToList();
            }
            // The save runs on a worker so the UI does not wait for the system database. Nothing
            // reports success or failure back to this control.
            BackgroundWorker saveUserSettingsWorker = new BackgroundWorker();
            saveUserSettingsWorker.DoWork += SaveUserSettingsWorker_DoWork;
            saveUserSettingsWorker.RunWorkerAsync(settings);
        }

        private void SaveUserSettingsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Any failure while saving ends the worker without a message; the user's column
                // order is simply not stored.
                DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
                UserCustomSettings settings = (UserCustomSettings)e.Argument;
                db.SaveUserColumnOrder(settings);
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Load the configuration of default shown columns from configuration
        /// </summary>
        /// 
        public void LoadConfiguration(frmMainApp app, List<DbFilterElement> filterList)
        {
            // Must run before SetConfiguration and any loader, because config and sysConfig are
            // read by every database call. Resetting sort state, page range and all three
            // selection lists here means a reconfigured view starts with no selection, no sort and
            // an empty page range.
            mainApp = app;
            config = ConfigWrapper.GetConfigData(false);
            sysConfig = frmMainApp.GetSysConfig();
            currentOrder = SortOrder.None;
            currentColIndex = 1;
            currentHeight = this.Height;

            // Menu and checkbox texts come from the locale table each time the configuration
            // loads, so a language change takes effect on the next load.
            printData.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Print);
            menuMultiPrint.Text = LocaleWrapper.GetMsg(localeComponent.Multiprint);
            editData.Text = LocaleWrapper.GetMsg(localeComponent.Context_Edit);
            protocolMenu.Text = LocaleWrapper.GetMsg(localeComponent.Txt_History);
            deleteData.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Delete);
            changeCardtype.Text = LocaleWrapper.GetMsg(localeComponent.Txt_ChangeCardtype);
            selectAllMenu.Text = LocaleWrapper.GetMsg(localeComponent.Txt_SelectAll);
            printReport.Text = LocaleWrapper.GetMsg(localeComponent.Txt_PrintReport);
            bilderExportierenToolStripMenuItem.Text = LocaleWrapper.GetMsg(localeComponent.Picture) + " Export";
            checkBox1.Text = LocaleWrapper.GetMsg(localeComponent.Txt_SelectAll);

            toolTip1.SetToolTip(btnChangeOrder, LocaleWrapper.GetMsg(localeComponent.arrangeVisibleFields));

            this.initLoad = true;
            // Stores the caller's list, not a copy. The filter workers later add to this same
            // list, so the caller sees those additions.
            this.filterList = filterList;

            preloadIDs.Clear();
            savedIds.Clear();
            selectedIDs.Clear();

            from = 0;
            to = 0;
        }

        private bool HasElements()
        {
            // Used as a guard by the loaders and InitDGView. With no shown elements there is
            // nothing to fetch or display.
            return currentShownElements.Count > 0;
        }

        public void SetConfiguration(List<IDO360_CardType> cards, List<IDO360_User> users, List<object> shownElements, DbSearchRequest search, UserCustomSettings userSettings)
        {
            // Supplies the lookups used later by workers and menu handlers. The card type list
            // also drives the submenu built below.
            this.cardtypes = cards;
            this.users = users;
            this.currentShownElements = shownElements;
            this.search = search;
            this.customSettings = userSettings;

            // The submenu is rebuilt on every call so it matches the current card type list.
            // Item_Click reads each item's Tag as the target card type ID.
            changeCardtype.DropDownItems.Clear();

            ToolStripMenuItem noCardtype = new ToolStripMenuItem(Properties.Settings.Default.ApplicationLanguage.Equals("DE") ? "--Kein Ausweistyp--" : "--No Cardtype--");
            // Tag 0 is the value meaning no card type: CardIdInRange treats 0 with the global
            // numbering rule, and ChangeCard_DoWork passes it to SetCardtype like any other ID.
            noCardtype.Tag = 0;
            noCardtype.Click += new EventHandler(Item_Click);
            changeCardtype.DropDownItems.Add(noCardtype);

            foreach (IDO360_CardType card in cardtypes)
            {
                ToolStripMenuItem newItem = new ToolStripMenuItem(card.name);
                newItem.Tag = card.cardTypeId;
                newItem.Click += new EventHandler(Item_Click);
                changeCardtype.DropDownItems.Add(newItem);
            }
            // The handler is detached while unchecking, so resetting the checkbox does not run the
            // deselect-all path with its preview reset. It is attached again right after.
            checkBox1.CheckedChanged -= HeaderCheckBox_Click;
            checkBox1.Checked = false;
            checkBox1.CheckedChanged += HeaderCheckBox_Click;
            // Columns are rebuilt for the new shown elements before any rows are loaded into them.
            InitDGView();
        }


        /// <summary>
        /// Method to select the Wallet
        /// </summary>
        /// 
        public void SendWallet()
        {
            // Only records whose card type resolves, or that are covered by an enabled default
            // card type, are sent; see GetSelectedIdsWithLayout. With none, nothing happens and no
            // message is shown.
            List<string> ids = GetSelectedIdsWithLayout();

            if (ids.Count == 0)
            {
                return;
            }

            // Credits are checked before asking the user: each record costs 50, and the balance is
            // shown divided by 100. For example, 3 records cost 150; a balance of 120 is shown as
            // 1.2 and the request stops.
            int remainingCredits = LicenseWrapper.GetRemainingCredits(DRAROTIA_Option.ONL_WALLET);
            int price = ids.Count * 50;
            float result = (float)remainingCredits;
            result /= 100;
            string priceBalance = result.ToString();
            if (remainingCredits < price)
            {
                MessageBox.Show($"{LocaleWrapper.GetMsg(localeComponent.Txt_Requested)}: {ids.Count}\r\n" + LocaleWrapper.GetMsg(localeComponent.Txt_Available) + " Credits: " + priceBalance + "!");
                return;
            }

            // When some selected records have no usable card type, the confirmation states how
            // many are skipped. For example, 5 selected and 3 eligible shows 3 to send and 2
            // ignored. Both branches start the same worker with the eligible IDs.
            List<string> selection = GetSelectedUserIDs();
            if (ids.Count != selection.Count)
            {
                int diff = selection.Count - ids.Count;
                DialogResult confirm = MessageBox.Show($"{ids.Count} {LocaleWrapper.GetMsg(localeComponent.Txt_SendWallet)}\r\n" + $"{LocaleWrapper.GetMsg(localeComponent.Txt_Ignored)}: {diff}", "Wallet", MessageBoxButtons.OKCancel);
                if (confirm == DialogResult.OK)
                {
                    BackgroundWorker walletWorker = new BackgroundWorker();
                    walletWorker.DoWork += WalletWorker_DoWork;
                    walletWorker.RunWorkerCompleted += WalletWorker_RunWorkerCompleted;
                    walletWorker.RunWorkerAsync(ids);
                }
            }
            else
            {
                DialogResult confirm = MessageBox.Show($"{ids.Count} {LocaleWrapper.GetMsg(localeComponent.Txt_SendWallet)}?", "Wallet", MessageBoxButtons.OKCancel);
                if (confirm == DialogResult.OK)
                {
                    BackgroundWorker walletWorker = new BackgroundWorker();
                    walletWorker.DoWork += WalletWorker_DoWork;
                    walletWorker.RunWorkerCompleted += WalletWorker_RunWorkerCompleted;
                    walletWorker.RunWorkerAsync(ids);
                }
            }
        }

        private void WalletWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result is the number of records the system database accepted. A count of 0,
            // including a worker that failed early, is reported as failure.
            int count = (int)e.Result;
            if (count > 0)
            {
                MessageBox.Show($"{count} " + LocaleWrapper.GetMsg(localeComponent.Txt_SendWallet) + " OK");
            }
            else
            {
                MessageBox.Show("Wallet FAIL!");
            }
            // With an SQLite system database the host form is told to process wallet requests;
            // this only happens when at least one request was stored.
            if (config.systemDBConfig.dbType == DB_TYPE.SQLITE && count > 0)
            {
                mainApp.RunWalletRequest();
            }
        }

        private void WalletWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Uses one connection for all IDs. Each accepted request also gets a protocol entry,
            // which needs the record's system data and card type.
            List<string> customerIds = (List<string>)e.Argument;
            int counter = 0;
            DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);

            try
            {
                db.Connect();
                foreach (string id in customerIds)
                {
                    // sendWallet returns false for a record it did not accept. Such records are
                    // not counted and get no protocol entry.
                    if (db.sendWallet(id, RequestType.WALLET))
                    {
                        CCustomerData ccd = db.InitCustomerDataObject(sysConfig);
                        ccd.primaryKeyValue = id;
                        db.GetSystemEntryData(ref ccd);
                        ProtocolWrapper.CreateProtocolEntry(UserAction.WALLET_SENDORUPDATE, ProtocolDesc.Online_Wallet_Service, "", 1, ccd.cardtype, ccd);
                        counter++;
                    }
                }
            }
            catch (Exception)
            {
            }
            db.Disconnect();
            e.Result = counter;
        }

        private int GetRemoveBackgroundCount(List<string> customerIDs)
        {
            // Counts selected records whose card type has background removal enabled in its cloud
            // service options. RequestExtImg uses this to add the extra price. Any failure returns
            // the count reached so far, which is 0 if the failure came before the final tally.
            int count = 0;
            DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);
            DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
            try
            {
                if (customerIDs.Count > 0)
                {
                    List<int> cardtypesFound = new List<int>();

                    db.Connect();

                    // UseCustomerCardtypeValue decides whether the card type is held in a customer
                    // table column and returns that column's name through the ref parameter. If
                    // reading the configuration fails, the system database path is used.
                    bool useCustomerValue = false;
                    string columnname = "";
                    try
                    {
                        List<ColumnConfiguration> list = db.GetColumnConfigurations();
                        List<SystemField> list2 = db.GetSystemFields();
                        DatabaseWrapper.MatchSystemColConfigNeutral(list, ref list2);
                        if (DatabaseWrapper.UseCustomerCardtypeValue(list2, ref columnname))
                        {
                            useCustomerValue = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    if (!useCustomerValue)
                    {
                        foreach (string id in customerIDs)
                        {
                            try
                            {
                                // System path: a card type of 0 means the record has none. It then
                                // counts as the default card type only when a default is enabled
                                // and set above 0; otherwise the record is skipped.
                                int cardType = db.GetCustomerCardtype(id);
                                if (cardType == 0)
                                {
                                    if (sysConfig.useDefaultCardtype && sysConfig.defaultCardtypeId > 0)
                                    {
                                        cardType = sysConfig.defaultCardtypeId;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                cardtypesFound.Add(cardType);
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                    else
                    {
                        customerDB.Connect();
                        foreach (string id in customerIDs)
                        {
                            try
                            {
                                // Customer-column path: the stored text is matched to a card type
                                // by GetCardtypeFromString. An empty value or no match falls back
                                // to the default card type when one is enabled.
                                string type = customerDB.GetCustomerCardtypeFromTable(id, columnname);
                                if (string.IsNullOrEmpty(type))
                                {
                                    if (sysConfig.useDefaultCardtype && sysConfig.defaultCardtypeId > 0)
                                    {
                                        cardtypesFound.Add(sysConfig.defaultCardtypeId);
                                    }
                                    continue;
                                }
                                int id2 = DatabaseWrapper.GetCardtypeFromString(this.cardtypes, type);
                                if (id2 != 0)
                                {
                                    cardtypesFound.Add(id2);
                                }
                                else
                                {
                                    if (sysConfig.useDefaultCardtype && sysConfig.defaultCardtypeId > 0)
                                    {
                                        cardtypesFound.Add(sysConfig.defaultCardtypeId);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // The first failure in this path disconnects and stops reading.
                                // Card types collected so far are still checked below.
                                customerDB.Disconnect();
                                break;
                            }
                        }
                        customerDB.Disconnect();
                    }

                    if (cardtypesFound.Count > 0)
                    {
                        // Each distinct card type is fetched once. For example, records of types
                        // [2, 2, 5] fetch types 2 and 5 only.
                        List<int> checkList = cardtypesFound.Distinct().ToList();
                        List<int> checkedList = new List<int>();
                        try
                        {
                            foreach (int id in checkList)
                            {
                                // If any lookup throws, the types already confirmed stay in
                                // checkedList and the rest count as not removing backgrounds.
                                IDO360_CardType ct = db.GetCardtype(id, false, 0, false, false);
                                if (ct.cloudServiceOption.removeImageBackground)
                                {
                                    checkedList.Add(id);
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                        // Counts records, not card types. With types [2, 2, 5] and only type 2
                        // removing backgrounds, the count is 2.
                        foreach (int cardtype in cardtypesFound)
                        {
                            foreach (int checkId in checkedList)
                            {
                                if (cardtype == checkId)
                                {
                                    count++;
                                    break;
                                }
                            }
                        }
                        db.Disconnect();
                    }
                    else
                    {
                        db.Disconnect();
                    }

                }
            }
            catch (Exception)
            {
            }

            return count;
        }

        /// <summary>
        /// Method to select the online picture finalizing
        /// </summary>
        /// 
        public void RequestExtImg()
        {
            // Like SendWallet, only records with a resolvable or default card type are requested.
            List<string> currentSelectedIDs = GetSelectedIdsWithLayout();

            if (currentSelectedIDs.Count == 0)
            {
                return;
            }

            // Records whose card type removes backgrounds cost an extra 100 credits each.
            int extraCoding = GetRemoveBackgroundCount(currentSelectedIDs);

            int remainingCredits = LicenseWrapper.GetRemainingCredits(DRAROTIA_Option.ONL_WALLET);
            // Each record costs 100 credits, plus 100 for each background removal. For example, 4
            // records with 1 removal cost 400 + 100 = 500; a balance of 450 is shown as 4.5 and
            // the request stops.
            int price = currentSelectedIDs.Count * 100;
            int extraPrice = extraCoding * 100;
            price += extraPrice;
            float result = (float)remainingCredits;
            result /= 100;
            string priceBalance = result.ToString();
            if (remainingCredits < price)
            {
                MessageBox.Show($"{LocaleWrapper.GetMsg(localeComponent.Txt_Requested)}: {currentSelectedIDs.Count} ({extraCoding} x2 Credits)\r\n" + $"{LocaleWrapper.GetMsg(localeComponent.Txt_Available)} Credits: " + priceBalance + "!");
                return;
            }
            List<string> selection = GetSelectedUserIDs();
            // The progress dialog is sized to the eligible count before the user confirms. If the
            // user cancels, it is never shown.
            generalProgress = new frmGeneralProgress(currentSelectedIDs.Count, 0);
            if (currentSelectedIDs.Count != selection.Count)
            {
                int diff = selection.Count - currentSelectedIDs.Count;
                DialogResult confirm = MessageBox.Show($"{currentSelectedIDs.Count} {LocaleWrapper.GetMsg(localeComponent.Txt_RequestExtImg)}\r\n" + $"{LocaleWrapper.GetMsg(localeComponent.Txt_Ignored)}: {diff}", LocaleWrapper.GetMsg(localeComponent.OnlinePictureRequest), MessageBoxButtons.OKCancel);
                if (confirm == DialogResult.OK)
                {
                    // Reporting progress must be switched on before ReportProgress is called in
                    // DoWork. The modal ShowDialog below blocks this handler until the completion
                    // handler closes the dialog.
                    sendCloudReq = new BackgroundWorker();
                    sendCloudReq.WorkerReportsProgress = true;
                    sendCloudReq.ProgressChanged += SendCloudReq_ProgressChanged;
                    sendCloudReq.DoWork += SendCloudReq_DoWork;
                    sendCloudReq.RunWorkerCompleted += SendCloudReq_RunWorkerCompleted;
                    sendCloudReq.RunWorkerAsync(currentSelectedIDs);
                    generalProgress.ShowDialog();
                }
            }
            else
            {
                DialogResult confirm = MessageBox.Show($"{currentSelectedIDs.Count} {LocaleWrapper.GetMsg(localeComponent.Txt_RequestExtImg)}?", LocaleWrapper.GetMsg(localeComponent.OnlinePictureRequest), MessageBoxButtons.OKCancel);
                if (confirm == DialogResult.OK)
                {
                    sendCloudReq = new BackgroundWorker();
                    sendCloudReq.WorkerReportsProgress = true;
                    sendCloudReq.ProgressChanged += SendCloudReq_ProgressChanged;
                    sendCloudReq.DoWork += SendCloudReq_DoWork;
                    sendCloudReq.RunWorkerCompleted += SendCloudReq_RunWorkerCompleted;
                    sendCloudReq.RunWorkerAsync(currentSelectedIDs);
                    generalProgress.ShowDialog();
                }
            }
        }

        private void SendCloudReq_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Shared progress handler for the delete, card type change, online picture and image
            // export workers. Each call to ReportProgress advances the dialog by one step.
            generalProgress.PerformStep();
        }

        private List<string> GetSelectedIdsWithLayout()
        {
            // Returns the selected IDs whose card type is known, either from the system record or
            // through the customer column that sys_cardTypeId is mapped to. A record without a
            // card type is kept only when a default card type is enabled. With a default enabled,
            // every selected ID is returned.
            List<string> currentSelectedIDs = new List<string>();
            List<string> selection = GetSelectedUserIDs();
            DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
            DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);

            List<ColumnConfiguration> colConfigs = db.GetColumnConfigurations();
            db.Connect();
            foreach (string id in selection)
            {
                CCustomerData customerData = db.InitCustomerDataObject(sysConfig);
                customerData.primaryKeyValue = id;
                db.GetSystemEntryData(ref customerData);
                // Column configurations must be applied to the system data before the loop below
                // can read mapToColumn on the card type field.
                DatabaseWrapper.MatchSystemColumnConfigs(colConfigs, ref customerData.systemDataList);
                string column = "";
                // An empty mapToColumn means the card type lives in the system database, so the
                // customer table is not read for this record.
                foreach (SystemDBData data in customerData.systemDataList)
                {
                    if (data.column.systemField == ESystemField.sys_cardTypeId)
                    {
                        if (string.IsNullOrEmpty(data.column.configuration.mapToColumn))
                        {
                            break;
                        }
                        else
                        {
                            column = data.column.configuration.mapToColumn;
                            break;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(column))
                {
                    // The customer column list is read again for every record that has a mapped
                    // column. Only the mapped column is added to the record, so
                    // GetCustomerEntryData fetches just that value before
                    // MapCustomerValuesToSystem turns it into a card type.
                    List<CustomerField> customerColumns = customerDB.GetCustomerColumns(sysConfig.customerTable, false, "");
                    foreach (CustomerField customerField in customerColumns)
                    {
                        if (customerField != null)
                        {
                            if (customerField.name.Equals(column))
                            {
                                CustomerDBData newData = new CustomerDBData();
                                newData.column = customerField;
                                customerData.customerDataList.Add(newData);
                                customerDB.GetCustomerEntryData(ref customerData);
                                DatabaseWrapper.MapCustomerValuesToSystem(ref customerData, cardtypes, users);
                            }
                        }
                    }
                }

                // cardtype 0 means it could not be resolved from either database.
                if (customerData.cardtype != 0)
                {
                    currentSelectedIDs.Add(id);
                }
                else
                {
                    if (sysConfig.useDefaultCardtype && sysConfig.defaultCardtypeId > 0)
                    {
                        currentSelectedIDs.Add(id);
                    }
                }
            }
            db.Disconnect();
            return currentSelectedIDs;
        }

        private void SendCloudReq_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The dialog is closed first, so the result message is not hidden behind the modal
            // progress window.
            generalProgress.Close();

            if (e.Error != null)
            {
                // BeginInvoke posts the message box to run after this handler returns, so the
                // dialog's closing finishes before the message blocks.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_Database) + ": " + e.Error.Message);
                });
                return;
            }
            // The worker's result is a two-item list: [0] the number of accepted requests, [1] a
            // reason or note text (empty when everything was accepted).
            List<object> resultList = (List<object>)e.Result;
            string resultString = resultList[0].ToString();
            string resultMessage = resultList[1].ToString();
            this.BeginInvoke((MethodInvoker)delegate
            {
                MessageBox.Show(resultString + " " + LocaleWrapper.GetMsg(localeComponent.Txt_Requested)+ "\r\n" + resultMessage);
            });
            // With an SQLite system database the host form processes the requests; this only
            // happens when the count is not "0".
            if (config.systemDBConfig.dbType == DB_TYPE.SQLITE && !resultString.Equals("0"))
            {
                mainApp.RunOnlineServiceRequest();
            }
        }

        private void SendCloudReq_DoWork(object sender, DoWorkEventArgs e)
        {
            List<string> customerIDs = (List<string>)e.Argument;
            string resultString = "";

            // Stays null if the connector cannot be built or the read fails; that case ends the
            // worker with "Configuration not found".
            OnlinePictureConfiguration pictureConfig = null;

            try
            {
                DatabaseConnector connector;
                // DatabaseConnector takes a numeric type: 1 for an SQLite system database, given
                // server, database name and schema only; 0 otherwise, with port, user, the
                // decrypted password and the encryption and Windows authentication flags turned
                // into booleans.
                if (config.systemDBConfig.dbType == DB_TYPE.SQLITE)
                {
                    connector = new DatabaseConnector(1, config.systemDBConfig.server, "", config.systemDBConfig.dbName, config.systemDBConfig.schema, "", "");
                }
                else
                {
                    connector = new DatabaseConnector(0, config.systemDBConfig.server, config.systemDBConfig.port, config.systemDBConfig.dbName, config.systemDBConfig.schema, config.systemDBConfig.user, EncryptWrapper.Decrypt(config.systemDBConfig.password), config.systemDBConfig.useEncrypt != 0, config.systemDBConfig.useWinAuth != 0);
                }
                pictureConfig = connector.GetOnlinePictureConfiguration();
            }
            catch (Exception)
            {
            }
            // The request is refused as a whole with count 0 when the feature is off or no mail
            // column is configured, because every request needs a mail address.
            if (pictureConfig != null)
            {
                if (!pictureConfig.useFeature)
                {
                    e.Result = new List<object>() { 0, "Feature not active" };
                    return;
                }
                if (string.IsNullOrEmpty(pictureConfig.mailColumn))
                {
                    e.Result = new List<object>() { 0, "No mail field in configuration" };
                    return;
                }
            }
            else
            {
                e.Result = new List<object>() { 0, "Configuration not found" };
                return;
            }

            int counter = 0;
            int emailCue = 0;
            DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
            DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);
            db.Connect();
            customerDB.Connect();
            List<CustomerField> customerFields = customerDB.GetCustomerColumns(sysConfig.customerTable, false, "");
            List<SystemField> systemFields = db.GetSystemFields();
            // Column configurations are matched into both field lists once, before the loop, so
            // every record is built with the same configured columns.
            DatabaseWrapper.MatchColumnConfigs(db.GetColumnConfigurations(), ref customerFields, ref systemFields);
            foreach (string id in customerIDs)
            {
                // Progress is reported before each record, including skipped ones, so the dialog
                // takes exactly one step per ID.
                sendCloudReq.ReportProgress(0);
                string mailField = pictureConfig.mailColumn;
                CCustomerData currentData = db.InitCustomerDataObject(sysConfig, systemFields);
                currentData.primaryKeyValue = id;
                foreach (CustomerField customerField in customerFields)
                {
                    currentData.customerDataList.Add(new CustomerDBData() { column = customerField });
                }
                customerDB.GetCustomerEntryData(ref currentData);
                db.GetSystemEntryData(ref currentData);
                DatabaseWrapper.MapCustomerValuesToSystem(ref currentData, cardtypes, users);
                bool mailFound = false;
                // A configured mail column containing "sys_" names a system field and is compared
                // with the field's enum name. Any other name is compared with customer column
                // names.
                if (mailField.Contains("sys_"))
                {
                    foreach (SystemDBData data in currentData.systemDataList)
                    {
                        if (data.column.systemField.ToString().Equals(mailField))
                        {
                            if (data.value != null)
                            {
                                string mail = data.value.ToString();
                                if (!string.IsNullOrEmpty(mail))
                                {
                                    // A value counts as a mail address only if it is non-empty and
                                    // contains "@". For example, "none" fails and "a@b" passes.
                                    if (mail.Contains("@"))
                                    {
                                        mailFound = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    foreach (CustomerDBData custData in currentData.customerDataList)
                    {
                        if (custData.column.name.Equals(mailField))
                        {
                            if (custData.value != null)
                            {
                                string mail = custData.value.ToString();
                                if (!string.IsNullOrEmpty(mail))
                                {
                                    if (mail.Contains("@"))
                                    {
                                        mailFound = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // Records without a usable address are counted, not requested. The count ends up
                // in the result text as "Mail field invalid: N".
                if (!mailFound)
                {
                    emailCue++;
                }
                else
                {
                    // A protocol entry is written only when RequestImgOnline accepts the record,
                    // and only those records are counted.
                    if (db.RequestImgOnline(id))
                    {
                        ProtocolWrapper.CreateProtocolEntry(UserAction.ONLINE_PICTURE, ProtocolDesc.Online_Picture_Service, "", 1, currentData.cardtype, currentData);
                        counter++;
                    }
                }
            }
            db.Disconnect();
            customerDB.Disconnect();
            if (emailCue > 0)
            {
                resultString = $"Mail field invalid: {emailCue}";
            }
            e.Result = new List<object>() { counter, resultString };
        }

        public void ReloadIDs()
        {
            // Reloads the current page range without running the filter again, so customerIDs
            // stays as it is.
            PAGE_CHANGED(from, to);
        }

        private void backgroundPager_DoWork(object sender, DoWorkEventArgs e)
        {
            // Loads the rows of the current page only; customerIDs must already be filled. Result
            // rows are: [0] ID string, [1] false for the checkbox, then one value per shown
            // element.
            if (!HasElements())
            {
                e.Result = new List<List<object>>();
                return;
            }
            List<string> requestedId = new List<string>();

            DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
            DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);

            try
            {
                // Each index is guarded on its own, so a to beyond the end of customerIDs just
                // gives a shorter page. For example, from 10, to 20 with 14 IDs requests indexes
                // 10 to 13.
                for (int i = from; i < to; i++)
                {
                    try
                    {
                        requestedId.Add(customerIDs[i]);
                    }
                    catch (Exception)
                    { }
                }
            }
            catch (Exception)
            {
            }

            // Shown elements are split by type, because each database only returns its own
            // columns. The order of each list sets the value positions in the rows returned by
            // that database.
            List<CustomerField> customerColumns = new List<CustomerField>();
            List<object> customerColumnObjects = currentShownElements.Where(x => x is CustomerField).ToList();
            foreach (var col in customerColumnObjects)
            {
                customerColumns.Add(col as CustomerField);
            }

            List<SystemField> systemColumns = new List<SystemField>();
            List<object> systemColumnObjects = currentShownElements.Where(x => x is SystemField).ToList();
            foreach (var col in systemColumnObjects)
            {
                systemColumns.Add(col as SystemField);
            }

            customerDB.Connect();
            systemDB.Connect();
            // Both result lists hold one row per record: [0] primary key, then column i at index i
            // + 1 of the matching column list. Connections are closed before the rows are
            // assembled.
            List<List<object>> systemEntries = systemDB.GetSystemEntryList(requestedId, systemColumns, cardtypes, users);
            List<List<object>> customerEntries = customerDB.GetCustomerEntryList(requestedId, customerColumns);
            customerDB.Disconnect();
            systemDB.Disconnect();

            List<List<object>> newDataList = new List<List<object>>();
            // Rows are driven by the customer database. A requested ID that the customer table
            // does not return gets no grid row.
            foreach (List<object> customerData in customerEntries)
            {
                List<object> newData = new List<object>();
                try
                {
                    newData.Add(Convert.ToString(customerData[0])); //ID
                }
                catch (Exception)
                {
                    continue;
                }
                newData.Add(false); //selected
                string primary = "";
                try
                {
                    primary = Convert.ToString(customerData[0]);
                }
                catch (Exception)
                {
                    continue;
                }
                // Walks the shown elements in display order. Each element's value is found either
                // in the customer row by column name or in the system row by enum name.
                foreach (object item in currentShownElements)
                {
                    string name = "";
                    if (item is CustomerField)
                        name = (item as CustomerField).name;
                    if (item is SystemField)
                        name = (item as SystemField).systemField.ToString();

                    for (int i = 0; i < customerColumns.Count; i++)
                    {
                        if (customerColumns[i].name.Equals(name))
                        {
                            // Image columns become 35x35 oval thumbnails. Missing bytes or bytes
                            // that cannot be decoded give the placeholder portrait, so the cell
                            // never stays empty.
                            if (customerColumns[i].type == DB_DataType.IMAGE)
                            {
                                if (customerData[i + 1] != null)
                                {
                                    try
                                    {
                                        byte[] imageBytes = (byte[])customerData[i + 1];
                                        Image image = null;
                                        using (MemoryStream ms = new MemoryStream(imageBytes))
                                        {
                                            image = Image.FromStream(ms);
                                        }
                                        Bitmap img = new Bitmap(OvalImage(image), new Size(35, 35));
                                        newData.Add(img);
                                        break;
                                    }
                                    catch (Exception)
                                    {
                                        Bitmap img = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                        newData.Add(img);
                                        break;
                                    }
                                }
                                else
                                {
                                    Bitmap img = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                    newData.Add(img);
                                    break;
                                }
                            }
                            else
                            {
                                newData.Add(customerData[i + 1]);
                            }
                            break;
                        }
                    }

                    // The system row is matched by primary key, because both lists come back in
                    // their own order.
                    bool found = false;
                    foreach (List<object> sysData in systemEntries)
                    {
                        if (sysData[0].Equals(primary))
                        {
                            found = true;
                            for (int i = 0; i < systemColumns.Count; i++)
                            {
                                if (systemColumns[i].systemField.ToString().Equals(name))
                                {
                                    if (systemColumns[i].systemField == ESystemField.sys_pictureData)
                                    {
                                        if (sysData[i + 1] != null)
                                        {
                                            try
                                            {
                                                byte[] imageBytes = (byte[])sysData[i + 1];
                                                Image image = null;
                                                using (MemoryStream ms = new MemoryStream(imageBytes))
                                                {
                                                    image = Image.FromStream(ms);
                                                }
                                                Bitmap img = new Bitmap(OvalImage(image), new Size(35, 35));
                                                newData.Add(img);
                                                break;
                                            }
                                            catch (Exception)
                                            {
                                                Bitmap img = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                                newData.Add(img);
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            Bitmap img = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                            newData.Add(img);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        newData.Add(sysData[i + 1]);
                                    }
                                    break;
                                }
                            }
                        }
                    }

                    // A record with no system row still gets one cell per system column: the
                    // placeholder for the picture field and null for the rest.
                    if (!found)
                    {
                        for (int i = 0; i < systemColumns.Count; i++)
                        {
                            if (systemColumns[i].systemField.ToString().Equals(name))
                            {
                                if (systemColumns[i].systemField == ESystemField.sys_pictureData)
                                {
                                    Bitmap img = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                    newData.Add(img);
                                    break;
                                }
                                else
                                {
                                    newData.Add(null);
                                }
                                break;
                            }
                        }
                    }
                }
                newDataList.Add(newData);
            }
            e.Result = newDataList;
        }

        private void backgroundPager_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread. Replaces the grid rows with the page built by
            // backgroundPager_DoWork.
            data = ((List<List<object>>)e.Result);
            try
            {
                // SelectionChanged is detached while rows are rebuilt and selected in code, so it
                // does not rebuild the lists or request previews per row. It is attached again at
                // the end of the try block.
                dgvCustomerData.SelectionChanged -= dgvCustomerData_SelectionChanged;
                // Reading the outgoing page's selection before Rows.Clear keeps those IDs in the
                // lists; otherwise the selection made on the previous page would be lost.
                UpdateSelectedIdsList();
                UpdateCheckedIDs();
                dgvCustomerData.SuspendLayout();
                dgvCustomerData.Rows.Clear();
                foreach (List<object> row in data)
                {
                    string primary = Convert.ToString(row[0]);
                    // The ID is removed from the row and stored in the row Tag. The remaining
                    // values match the checkbox column plus the shown columns.
                    row.RemoveAt(0);
                    dgvCustomerData.Rows.Add(row.ToArray());

                    dgvCustomerData.Rows[dgvCustomerData.Rows.Count - 1].Tag = primary;
                }

                foreach (DataGridViewRow row in dgvCustomerData.Rows)
                {
                    row.Selected = false;
                }

                // Selection is restored from savedIds for rows on this page. The first match is
                // previewed. If no saved ID is on this page, firstID stays empty and
                // UpdatePreviewPicture returns at once.
                if (savedIds.Count > 0)
                {
                    bool firstFound = false;
                    string firstID = "";
                    foreach (DataGridViewRow row in dgvCustomerData.Rows)
                    {
                        foreach (string id in savedIds)
                        {
                            if (id.Equals(Convert.ToString(row.Tag)))
                            {
                                if (!firstFound)
                                {
                                    firstID = id;
                                    firstFound = true;
                                }
                                row.Selected = true;
                                row.Cells[0].Value = true;
                                break;
                            }
                        }
                    }
                    UpdatePreviewPicture(firstID);
                    this.MasterControl.EnableButtons(true);
                }
                else
                {
                    // With nothing saved, the first row is selected and ticked, the lists are
                    // updated from it and it is previewed, so a loaded page always has a current
                    // record.
                    if (dgvCustomerData.Rows.Count > 0)
                    {
                        dgvCustomerData.Rows[0].Selected = true;
                        dgvCustomerData.Rows[0].Cells[0].Value = true;
                        UpdateSelectedIdsList();
                        UpdateCheckedIDs();
                        UpdatePreviewPicture(this.selectedIDs[0]);
                        Thread.Sleep(500);
                        this.MasterControl.EnableButtons(true);
                    }
                }

                foreach (DataGridViewColumn col in dgvCustomerData.Columns)
                {
                    if (col is DataGridViewCheckBoxColumn || col is DataGridViewImageColumn)
                    {
                        continue;
                    }
                    if (col.AutoSizeMode == DataGridViewAutoSizeColumnMode.DisplayedCells)
                    {
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    }
                }
                // If all columns together are narrower than the grid, the text columns switch to
                // Fill and share the spare width. For example, 900 px of columns in a 1167 px
                // grid. The checkbox and image columns keep their fixed widths.
                int avail = this.dgvCustomerData.Width;
                int used = 0;
                foreach (DataGridViewColumn col in dgvCustomerData.Columns)
                {
                    used += col.Width;
                }
                if (used < dgvCustomerData.Width)
                {
                    foreach (DataGridViewColumn col in dgvCustomerData.Columns)
                    {
                        if (col is DataGridViewCheckBoxColumn || col is DataGridViewImageColumn)
                        {
                            continue;
                        }
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    }
                }
                dgvCustomerData.ResumeLayout(false);
                dgvCustomerData.PerformLayout();
                // The page control is given the total number of filtered IDs so it can compute the
                // page count.
                ucPageInfo.UpdateConfiguration(customerIDs.Count);
                dgvCustomerData.SelectionChanged += dgvCustomerData_SelectionChanged;
                if (mainApp.currentNav == NAVIGATION.CUSTOMER_DATA)
                {
                    mainApp.BringDataToFront();
                }
                // Closes the progress dialog if it is still open. DeleteWorker_RunWorkerCompleted
                // does not close the dialog it showed; it reloads instead.
                if (generalProgress != null)
                {
                    if (generalProgress.Visible)
                    {
                        try
                        {
                            generalProgress.Close();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        public void PAGE_CHANGED()
        {
            // Runs the full filter, search and sort again and loads the current page, through
            // Pager_DoWork. The sort column name is read here on the UI thread; an index that no
            // longer exists leaves it empty.
            string columnName = "";
            try
            {
                columnName = dgvCustomerData.Columns[currentColIndex].Name;
            }
            catch (Exception)
            {
            }
            BackgroundWorker getDataWorker = new BackgroundWorker();
            getDataWorker.DoWork += Pager_DoWork;
            getDataWorker.RunWorkerCompleted += Pager_RunWorkerCompleted;
            getDataWorker.RunWorkerAsync(columnName);
        }

        private void Pager_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Applies the page from Pager_DoWork. It works the same way as
            // backgroundPager_RunWorkerCompleted but does not close the progress dialog. On an
            // exception it returns without the final page-control update.
            data = ((List<List<object>>)e.Result);
            try
            {
                dgvCustomerData.SelectionChanged -= dgvCustomerData_SelectionChanged;
                UpdateSelectedIdsList();
                UpdateCheckedIDs();
                dgvCustomerData.SuspendLayout();
                dgvCustomerData.Rows.Clear();
                foreach (List<object> row in data)
                {
                    string primary = Convert.ToString(row[0]);
                    row.RemoveAt(0);
                    dgvCustomerData.Rows.Add(row.ToArray());

                    dgvCustomerData.Rows[dgvCustomerData.Rows.Count - 1].Tag = primary;
                }

                foreach (DataGridViewRow row in dgvCustomerData.Rows)
                {
                    row.Selected = false;
                }

                if (savedIds.Count > 0)
                {
                    bool firstFound = false;
                    string firstID = "";
                    foreach (DataGridViewRow row in dgvCustomerData.Rows)
                    {
                        foreach (string id in savedIds)
                        {
                            if (id.Equals(Convert.ToString(row.Tag)))
                            {
                                if (!firstFound)
                                {
                                    firstID = id;
                                    firstFound = true;
                                }
                                row.Selected = true;
                                row.Cells[0].Value = true;
                                break;
                            }
                        }
                    }
                    UpdatePreviewPicture(firstID);
                    this.MasterControl.EnableButtons(true);
                }
                else
                {
                    if (dgvCustomerData.Rows.Count > 0)
                    {
                        dgvCustomerData.Rows[0].Selected = true;
                        dgvCustomerData.Rows[0].Cells[0].Value = true;
                        UpdateSelectedIdsList();
                        UpdateCheckedIDs();
                        UpdatePreviewPicture(this.selectedIDs[0]);
                        Thread.Sleep(500);
                        this.MasterControl.EnableButtons(true);
                    }
                }

                foreach (DataGridViewColumn col in dgvCustomerData.Columns)
                {
                    if (col is DataGridViewCheckBoxColumn || col is DataGridViewImageColumn)
                    {
                        continue;
                    }
                    if (col.AutoSizeMode == DataGridViewAutoSizeColumnMode.DisplayedCells)
                    {
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    }
                }
                int avail = this.dgvCustomerData.Width;
                int used = 0;
                foreach (DataGridViewColumn col in dgvCustomerData.Columns)
                {
                    used += col.Width;
                }
                if (used < dgvCustomerData.Width)
                {
                    foreach (DataGridViewColumn col in dgvCustomerData.Columns)
                    {
                        if (col is DataGridViewCheckBoxColumn || col is DataGridViewImageColumn)
                        {
                            continue;
                        }
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    }
                }
                dgvCustomerData.ResumeLayout(false);
                dgvCustomerData.PerformLayout();
                ucPageInfo.UpdateConfiguration(customerIDs.Count);
                dgvCustomerData.SelectionChanged += dgvCustomerData_SelectionChanged;
                if (mainApp.currentNav == NAVIGATION.CUSTOMER_DATA)
                {
                    mainApp.BringDataToFront();
                }
            }
            catch (Exception)
            {
                return;
            }
            ucPageInfo.UpdateConfiguration(customerIDs.Count);
        }


        private void Pager_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!HasElements())
            {
                e.Result = new List<List<object>>();
                return;
            }

            // Combines the work of getCustomerData_DoWork and backgroundPager_DoWork: it
            // recomputes customerIDs and then loads the current page from the new list.
            string columName = e.Argument as string;

            DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
            DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);

            try
            {
                // The direction only matters when currentOrder is not None; the unsorted branch
                // below always passes an empty column and true.
                bool ascending = true;
                switch (currentOrder)
                {
                    case SortOrder.Ascending: ascending = true; break;
                    case SortOrder.Descending: ascending = false; break;
                    default: break;
                }
                bool stop = false;
                // The search term is blanked so the two Filter calls apply the filters alone. It
                // is put back before SearchCustomerData and SearchSystemData narrow that result.
                string tempSearch = search.searchTerm;
                search.searchTerm = "";

                bool usedConversion = false;

                systemDB.Connect();
                customerDB.Connect();

                // Collects the names of layouts the current user's role does not include. Records
                // of those card types are kept out of the result when the card type is held in a
                // customer column.
                List<IDO360_CardType> layouts = systemDB.GetLayouts(true, false, true);
                List<string> wrongCardtypes = new List<string>();

                foreach (IDO360_CardType ct in layouts)
                {
                    bool found = false;
                    foreach (IDO360_CardType rct in frmMainApp.GetCurrentUser().userRole.cardTypesList)
                    {
                        if (rct.cardTypeId == ct.cardTypeId)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        wrongCardtypes.Add(ct.name);
                    }
                }

                try
                {
                    List<CustomerField> customerColumns = customerDB.GetCustomerColumns(frmMainApp.GetSysConfig().customerTable, false, "");
                    List<SystemField> systemFields = systemDB.GetSystemFields();
                    DatabaseWrapper.MatchSystemColConfigNeutral(systemDB.GetColumnConfigurations(), ref systemFields);
                    DbFilterElement fieldConversion = null;
                    // When sys_cardTypeId is mapped to a customer column, card type filters must
                    // run against that column instead of the system database.
                    foreach (SystemField sf in systemFields)
                    {
                        if (sf.systemField == ESystemField.sys_cardTypeId)
                        {
                            if (!string.IsNullOrEmpty(sf.configuration.mapToColumn))
                            {
                                usedConversion = true;
                                foreach (CustomerField cf in customerColumns)
                                {
                                    if (cf.name.Equals(sf.configuration.mapToColumn))
                                    {
                                        if (wrongCardtypes.Count > 0)
                                        {
                                            // Excludes disallowed card types by name. For example,
                                            // names A and B become the value 'A','B' for a NOT_IN
                                            // condition on the mapped column. A new element is
                                            // added on every run.
                                            DbFilterElement customerFilter = new DbFilterElement();
                                            customerFilter.customerColumn = cf;
                                            customerFilter.filterType = DbFilterElementType.OTHER;
                                            customerFilter.condition = DbFilterCondition.NOT_IN;
                                            customerFilter.notNullValue = string.Join(",", wrongCardtypes.Select(w => "'" + w + "'"));
                                            filterList.Add(customerFilter);
                                        }


                                        // A CARDTYPE filter is turned into a filter on the mapped
                                        // customer column. NULL and NOT_NULL carry over, and VALUE
                                        // is matched by the name of the filter's first card type
                                        // ID.
                                        fieldConversion = new DbFilterElement();
                                        fieldConversion.customerColumn = cf;
                                        fieldConversion.filterType = DbFilterElementType.NONE;
                                        foreach (DbFilterElement filter in filterList)
                                        {
                                            if (filter.filterType == DbFilterElementType.CARDTYPE)
                                            {
                                                fieldConversion.filterType = DbFilterElementType.OTHER;
                                                switch (filter.condition)
                                                {
                                                    case DbFilterCondition.NULL:
                                                        fieldConversion.condition = DbFilterCondition.NULL;
                                                        break;
                                                    case DbFilterCondition.NOT_NULL:
                                                        fieldConversion.condition = DbFilterCondition.NOT_NULL;
                                                        break;
                                                    case DbFilterCondition.VALUE:
                                                        fieldConversion.condition = DbFilterCondition.VALUE;
                                                        foreach (IDO360_CardType ct in cardtypes)
                                                        {
                                                            if (ct.cardTypeId == filter.cardTypeIds[0])
                                                            {
                                                                fieldConversion.notNullValue = ct.name;
                                                                break;
                                                            }
                                                        }
                                                        break;
                                                    default:
                                                        break;
                                                }

                                                // The original filter is set to NONE and linked to
                                                // the customer column, so the system side no longer
                                                // applies it directly.
                                                filter.filterType = DbFilterElementType.NONE;
                                                filter.linkedToCustomer = true;
                                                filter.customerColumnLink = sf.configuration.mapToColumn;

                                                bool updated = false;
                                                // If an earlier run already added a conversion
                                                // element for this column (not the NOT_IN one), it
                                                // is updated in place instead of adding another.
                                                foreach (var elem in filterList)
                                                {
                                                    if (elem.customerColumn != null && elem.condition != DbFilterCondition.NOT_IN)
                                                    {
                                                        if (elem.customerColumn.name.Equals(fieldConversion.customerColumn.name))
                                                        {
                                                            elem.condition = fieldConversion.condition;
                                                            elem.notNullValue = fieldConversion.notNullValue;
                                                            elem.filterType = fieldConversion.filterType;
                                                            updated = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (!updated)
                                                {
                                                    filterList.Add(fieldConversion);
                                                }

                                                break;
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                // Sorted and unsorted loads differ only in the sort column and direction passed to
                // the two Filter calls.
                if (currentOrder != SortOrder.None)
                {
                    List<string> getCustomerIDs = customerDB.FilterCustomerData(sysConfig, search, filterList, ref stop, columName, ascending);
                    List<string> getSystemIDs = systemDB.FilterSystemData(sysConfig, search, filterList, ref stop, columName, ascending);
                    List<string> allCustomerIDs = customerDB.GetAllCustomerIDs(sysConfig);
                    List<string> allSystemIDs = systemDB.GetAllSystemIDs(sysConfig);

                    // GetFinalSearchResult combines the customer and system filter results, using
                    // the complete ID lists of both databases, the stop flag and whether a card
                    // type conversion was used.
                    List<string> finalList = DatabaseWrapper.GetFinalSearchResult(getSystemIDs, getCustomerIDs, filterList, stop, allCustomerIDs, allSystemIDs, usedConversion);
                    search.searchTerm = tempSearch;
                    List<string> matchingSearchCustomer = customerDB.SearchCustomerData(sysConfig, search, finalList);
                    List<string> matchingSearchSystem = systemDB.SearchSystemData(search, finalList);
                    // The final list is the union of the IDs matching the search in either
                    // database. Union keeps the customer matches first, in their order.
                    customerIDs = matchingSearchCustomer.Union(matchingSearchSystem).ToList();
                }
                else
                {
                    List<string> getCustomerIDs = customerDB.FilterCustomerData(sysConfig, search, filterList, ref stop, "", true);
                    List<string> getSystemIDs = systemDB.FilterSystemData(sysConfig, search, filterList, ref stop, "", true);
                    List<string> allCustomerIDs = customerDB.GetAllCustomerIDs(sysConfig);
                    List<string> allSystemIDs = systemDB.GetAllSystemIDs(sysConfig);

                    List<string> finalList = DatabaseWrapper.GetFinalSearchResult(getSystemIDs, getCustomerIDs, filterList, stop, allCustomerIDs, allSystemIDs, usedConversion);
                    search.searchTerm = tempSearch;
                    List<string> matchingSearchCustomer = customerDB.SearchCustomerData(sysConfig, search, finalList);
                    List<string> matchingSearchSystem = systemDB.SearchSystemData(search, finalList);
                    customerIDs = matchingSearchCustomer.Union(matchingSearchSystem).ToList();
                }

                systemDB.Disconnect();
                customerDB.Disconnect();
            }
            catch (Exception ex)
            {
                // On failure the error is logged and customerIDs keeps its previous value, so the
                // page below is loaded from the old list.
                ErrorLog.CreateEntry("Datensatz zur Ansicht anzeigen", ex.Message, LogType.ERROR);
            }
            List<string> requestedId = new List<string>();
            // When the whole result is shorter than a page, to is lowered to the count. For
            // example, 5 IDs with 11 rows per page and to = 11 gives to = 5.
            if (customerIDs.Count < numOfSteps)
            {
                to = customerIDs.Count;
            }
            try
            {
                for (int i = from; i < to; i++)
                {
                    try
                    {
                        requestedId.Add(customerIDs[i]);
                    }
                    catch (Exception)
                    { }
                }
            }
            catch (Exception)
            {
            }

            // From here on the method repeats the page assembly of backgroundPager_DoWork on the
            // new customerIDs; see the notes there.
            List<CustomerField> shownCustomerColumns = new List<CustomerField>();
            List<object> customerColumnObjects = currentShownElements.Where(x => x is CustomerField).ToList();
            foreach (var col in customerColumnObjects)
            {
                shownCustomerColumns.Add(col as CustomerField);
            }

            List<SystemField> systemColumns = new List<SystemField>();
            List<object> systemColumnObjects = currentShownElements.Where(x => x is SystemField).ToList();
            foreach (var col in systemColumnObjects)
            {
                systemColumns.Add(col as SystemField);
            }

            customerDB.Connect();
            systemDB.Connect();
            List<List<object>> systemEntries = systemDB.GetSystemEntryList(requestedId, systemColumns, cardtypes, users);
            List<List<object>> customerEntries = customerDB.GetCustomerEntryList(requestedId, shownCustomerColumns);
            customerDB.Disconnect();
            systemDB.Disconnect();

            List<List<object>> newDataList = new List<List<object>>();
            foreach (List<object> customerData in customerEntries)
            {
                List<object> newData = new List<object>();
                try
                {
                    newData.Add(Convert.ToString(customerData[0])); //ID
                }
                catch (Exception)
                {
                    continue;
                }
                newData.Add(false); //selected
                string primary = "";
                try
                {
                    primary = Convert.ToString(customerData[0]);
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (object item in currentShownElements)
                {
                    string name = "";
                    if (item is CustomerField)
                        name = (item as CustomerField).name;
                    if (item is SystemField)
                        name = (item as SystemField).systemField.ToString();

                    for (int i = 0; i < shownCustomerColumns.Count; i++)
                    {
                        if (shownCustomerColumns[i].name.Equals(name))
                        {
                            if (shownCustomerColumns[i].type == DB_DataType.IMAGE)
                            {
                                if (customerData[i + 1] != null)
                                {
                                    try
                                    {
                                        byte[] imageBytes = (byte[])customerData[i + 1];
                                        Image image = null;
                                        using (MemoryStream ms = new MemoryStream(imageBytes))
                                        {
                                            image = Image.FromStream(ms);
                                        }
                                        Bitmap img = new Bitmap(OvalImage(image), new Size(35, 35));
                                        newData.Add(img);
                                        break;
                                    }
                                    catch (Exception)
                                    {
                                        Bitmap img = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                        newData.Add(img);
                                        break;
                                    }
                                }
                                else
                                {
                                    Bitmap img = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                    newData.Add(img);
                                    break;
                                }
                            }
                            else
                            {
                                newData.Add(customerData[i + 1]);
                            }
                            break;
                        }
                    }

                    bool found = false;
                    foreach (List<object> sysData in systemEntries)
                    {
                        if (sysData[0].Equals(primary))
                        {
                            found = true;
                            for (int i = 0; i < systemColumns.Count; i++)
                            {
                                if (systemColumns[i].systemField.ToString().Equals(name))
                                {
                                    if (systemColumns[i].systemField == ESystemField.sys_pictureData)
                                    {
                                        if (sysData[i + 1] != null)
                                        {
                                            try
                                            {
                                                byte[] imageBytes = (byte[])sysData[i + 1];
                                                Image image = null;
                                                using (MemoryStream ms = new MemoryStream(imageBytes))
                                                {
                                                    image = Image.FromStream(ms);
                                                }
                                                Bitmap img = new Bitmap(OvalImage(image), new Size(35, 35));
                                                newData.Add(img);
                                                break;
                                            }
                                            catch (Exception)
                                            {
                                                Bitmap img = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                                newData.Add(img);
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            Bitmap img = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                            newData.Add(img);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        newData.Add(sysData[i + 1]);
                                    }
                                    break;
                                }
                            }
                        }
                    }

                    if (!found)
                    {
                        for (int i = 0; i < systemColumns.Count; i++)
                        {
                            if (systemColumns[i].systemField.ToString().Equals(name))
                            {
                                if (systemColumns[i].systemField == ESystemField.sys_pictureData)
                                {
                                    Bitmap img = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                    newData.Add(img);
                                    break;
                                }
                                else
                                {
                                    newData.Add(null);
                                }
                                break;
                            }
                        }
                    }

                }
                newDataList.Add(newData);
            }
            e.Result = newDataList;
        }

        /// <summary>
        /// This method act after example the checkbox "Show all customer data", "search for customerdata", "Filter for customerdata"
        /// it sets the new button configurations and the from-to value, so the programm knows how he have to load the customer-ids from db
        /// 
        /// </summary>
        public void PAGE_CHANGED(int indexFrom, int IndexTo)
        {
            // Only stores the range and loads those rows through backgroundPager_DoWork; the
            // filter is not run again. ReloadIDs, UpdateDisplayedData and AdjustElemsToSize call
            // it with ranges they compute.
            from = indexFrom;
            to = IndexTo;

            string columnName = "";
            try
            {
                columnName = dgvCustomerData.Columns[currentColIndex].Name;
            }
            catch (Exception)
            {
            }

            BackgroundWorker getDataWorker = new BackgroundWorker();
            getDataWorker.DoWork += backgroundPager_DoWork;
            getDataWorker.RunWorkerCompleted += backgroundPager_RunWorkerCompleted;
            getDataWorker.RunWorkerAsync(columnName);
        }

        public void InitOnSizeChanged()
        {
            // Kept separate from construction so the host chooses when resize events start
            // recomputing rows per page. Calling it twice adds the handler twice.
            this.dgvCustomerData.SizeChanged += dgvCustomerData_SizeChanged;
        }

        /// <summary>
        /// Loads the shown and activate columns
        /// </summary>
        /// <returns></returns>
        /// 
        private List<object> GetDgvColumns()
        {
            // Reads the customer columns, the system fields and the list of visible column names.
            // A failure in any read leaves the lists read so far and empties the rest.
            List<CustomerField> customerColumns = new List<CustomerField>();
            List<SystemField> systemFields = new List<SystemField>();
            List<string> visibleColumns = new List<string>();
            DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
            DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);
            try
            { 
                customerColumns = customerDB.GetCustomerColumns(config.customerTable, false, "");
                visibleColumns = systemDB.GetVisibleColumns();
                systemFields = customerDB.GetSystemFields();
            }
            catch (Exception)
            {

            }

            List<object> columns = new List<object>();
            // Columns follow the order of the visible-name list. Each name is matched to a
            // customer column by name and to a system field by enum name.
            foreach (string visible in visibleColumns)
            {
                foreach (CustomerField custCol in customerColumns)
                {
                    if (custCol.name.Equals(visible))
                    {
                        columns.Add(custCol);
                        break;
                    }
                }
                foreach (SystemField sysCol in systemFields)
                {
                    if (sysCol.systemField.ToString().Equals(visible))
                    {
                        columns.Add(sysCol);
                        break;
                    }
                }
            }

            // When no visible name matches, all system fields and then all customer columns are
            // returned.
            if(columns.Count == 0)
            {
                foreach (SystemField sysCol in systemFields)
                {
                    columns.Add(sysCol);
                }
                foreach (CustomerField custCol in customerColumns)
                {
                    columns.Add(custCol);
                }
            }

            /*
             * This need for alway to keep the PRIMARY column for customerdata on the left side of each column
             */
            bool found = false;
            // The customer primary key column is moved to the front. If it is not among the
            // columns, field stays null and a null entry is placed first; InitDGView skips null
            // elements.
            int idx = 0;
            CustomerField field = null;
            for (int i = 0; i < columns.Count; i++)
            {
                if (columns[i] is CustomerField)
                {
                    if (((CustomerField)columns[i]).name.Equals(sysConfig.customerPrimaryKey))
                    {
                        found = true;
                        idx = i;
                        field = (CustomerField)columns[i];
                        break;
                    }
                }
            }
            if (found)
            {
                columns.RemoveAt(idx);
                columns.Insert(0, field);
            }

            if (!found)
            {
                columns.Insert(0, field);
            }
            return columns;
        }

       

        public static Image OvalImage(Image img)
        {
            // The source is scaled to 70x70 and used as a texture brush, so filling the ellipse
            // copies the image only inside the oval and leaves the corners transparent.
            Bitmap bmp = new Bitmap(70, 70);

            Bitmap img2 = new Bitmap(img, new Size(70, 70));

            using (Graphics gfx = Graphics.FromImage(bmp))
            using (GraphicsPath path = new GraphicsPath())
            using (Brush brush = new TextureBrush(img2))
            {
                // The ellipse is 68x68 so the 2 px outline drawn on its edge stays inside the
                // 70x70 bitmap. Callers then scale the result to 35x35 for grid cells.
                path.AddEllipse(0, 0, bmp.Width - 2, bmp.Height - 2);
                gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                gfx.FillPath(brush, path);
                gfx.DrawPath(new Pen(ColorCodes.Outline, 2f), path);
            }

            return bmp;
        }


        /// <summary>
        /// Initialize the datagridview
        /// </summary>
        public void InitDGView()
        {
            // With no shown elements the grid is emptied completely and stays without columns.
            if (!HasElements())
            {
                this.dgvCustomerData.SuspendLayout();
                dgvCustomerData.Rows.Clear();
                dgvCustomerData.Columns.Clear();
                this.dgvCustomerData.ResumeLayout(true);
                return;
            }

            this.dgvCustomerData.SuspendLayout();

            //Remove the columns from EditView
            for (int i = dgvCustomerData.Columns.Count - 1; i >= 0; i--)
            {
                // Columns are removed from last to first, so each RemoveAt index stays valid as
                // the collection shrinks.
                dgvCustomerData.Columns.RemoveAt(i);
            }

            dgvCustomerData.Controls.Clear();

            List<DataGridViewColumn> newColumns = new List<DataGridViewColumn>();
            // Column 0 is always this checkbox column: 40 px wide, fixed size and frozen. The
            // click, selection and sort handlers all treat index 0 as the selection tick.
            DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();
            checkBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            checkBoxColumn.Width = 40;
            checkBoxColumn.Resizable = DataGridViewTriState.False;
            checkBoxColumn.Frozen = true;
            newColumns.Add(checkBoxColumn);

            foreach (object element in currentShownElements)
            {
                if (element != null)
                {
                    if (element is SystemField)
                    {
                        // The system picture field gets a 60 px image column. Other system fields
                        // get text columns named by their enum value, which is the name the row
                        // builders and sort code compare against.
                        if (((SystemField)element).systemField == ESystemField.sys_pictureData)
                        {
                            DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
                            try
                            {
                                imageColumn.Image = null;
                            }
                            catch (Exception)
                            {
                                imageColumn.Image = null;
                            }
                            imageColumn.ImageLayout = DataGridViewImageCellLayout.Normal;
                            imageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            imageColumn.Width = 60;
                            imageColumn.Name = ((SystemField)element).systemField.ToString();
                            imageColumn.HeaderText = ((SystemField)element).localeName;
                            imageColumn.Tag = element;
                            // Programmatic sort mode stops the grid from sorting its own rows on a
                            // header click. dgvCustomerData_ColumnHeaderMouseClick sets the glyph
                            // and reloads sorted IDs from the databases instead.
                            imageColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                            newColumns.Add(imageColumn);
                        }
                        else
                        {
                            DataGridViewTextBoxColumn textBoxColumn = new DataGridViewTextBoxColumn();
                            textBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                            textBoxColumn.Name = ((SystemField)element).systemField.ToString();
                            textBoxColumn.HeaderText = ((SystemField)element).localeName;
                            textBoxColumn.Tag = element;
                            textBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                            newColumns.Add(textBoxColumn);
                        }
                    }
                    else
                    {
                        // Customer image columns are 80 px wide. The header uses the configured
                        // alias when there is one, and the column name otherwise.
                        if (((CustomerField)element).type == DB_DataType.IMAGE)
                        {
                            DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
                            try
                            {
                                imageColumn.Image = null;
                            }
                            catch (Exception)
                            {
                                imageColumn.Image = null;
                            }
                            imageColumn.ImageLayout = DataGridViewImageCellLayout.Normal;
                            imageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            imageColumn.Width = 80;
                            imageColumn.Name = ((CustomerField)element).name;
                            imageColumn.HeaderText = string.IsNullOrEmpty(((CustomerField)element).configuration.nameAlias) ? ((CustomerField)element).name : ((CustomerField)element).configuration.nameAlias;
                            imageColumn.Tag = element;
                            imageColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                            newColumns.Add(imageColumn);
                        }
                        else
                        {
                            DataGridViewTextBoxColumn textBoxColumn = new DataGridViewTextBoxColumn();

                            if (((CustomerField)element).name.Equals(sysConfig.customerPrimaryKey))
                            {
                                textBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                            }
                            else
                            {
                                textBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                            }

                            textBoxColumn.Name = ((CustomerField)element).name;
                            textBoxColumn.HeaderText = string.IsNullOrEmpty(((CustomerField)element).configuration.nameAlias) ? ((CustomerField)element).name : ((CustomerField)element).configuration.nameAlias;
                            textBoxColumn.Tag = element;
                            textBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                            newColumns.Add(textBoxColumn);
                        }
                    }
                }
            }
            // Adding all columns in one call creates them at once while layout is suspended.
            dgvCustomerData.Columns.AddRange(newColumns.ToArray());
            dgvCustomerData.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(250, 250, 250);
            dgvCustomerData.ShowCellToolTips = true;
            dgvCustomerData.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgvCustomerData.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 9.5f, FontStyle.Bold);
            dgvCustomerData.ColumnHeadersDefaultCellStyle.BackColor = dgvCustomerData.ColumnHeadersDefaultCellStyle.SelectionBackColor = Color.FromArgb(56, 63, 73);
            dgvCustomerData.ColumnHeadersDefaultCellStyle.SelectionForeColor = dgvCustomerData.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(208, 212, 218);
            dgvCustomerData.ColumnHeadersHeight = 35;
            dgvCustomerData.RowTemplate.DefaultCellStyle.Font = new Font("Arial", 9.5f, FontStyle.Regular);
            // Rows are 40 px high and cannot be resized, which matches the 40 px per row that
            // AdjustElemsToSize uses to compute rows per page.
            dgvCustomerData.RowTemplate.Height = 40;
            dgvCustomerData.RowTemplate.Resizable = DataGridViewTriState.False;
            dgvCustomerData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(220, 235, 250);

            this.dgvCustomerData.ResumeLayout(false);
            this.dgvCustomerData.PerformLayout();
        }

        private void HeaderCheckBox_Click(object sender, EventArgs e)
        {
            // Both row handlers are detached while every row changes, so they do not clear or
            // rebuild the lists row by row. They are attached again at the end.
            dgvCustomerData.SelectionChanged -= dgvCustomerData_SelectionChanged;
            dgvCustomerData.CellMouseClick -= dgvCustomerData_CellMouseClick;
            dgvCustomerData.SuspendLayout();
            if (checkBox1.Checked)
            {
                selectedIDs.Clear();
                savedIds.Clear();
                preloadIDs.Clear();

                // Select-all covers every filtered ID, including those on other pages, not only
                // the visible rows.
                foreach (string id in customerIDs)
                {
                    selectedIDs.Add(id);
                    savedIds.Add(id);
                    preloadIDs.Add(id);
                }

                // Previews are suppressed while the rows are selected, so no preview is requested
                // per row.
                updatePicture = false;
                Cursor.Hide();

                foreach (DataGridViewRow row in dgvCustomerData.Rows)
                {
                    row.Selected = true;
                    row.Cells[0].Value = true;
                }

                updatePicture = true;

                Cursor.Show();
            }
            else
            {
                selectedIDs.Clear();
                savedIds.Clear();
                preloadIDs.Clear();

                updatePicture = false;
                Cursor.Hide();

                foreach (DataGridViewRow row in dgvCustomerData.Rows)
                {
                    row.Selected = false;
                    row.Cells[0].Value = false;
                }

                updatePicture = true;

                // Deselecting all resets the preview to blank cards. The layout editor gets
                // corners rounded at 25; the other renderer gets an empty preview rounded at 10,
                // cloned so front and back are separate images.
                Image layoutFront = Resources.blank_white;
                Image layoutBack = Resources.blank_white;

                if (frmMainApp.useLayoutEditor)
                {
                    layoutFront = RoundedImageWrapper.RoundCorners(layoutFront, 25, Color.White);
                    layoutBack = RoundedImageWrapper.RoundCorners(layoutBack, 25, Color.White);
                }
                else
                {
                    layoutFront = FastReportWrapper.GetPreview(new List<object>(), "", null, "");
                    layoutFront = RoundedImageWrapper.RoundCorners(layoutFront, 10, Color.White);
                    layoutBack = (Image)layoutFront.Clone();
                }

                this.MasterControl.changeLayoutPreview(layoutFront, layoutBack);
                Cursor.Show();
            }

            lbSelectedText.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Selected) + ":";
            // The count label shows the full selection, which after select-all is the total number
            // of filtered IDs.
            lbSelectedCount.Text = selectedIDs.Count.ToString();
            dgvCustomerData.ResumeLayout();
            dgvCustomerData.PerformLayout();
            this.Update();
            try
            {
                // With a selection, the four enable flags passed to EnableButtonsEach are true,
                // true, true, false.
                if (selectedIDs.Count == 0)
                {
                    this.MasterControl.EnableButtons(false);
                }
                else
                {
                    this.MasterControl.EnableButtonsEach(true, true, true, false);
                }
            }
            catch (Exception)
            {
            }
            dgvCustomerData.SelectionChanged += dgvCustomerData_SelectionChanged;
            dgvCustomerData.CellMouseClick += dgvCustomerData_CellMouseClick;
        }

        public void ExportData()
        {
            // Exports the whole filtered list (customerIDs), not only the selection. The host form
            // stays blurred until the dialog closes.
            mainApp.Blur();
            Cursor.Hide();
            frmExport frm = new frmExport(true, customerIDs, null);
            Cursor.Show();
            frm.ShowDialog();
            mainApp.Unblur();
        }

        private void getCustomerData_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is [sort column name, clearList]. clearList is passed straight through
            // as the result, so the completion handler gets it even when the work fails or is
            // skipped.
            string columnName = ((List<object>)e.Argument)[0] as string;
            bool clearList = (bool)((List<object>)e.Argument)[1];
            e.Result = clearList;

            // With no shown elements customerIDs keeps its previous value.
            if (!HasElements())
            {
                return;
            }

            try
            {
                bool ascending = true;
                switch (currentOrder)
                {
                    case SortOrder.Ascending: ascending = true; break;
                    case SortOrder.Descending: ascending = false; break;
                    default: break;
                }

                DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
                DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);

                bool stop = false;
                // As in Pager_DoWork, the term is blanked so filtering runs on the filters alone,
                // then put back for the search step.
                string tempSearch = search.searchTerm;
                search.searchTerm = "";

                bool usedConversion = false;

                systemDB.Connect();
                customerDB.Connect();

                List<IDO360_CardType> layouts = systemDB.GetLayouts(true, false, true);
                List<string> wrongCardtypes = new List<string>();

                // Card types missing from the user's role are collected by name and excluded
                // further down.
                foreach (IDO360_CardType layout in layouts)
                {
                    bool allowed = false;
                    foreach (IDO360_CardType roleCardtype in frmMainApp.GetCurrentUser().userRole.cardTypesList)
                    {
                        if (roleCardtype.cardTypeId == layout.cardTypeId)
                        {
                            allowed = true;
                            break;
                        }
                    }
                    if (!allowed)
                    {
                        wrongCardtypes.Add(layout.name);
                    }
                }

                try
                {
                    List<CustomerField> customerColumns = customerDB.GetCustomerColumns(frmMainApp.GetSysConfig().customerTable, false, "");
                    List<SystemField> systemFields = systemDB.GetSystemFields();
                    DatabaseWrapper.MatchSystemColConfigNeutral(systemDB.GetColumnConfigurations(), ref systemFields);
                    DbFilterElement fieldConversion = null;
                    foreach (SystemField sf in systemFields)
                    {
                        // Only a sys_cardTypeId field mapped to a customer column needs
                        // conversion; other fields are skipped.
                        if (sf.systemField != ESystemField.sys_cardTypeId || string.IsNullOrEmpty(sf.configuration.mapToColumn))
                        {
                            continue;
                        }
                        usedConversion = true;
                        foreach (CustomerField cf in customerColumns)
                        {
                            if (!cf.name.Equals(sf.configuration.mapToColumn))
                            {
                                continue;
                            }
                            // Adds a NOT_IN filter on the mapped column for the disallowed card
                            // type names, each in single quotes and separated by commas.
                            if (wrongCardtypes.Count > 0)
                            {
                                DbFilterElement customerFilter = new DbFilterElement();
                                customerFilter.customerColumn = cf;
                                customerFilter.filterType = DbFilterElementType.OTHER;
                                customerFilter.condition = DbFilterCondition.NOT_IN;
                                customerFilter.notNullValue = string.Join(",", wrongCardtypes.Select(w => "'" + w + "'"));
                                filterList.Add(customerFilter);
                            }

                            // Converts a CARDTYPE filter in the same way as Pager_DoWork: NULL and
                            // NOT_NULL carry over, and VALUE uses the name of the first card type
                            // ID.
                            fieldConversion = new DbFilterElement();
                            fieldConversion.customerColumn = cf;
                            fieldConversion.filterType = DbFilterElementType.NONE;
                            foreach (DbFilterElement filter in filterList)
                            {
                                if (filter.filterType != DbFilterElementType.CARDTYPE)
                                {
                                    continue;
                                }
                                fieldConversion.filterType = DbFilterElementType.OTHER;
                                switch (filter.condition)
                                {
                                    case DbFilterCondition.NULL:
                                        fieldConversion.condition = DbFilterCondition.NULL;
                                        break;
                                    case DbFilterCondition.NOT_NULL:
                                        fieldConversion.condition = DbFilterCondition.NOT_NULL;
                                        break;
                                    case DbFilterCondition.VALUE:
                                        fieldConversion.condition = DbFilterCondition.VALUE;
                                        foreach (IDO360_CardType card in cardtypes)
                                        {
                                            if (card.cardTypeId == filter.cardTypeIds[0])
                                            {
                                                fieldConversion.notNullValue = card.name;
                                                break;
                                            }
                                        }
                                        break;
                                    default:
                                        break;
                                }

                                filter.filterType = DbFilterElementType.NONE;
                                filter.linkedToCustomer = true;
                                filter.customerColumnLink = sf.configuration.mapToColumn;

                                bool updated = false;
                                foreach (var elem in filterList)
                                {
                                    if (elem.customerColumn != null && elem.condition != DbFilterCondition.NOT_IN && elem.customerColumn.name.Equals(fieldConversion.customerColumn.name))
                                    {
                                        elem.condition = fieldConversion.condition;
                                        elem.notNullValue = fieldConversion.notNullValue;
                                        elem.filterType = fieldConversion.filterType;
                                        updated = true;
                                        break;
                                    }
                                }
                                if (!updated)
                                {
                                    filterList.Add(fieldConversion);
                                }
                                break;
                            }
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                }

                // Without a sort order, the column is empty and the direction ascending, so the
                // databases return their own order.
                string sortColumn = currentOrder != SortOrder.None ? columnName : "";
                bool sortAscending = currentOrder != SortOrder.None ? ascending : true;

                List<string> getCustomerIDs = customerDB.FilterCustomerData(sysConfig, search, filterList, ref stop, sortColumn, sortAscending);
                List<string> getSystemIDs = systemDB.FilterSystemData(sysConfig, search, filterList, ref stop, sortColumn, sortAscending);
                List<string> allCustomerIDs = customerDB.GetAllCustomerIDs(sysConfig);
                List<string> allSystemIDs = systemDB.GetAllSystemIDs(sysConfig);

                List<string> finalList = DatabaseWrapper.GetFinalSearchResult(getSystemIDs, getCustomerIDs, filterList, stop, allCustomerIDs, allSystemIDs, usedConversion);
                search.searchTerm = tempSearch;
                List<string> matchingSearchCustomer = customerDB.SearchCustomerData(sysConfig, search, finalList);
                List<string> matchingSearchSystem = systemDB.SearchSystemData(search, finalList);
                // The union of customer and system search matches becomes the new full result that
                // pages are cut from.
                customerIDs = matchingSearchCustomer.Union(matchingSearchSystem).ToList();

                systemDB.Disconnect();
                customerDB.Disconnect();
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Datensatz zur Ansicht anzeigen", ex.Message, LogType.ERROR);
            }
        }

        private void getCustomerData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after customerIDs has been replaced.
            bool clearList = (bool)e.Result;
            // Recomputes rows per page if the grid height changed since the last check. When IDs
            // exist, this may itself start a page load.
            AdjustElemsToSize();
            // A fresh list re-subscribes and reconfigures the page control with the new total.
            // Otherwise only the total is updated and the current page reloaded in the range the
            // page control gives for it: the last range ended at the old total when that was short
            // of a page.
            if (clearList)
            {
                ucPageInfo.Subscribe(SUBSCRIBER.CUSTOMER_DATA, this);
                ucPageInfo.SetConfiguration(false, numOfSteps, customerIDs.Count, "Zeilen pro Seite");
                return;
            }
            ucPageInfo.UpdateConfiguration(customerIDs.Count);
            ucPageInfo.SendPageUpdate();
        }

        /// <summary>
        /// This method load the customer IDs
        /// </summary>
        public void LoadCustomerIDs(List<DbFilterElement> filterList, string searchTerm, bool clearList = true)
        {
            // Clearing the remembered preview ID makes the next preview request go through even
            // for the same record.
            currentySelected = "";
            string columnName = "";
            try
            {
                // The sort column name is read here on the UI thread; the worker gets it as an
                // argument rather than touching the grid.
                columnName = dgvCustomerData.Columns[currentColIndex].Name;
            }
            catch (Exception)
            {

            }
            this.filterList = filterList;
            // Sets the term on the shared search object that the filter workers read.
            search.searchTerm = searchTerm;
            // A fresh list drops the whole selection and unticks the visible rows. With clearList
            // false (delete, card type change, sorting) the lists are kept and only trimmed
            // against the new result later.
            if (clearList)
            {
                preloadIDs.Clear();
                savedIds.Clear();
                selectedIDs.Clear();
                this.dgvCustomerData.SuspendLayout();
                foreach (DataGridViewRow row in dgvCustomerData.Rows)
                {
                    row.Selected = false;
                    row.Cells[0].Value = false;
                }
                this.dgvCustomerData.ResumeLayout(true);
            }

            BackgroundWorker getCustomerData = new BackgroundWorker();
            getCustomerData.DoWork += getCustomerData_DoWork;
            getCustomerData.RunWorkerCompleted += getCustomerData_RunWorkerCompleted;
            getCustomerData.RunWorkerAsync(new List<object>() { columnName, clearList });
        }

        private void UpdateCheckedIDs()
        {
            // Reads the checkbox cells of the visible rows: a ticked row's ID is added to all
            // three lists, an unticked row's ID is removed. Rows with no checkbox value or no Tag
            // are skipped.
            foreach (DataGridViewRow row in dgvCustomerData.Rows)
            {
                if (row.Cells[0].Value != null)
                {
                    if (row.Tag != null)
                    {
                        bool selected = (bool)row.Cells[0].Value;
                        string id = (string)row.Tag;
                        if (selected)
                        {
                            selectedIDs.Add(id);
                            selectedIDs = selectedIDs.Distinct().ToList();
                            savedIds.Add(id);
                            savedIds = savedIds.Distinct().ToList();
                            preloadIDs.Add(id);
                            preloadIDs = preloadIDs.Distinct().ToList();
                        }
                        else
                        {
                            selectedIDs.Remove(id);
                            savedIds.Remove(id);
                            preloadIDs.Remove(id);
                        }
                    }
                }
            }

            // Intersect drops IDs that are no longer in the filtered result, for example after a
            // delete or a new filter, and keeps customerIDs order.
            selectedIDs = customerIDs.Intersect(selectedIDs).ToList();
            savedIds = customerIDs.Intersect(savedIds).ToList();
            preloadIDs = customerIDs.Intersect(preloadIDs).ToList();
            // The label shows savedIds plus selected IDs not already in savedIds. For example,
            // saved {A, B} and selected {B, C} give 2 + 1 = 3.
            int preloadCounter = savedIds.Count;
            int counter = 0;
            foreach (string id in selectedIDs)
            {
                bool savedFound = false;
                foreach (string preLoad in savedIds)
                {
                    if (id.Equals(preLoad))
                    {
                        savedFound = true;
                        break;
                    }
                }
                if (!savedFound)
                {
                    counter++;
                }
            }
            counter += preloadCounter;
            lbSelectedText.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Selected) + ":";
            lbSelectedCount.Text = counter.ToString();
            // The workers get a copy, so later changes to selectedIDs on the UI thread do not
            // affect the lists they iterate.
            List<string> unique2 = new List<string>();
            foreach (string item in selectedIDs)
            {
                unique2.Add(item);
            }

            // Two workers recompute whether the print and encoder buttons apply to the new
            // selection. Their completion handlers update MasterControl.
            BackgroundWorker printEnabledChecker = new BackgroundWorker();
            printEnabledChecker.DoWork += CheckForPrintEnabled_DoWork;
            printEnabledChecker.RunWorkerCompleted += CheckForPrintEnabled_RunWorkerCompleted;
            printEnabledChecker.RunWorkerAsync(unique2);

            BackgroundWorker encodeEnabledChecker = new BackgroundWorker();
            encodeEnabledChecker.DoWork += EncodingEnabled_DoWork;
            encodeEnabledChecker.RunWorkerCompleted += EncodingEnabled_RunWorkerCompleted;
            encodeEnabledChecker.RunWorkerAsync(unique2);
        }
        /// <summary>
        /// This Method update the selectedIds List
        /// </summary>
        private void UpdateSelectedIdsList()
        {
            // Same as UpdateCheckedIDs, but driven by row selection instead of checkbox values.
            // The selection handlers and both page-load completions call it.
            List<string> unique = new List<string>();

            foreach (DataGridViewRow row in dgvCustomerData.Rows)
            {
                if (row.Tag != null)
                {
                    string id = Convert.ToString(row.Tag);

                    if (row.Selected == true)
                    {
                        selectedIDs.Add(id);
                        selectedIDs = selectedIDs.Distinct().ToList();
                        savedIds.Add(id);
                        savedIds = savedIds.Distinct().ToList();
                        preloadIDs.Add(id);
                        preloadIDs = preloadIDs.Distinct().ToList();
                    }
                    else
                    {
                        selectedIDs.Remove(id);
                        savedIds.Remove(id);
                        preloadIDs.Remove(id);
                    }
                }
            }
            selectedIDs = customerIDs.Intersect(selectedIDs).ToList();
            savedIds = customerIDs.Intersect(savedIds).ToList();
            preloadIDs = customerIDs.Intersect(preloadIDs).ToList();

            int preloadCounter = savedIds.Count;
            int counter = 0;
            foreach (string id in selectedIDs)
            {
                bool savedFound = false;
                foreach (string preLoad in savedIds)
                {
                    if (id.Equals(preLoad))
                    {
                        savedFound = true;
                        break;
                    }
                }
                if (!savedFound)
                {
                    counter++;
                }
            }
            counter += preloadCounter;
            lbSelectedText.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Selected) + ":";
            lbSelectedCount.Text = counter.ToString();

            List<string> unique2 = new List<string>();
            foreach (string item in selectedIDs)
            {
                unique2.Add(item);
            }

            BackgroundWorker printEnabledChecker = new BackgroundWorker();
            printEnabledChecker.DoWork += CheckForPrintEnabled_DoWork;
            printEnabledChecker.RunWorkerCompleted += CheckForPrintEnabled_RunWorkerCompleted;
            printEnabledChecker.RunWorkerAsync(unique2);

            BackgroundWorker encodeEnabledChecker = new BackgroundWorker();
            encodeEnabledChecker.DoWork += EncodingEnabled_DoWork;
            encodeEnabledChecker.RunWorkerCompleted += EncodingEnabled_RunWorkerCompleted;
            encodeEnabledChecker.RunWorkerAsync(unique2);
        }

        private void EncodingEnabled_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Enables the encoder button only when the worker found every selected card type able
            // to encode.
            bool hasConfig = (bool)e.Result;
            this.MasterControl.SetEncoderButton(hasConfig);
        }

        private void EncodingEnabled_DoWork(object sender, DoWorkEventArgs e)
        {
            // Stays false for an empty selection, for selections whose card types cannot be
            // resolved and on any error.
            bool printValid = false;
            try
            {
                List<string> customerCardsIDs = (List<string>)e.Argument;

                if (customerCardsIDs.Count > 0)
                {
                    List<int> cardtypesFound = new List<int>();

                    DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
                    db.Connect();

                    bool useCustomerValue = false;
                    string columnname = "";
                    try
                    {
                        List<ColumnConfiguration> list = db.GetColumnConfigurations();
                        List<SystemField> list2 = db.GetSystemFields();
                        DatabaseWrapper.MatchSystemColConfigNeutral(list, ref list2);
                        if (DatabaseWrapper.UseCustomerCardtypeValue(list2, ref columnname))
                        {
                            useCustomerValue = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    if (!useCustomerValue)
                    {
                        foreach (string id in customerCardsIDs)
                        {
                            try
                            {
                                // Card type 0 is replaced by the enabled default card type;
                                // without a default, that record is left out of the check.
                                int cardType = db.GetCustomerCardtype(id);
                                if (cardType == 0)
                                {
                                    if (sysConfig.useDefaultCardtype && sysConfig.defaultCardtypeId > 0)
                                    {
                                        cardType = sysConfig.defaultCardtypeId;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                cardtypesFound.Add(cardType);
                            }
                            catch (Exception ex)
                            {
                                // A read error disconnects, shows the error on the UI thread
                                // through BeginInvoke and disables encoding.
                                db.Disconnect();
                                this.BeginInvoke((MethodInvoker)delegate
                                {
                                    Cursor.Show();
                                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_Database) + ": " + ex.Message);
                                });
                                e.Result = false;
                                return;
                            }
                        }
                    }
                    else
                    {
                        DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);
                        customerDB.Connect();
                        foreach (string id in customerCardsIDs)
                        {
                            try
                            {
                                // Customer-column path: empty or unmatched values fall back to the
                                // default card type when one is enabled.
                                string type = customerDB.GetCustomerCardtypeFromTable(id, columnname);
                                if (string.IsNullOrEmpty(type))
                                {
                                    if (sysConfig.useDefaultCardtype && sysConfig.defaultCardtypeId > 0)
                                    {
                                        cardtypesFound.Add(sysConfig.defaultCardtypeId);
                                    }
                                    continue;
                                }
                                int id2 = DatabaseWrapper.GetCardtypeFromString(cardtypes, type);
                                if (id2 != 0)
                                {
                                    cardtypesFound.Add(id2);
                                }
                                else
                                {
                                    if (sysConfig.useDefaultCardtype && sysConfig.defaultCardtypeId > 0)
                                    {
                                        cardtypesFound.Add(sysConfig.defaultCardtypeId);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                customerDB.Disconnect();
                                this.BeginInvoke((MethodInvoker)delegate
                                {
                                    Cursor.Show();
                                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_Database) + ": " + ex.Message);
                                });
                                e.Result = false;
                                return;
                            }
                        }
                        customerDB.Disconnect();
                    }

                    if (cardtypesFound.Count > 0)
                    {
                        // Each distinct card type is loaded once. Encoding applies only if all of
                        // them have code set; one type without it disables the button.
                        cardtypesFound = cardtypesFound.Distinct().ToList();
                        try
                        {
                            try
                            {
                                bool found = true;
                                foreach (int id in cardtypesFound)
                                {
                                    IDO360_CardType ct = db.GetCardtype(id, false, 0, false, false);
                                    if (!ct.code)
                                    {
                                        found = false;
                                        break;
                                    }
                                }
                                if (found)
                                {
                                    printValid = true;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        finally
                        {
                            // The finally block closes the system connection whatever happens
                            // while loading the card types.
                            db.Disconnect();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            e.Result = printValid;
        }

        private void CheckForPrintEnabled_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Sets both the master print button and the context menu print item from the same
            // result.
            bool found = (bool)e.Result;
            this.MasterControl.SetPrinterButton(found);
            printData.Enabled = found;
        }

        private void CheckForPrintEnabled_DoWork(object sender, DoWorkEventArgs e)
        {
            bool canPrint = false;

            try
            {
                List<string> customerCardsIDs = (List<string>)e.Argument;

                if (customerCardsIDs.Count > 0)
                {
                    // An enabled default card type means every record can be printed, so the check
                    // ends without touching the database.
                    if (sysConfig.useDefaultCardtype && sysConfig.defaultCardtypeId > 0)
                    {
                        e.Result = true;
                        return;
                    }

                    DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
                    db.Connect();

                    bool useCustomerValue = false;
                    string columnname = "";
                    try
                    {
                        List<ColumnConfiguration> list = db.GetColumnConfigurations();
                        List<SystemField> list2 = db.GetSystemFields();
                        DatabaseWrapper.MatchSystemColConfigNeutral(list, ref list2);
                        if (DatabaseWrapper.UseCustomerCardtypeValue(list2, ref columnname))
                        {
                            useCustomerValue = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // Printing is possible when at least one selected record has a card type; the
                    // loop stops at the first hit. Each lookup is preceded by a 50 ms pause.
                    if (useCustomerValue)
                    {
                        DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);
                        customerDB.Connect();
                        foreach (string id in customerCardsIDs)
                        {
                            Thread.Sleep(50);
                            if (customerDB.CustomerTableContainsCardtype(id, columnname))
                            {
                                canPrint = true;
                                break;
                            }
                        }
                        customerDB.Disconnect();
                    }
                    else
                    {
                        foreach (string id in customerCardsIDs)
                        {
                            Thread.Sleep(50);
                            if (db.CustomerContainsCardtype(id))
                            {
                                canPrint = true;
                                break;
                            }
                        }
                    }

                    db.Disconnect();
                }
            }
            catch (Exception)
            {
            }

            // Stays false for an empty selection, when no record has a card type, and on any
            // error.
            e.Result = canPrint;
        }

        public void SelectAllData()
        {
            // Setting Checked raises CheckedChanged, which runs HeaderCheckBox_Click. If the box
            // is already checked, no event fires and nothing changes.
            checkBox1.Checked = true;
        }

        private void SavePreloadIDs()
        {
            // Rebuilds preloadIDs from savedIds, then applies the selection state of the visible
            // rows on top.
            preloadIDs.Clear();
            foreach (string id in savedIds)
            {
                preloadIDs.Add(id);
            }
            preloadIDs = preloadIDs.Distinct().ToList();

            foreach (DataGridViewRow row in dgvCustomerData.Rows)
            {
                if (row.Tag != null)
                {
                    string id = Convert.ToString(row.Tag);

                    if (row.Selected == true)
                    {
                        preloadIDs.Add(id);
                        preloadIDs = preloadIDs.Distinct().ToList();
                    }
                    else
                    {
                        preloadIDs.Remove(id);
                    }
                }
            }
        }

        private void SaveSelectedIds()
        {
            // Merges the visible rows' selection into savedIds.
            foreach (DataGridViewRow row in dgvCustomerData.Rows)
            {
                if (row.Tag != null)
                {
                    string id = Convert.ToString(row.Tag);

                    if (row.Selected == true)
                    {
                        savedIds.Add(id);
                        savedIds = savedIds.Distinct().ToList();
                    }
                    else
                    {
                        savedIds.Remove(id);
                    }
                }
            }

            // savedIds is trimmed to the filtered result, then every preload ID is added back
            // without trimming, and duplicates are removed. The label then shows that count.
            savedIds = customerIDs.Intersect(savedIds).ToList();
            foreach (string preload in preloadIDs)
            {
                savedIds.Add(preload);
            }
            savedIds = savedIds.Distinct().ToList();

            lbSelectedCount.Text = savedIds.Count.ToString();
        }

        private void dgvCustomerData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A click on the header row has RowIndex -1 and is ignored here; header clicks are
            // handled by ColumnHeaderMouseClick.
            if (e.RowIndex < 0)
            {
                return;
            }

            // A click in the checkbox column toggles that row's tick without clearing other
            // selections, so records can be gathered across pages.
            if (e.ColumnIndex == 0)
            {
                this.dgvCustomerData.SuspendLayout();
                dgvCustomerData.SelectionChanged -= dgvCustomerData_SelectionChanged;
                // The cast needs a non-null value. The page loaders give every row false or true
                // in this cell.
                if ((bool)dgvCustomerData.Rows[e.RowIndex].Cells[0].Value)
                {
                    dgvCustomerData.Rows[e.RowIndex].Cells[0].Value = false;
                }
                else
                {
                    dgvCustomerData.Rows[e.RowIndex].Cells[0].Value = true;
                }
                UpdateCheckedIDs();

                // The header checkbox is synchronised with its handler detached: checked only when
                // every filtered ID is selected. For example, 14 of 14 checks it and 13 of 14
                // unchecks it.
                checkBox1.CheckedChanged -= HeaderCheckBox_Click;
                if (selectedIDs.Count < customerIDs.Count)
                {
                    checkBox1.Checked = false;
                }
                if (selectedIDs.Count == customerIDs.Count)
                {
                    checkBox1.Checked = true;
                }
                checkBox1.CheckedChanged += HeaderCheckBox_Click;

                if (selectedIDs.Count == 0)
                {
                    this.MasterControl.EnableButtons(false);
                }
                else
                {
                    this.MasterControl.EnableButtons(true);
                }

                // Row selection is then made to match the ticks, with previews suppressed and
                // SelectionChanged still detached, so the mirror does not run back into the lists.
                updatePicture = false;
                foreach (DataGridViewRow row in dgvCustomerData.Rows)
                {
                    if ((bool)row.Cells[0].Value)
                    {
                        row.Selected = true;
                    }
                    else
                    {
                        row.Selected = false;
                    }
                }
                dgvCustomerData.ResumeLayout(false);
                dgvCustomerData.PerformLayout();
                updatePicture = true;

                dgvCustomerData.SelectionChanged += dgvCustomerData_SelectionChanged;

                // Only a row that ended up ticked is previewed; unticking leaves the preview as it
                // was.
                if (dgvCustomerData.Rows[e.RowIndex].Selected)
                {
                    UpdatePreviewPicture(Convert.ToString(dgvCustomerData.Rows[e.RowIndex].Tag));
                }
            }
            else if (e.Button == MouseButtons.Left && !System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl) && e.Button == MouseButtons.Left)
            {
                savedIds.Clear();
                selectedIDs.Clear();
                preloadIDs.Clear();

                UpdateSelectedIdsList();

                try
                {
                    if (dgvCustomerData.Rows[e.RowIndex].Selected)
                    {
                        UpdatePreviewPicture(Convert.ToString(dgvCustomerData.Rows[e.RowIndex].Tag));
                    }
                }
                catch (Exception)
                {

                }
                // The header checkbox is unchecked with its handler detached, so clearing it does
                // not also run deselect-all.
                checkBox1.CheckedChanged -= HeaderCheckBox_Click;
                checkBox1.Checked = false;
                checkBox1.CheckedChanged += HeaderCheckBox_Click;

            }
            else if (e.Button == MouseButtons.Right)
            {
                try
                {
                    // A right click on an unselected row selects only that row, so the context
                    // menu acts on the row under the cursor. A right click inside an existing
                    // selection keeps it.
                    int currentMouseOverRow = e.RowIndex;
                    DataGridViewRow activeRow = dgvCustomerData.Rows[currentMouseOverRow];
                    if (!activeRow.Selected)
                    {
                        foreach (DataGridViewRow row in dgvCustomerData.Rows)
                        {
                            if (row.Index != currentMouseOverRow)
                            {
                                if (row.Selected)
                                {
                                    row.Selected = false;
                                }
                            }
                        }
                        activeRow.Selected = true;
                    }
                    contextCustomerData.Show(Cursor.Position);
                }
                catch (Exception)
                {
                }
            }
        }

        private void dgvCustomerData_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Double clicks on the header are ignored. Users without edit rights get nothing.
                if (e.RowIndex >= 0)
                {
                    if (!frmMainApp.GetCurrentUser().userRole.editData)
                    {
                        return;
                    }
                    editData_Click(this, new EventArgs());
                }
            }
            catch (Exception)
            {
            }

        }

        public void DeleteData()
        {
            deleteData_Click(this, new EventArgs());
        }

        private void deleteData_Click(object sender, EventArgs e)
        {
            // Nothing happens with an empty selection or without edit rights.
            if (GetSelectedUserIDs().Count == 0)
            {
                return;
            }
            if (!frmMainApp.GetCurrentUser().userRole.editData)
            {
                return;
            }
            // The worker is given the selectedIDs list object itself. Its count is shown in the
            // Yes/No confirmation, together with the irreversible-action text.
            List<string> currentSelectedIDs = this.selectedIDs;
            generalProgress = new frmGeneralProgress(currentSelectedIDs.Count, 0);
            DialogResult result = MessageBox.Show($"{LocaleWrapper.GetMsg(localeComponent.Counter_Data)}: {currentSelectedIDs.Count}? {LocaleWrapper.GetMsg(localeComponent.ActionIrreversible)}", LocaleWrapper.GetMsg(localeComponent.Btn_Delete), MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                BackgroundWorker deleteWorker = new BackgroundWorker();
                deleteWorker.WorkerReportsProgress = true;
                deleteWorker.ProgressChanged += SendCloudReq_ProgressChanged;
                deleteWorker.DoWork += DeleteWorker_DoWork;
                deleteWorker.RunWorkerCompleted += DeleteWorker_RunWorkerCompleted;
                deleteWorker.RunWorkerAsync(currentSelectedIDs);
                // ShowDialog blocks until the progress dialog is closed.
                // DeleteWorker_RunWorkerCompleted does not close it;
                // backgroundPager_RunWorkerCompleted closes it when it is still visible.
                generalProgress.ShowDialog();
                BackgroundWorker deleteWalletWorker = new BackgroundWorker();
                deleteWalletWorker.DoWork += DeleteWallet_DoWork;
                deleteWalletWorker.RunWorkerCompleted += DeleteWallet_RunWorkerCompleted;
                // The IDs are copied into a new list for the wallet worker.
                List<string> deleteWalletList = new List<string>();
                foreach (string id in currentSelectedIDs)
                {
                    deleteWalletList.Add(id);
                }
                deleteWalletWorker.RunWorkerAsync(deleteWalletList);
            }
        }

        private void DeleteWallet_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void DeleteWallet_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void DeleteWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After deleting, the selection is emptied and the rows unticked. The header checkbox
            // is reset with its handler detached so it does not start deselect-all.
            preloadIDs.Clear();
            savedIds.Clear();
            selectedIDs.Clear();
            this.dgvCustomerData.SuspendLayout();
            foreach (DataGridViewRow row in dgvCustomerData.Rows)
            {
                row.Selected = false;
                row.Cells[0].Value = false;
            }
            checkBox1.CheckedChanged -= HeaderCheckBox_Click;
            checkBox1.Checked = false;
            checkBox1.CheckedChanged += HeaderCheckBox_Click;
            // Reloads with clearList false, so the page control keeps its page and only its total
            // changes.
            LoadCustomerIDs(filterList, search.searchTerm, false);
        }

        private void DeleteWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker comes from sender, because deleteWorker is a local variable in
            // deleteData_Click.
            BackgroundWorker worker = sender as BackgroundWorker;
            List<string> currentSelectedIDs = (List<string>)e.Argument;
            bool sendProtocol = frmMainApp.GetSysConfig().privacyActive;
            DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
            DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);
            customerDB.Connect();
            db.Connect();
            List<SystemField> systemFields = db.GetSystemFields();
            List<CustomerField> customerColumns = customerDB.GetCustomerColumns(sysConfig.customerTable, false, "");
            // Column configurations are matched once so every record is loaded with the same
            // configured columns.
            DatabaseWrapper.MatchColumnConfigs(db.GetColumnConfigurations(), ref customerColumns, ref systemFields);
            foreach (string id in currentSelectedIDs)
            {
                // Progress is reported before each record, so the dialog steps once per ID even
                // when a record fails.
                worker.ReportProgress(0);
                try
                {

                    SkyProtocolEntry entry = new SkyProtocolEntry();
                    entry.mappingID = frmMainApp.GetSysConfig().activeTableID;
                    entry.desc = ProtocolDesc.None;
                    entry.additionalDesc = "";
                    entry.customerId = id;
                    entry.result = 1;
                    string version = OfficeVersion.GetVersion();
                    IDO360_User u = frmMainApp.GetCurrentUser();
                    entry.swVersion = version;
                    entry.userId = u.userId;
                    entry.userAction = UserAction.DELETE;
                    // The whole record is loaded before deletion, because the protocol entry and
                    // the auto-export entry need its values and card type.
                    CCustomerData currentdata = customerDB.InitCustomerDataObject(sysConfig, systemFields);
                    currentdata.primaryKeyValue = id;
                    foreach (CustomerField field in customerColumns)
                    {
                        currentdata.customerDataList.Add(new CustomerDBData() { column = field });
                    }
                    customerDB.GetCustomerEntryData(ref currentdata);
                    db.GetSystemEntryData(ref currentdata);
                    DatabaseWrapper.MapCustomerValuesToSystem(ref currentdata, cardtypes, users);

                    if (currentdata.cardtype > 0)
                    {
                        entry.cardtype = currentdata.cardtype;
                        // Name and version come from the card type list. If the record's card type
                        // is not in that list, First throws and the record is skipped by the catch
                        // below without being deleted.
                        entry.cardtypeName = cardtypes.Where(x => x.cardTypeId == entry.cardtype).ToList().First().name;
                        entry.cardtypeVer = cardtypes.Where(x => x.cardTypeId == entry.cardtype).ToList().First().versionNumber;
                    }
                    else
                    {
                        entry.cardtypeVer = entry.cardtype = 0;
                        entry.cardtypeName = "";
                    }

                    // The protocol entry is written before any data is removed, while the record
                    // can still be read.
                    db.InsertProtocolEntry(entry, currentdata);

                    if (LicenseWrapper.AutoExportActive())
                    {
                        // The auto-export delete entry is written only when auto export is
                        // licensed and the system database is Access.
                        if (config.systemDBConfig.dbType == DB_TYPE.ACCESS)
                        {
                            db.InsertAutoExportEntry(currentdata, ExportAction.DELETE);
                        }
                    }
                    // The picture file, then the customer row, then the system reference are
                    // deleted. A failure at any step skips the rest for this record without a
                    // message.
                    PictureFromFileWrapper pRef = new PictureFromFileWrapper(sysConfig.pictureConfig);
                    pRef.DeletePictureFromFile(id);

                    customerDB.DeleteCustomerEntry(id);
                    db.DeleteSystemReference(id);
                }
                catch (Exception)
                {
                }
            }
            customerDB.Disconnect();
            db.Disconnect();
        }

        /// <summary>
        /// This method call the edit view and hand over the ids
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 

        public void EditClicked()
        {
            editData_Click(this, new EventArgs());
        }

        private void editData_Click(object sender, EventArgs e)
        {
            // Nothing happens with an empty selection or without edit rights.
            if (GetSelectedUserIDs().Count == 0)
            {
                return;
            }
            if (!frmMainApp.GetCurrentUser().userRole.editData)
            {
                return;
            }

            // Merges the visible selection into savedIds before the edit view is opened.
            SaveSelectedIds();
            // With one record selected, the edit view gets the whole filtered list together with
            // that record's ID. With several, it gets only the selected IDs and an empty ID.
            if (GetSelectedUserIDs().Count == 1)
            {
                mainApp.SwitchToEditCustomerData(customerIDs, GetSelectedUserIDs()[0]);
                return;
            }

            else
            {
                mainApp.SwitchToEditCustomerData(GetSelectedUserIDs(), "");
            }
        }

        internal List<string> GetSelectedUserIDs()
        {
            // Refreshes the lists from the checkbox cells and then from row selection. Each call
            // also starts the two button-state workers again.
            this.dgvCustomerData.SuspendLayout();
            UpdateCheckedIDs();
            UpdateSelectedIdsList();
            this.dgvCustomerData.ResumeLayout(false);
            this.dgvCustomerData.PerformLayout();
            // Returns the live savedIds list. Callers that keep it see later changes, and a later
            // reassignment of the field does not update a list they already hold.
            return savedIds;
        }

        private void dgvCustomerData_Sorted(object sender, EventArgs e)
        {
            // Reloads the IDs with the current sort state; if the grid reports a sorted column,
            // its order and index are stored and the IDs are loaded again. Both loads keep the
            // selection.
            LoadCustomerIDs(filterList, search.searchTerm, false);
            DataGridViewColumn sortedColumn = dgvCustomerData.SortedColumn;
            if (sortedColumn != null)
            {
                currentOrder = dgvCustomerData.SortOrder;
                currentColIndex = sortedColumn.Index;
                LoadCustomerIDs(filterList, search.searchTerm, false);
            }
        }

        /// <summary>
        /// Adjust the number of rows after a size change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCustomerData_SizeChanged(object sender, EventArgs e)
        {
            AdjustElemsToSize();
        }
        private void AdjustElemsToSize()
        {
            // A zero height happens while the control is hidden or minimised and would give a
            // negative row count.
            if (dgvCustomerData.Height == 0)
                return;
            // An unchanged height returns at once, so repeated size events do not reload the same
            // page.
            if (currentHeight != dgvCustomerData.Height)
            {
                currentHeight = dgvCustomerData.Height;
            }
            else
            {
                return;
            }
            // 40 px are allowed for the header and each row takes 40 px, matching
            // RowTemplate.Height. For example, a 488 px grid gives (488 - 40) / 40 = 11 rows.
            int newStepValue = (dgvCustomerData.Height - 40) / 40;

            numOfSteps = newStepValue;
            ucPageInfo.UpdateDisplaystep(newStepValue);

            // The page keeps its start and gets the new length. For example, from 22 with 11 rows
            // loads indexes 22 to 32.
            if (customerIDs.Count > 0)
            {
                to = from + newStepValue;
                PAGE_CHANGED(from, to);
            }
        }

        private void protocolMenu_Click(object sender, EventArgs e)
        {
            // The protocol applies to exactly one record; with none or several selected, nothing
            // happens.
            List<string> selection = GetSelectedUserIDs();
            if (selection.Count > 1)
            {
                return;
            }
            if (selection.Count == 0)
            {
                return;
            }

            // The main form is blurred and the protocol form prepared in the background with this
            // control passed in. Notify is the step that shows the dialog and removes the blur.
            mainApp.Blur();
            frmCustomerProtocol protocol = new frmCustomerProtocol(0, selection[0]);
            protocol.InitBackground(this);
        }

        public void Notify(frmCustomerProtocol frmCustomerProtocol)
        {
            // Clears the form's reference to this control before showing it modally, then removes
            // the blur when the dialog closes.
            frmCustomerProtocol.ctrl = null;
            frmCustomerProtocol.ShowDialog();
            mainApp.Unblur();
        }

        public void HistoryClicked()
        {
            protocolMenu_Click(this, new EventArgs());
        }

        public void EncodeOnlyClicked()
        {
            // GetSelectedUserIDs is called twice; the second call refreshes the lists again and
            // returns the list used below.
            if (GetSelectedUserIDs().Count == 0)
                return;

            List<string> customerCardsIDs = GetSelectedUserIDs();

            // Encode-only runs in kiosk mode with no card type passed to the printer thread.
            // Preparing coding files for the selection's card types must succeed first.
            bool kioskMode = true;
            IDO360_CardType ct = null;

            if (!PrepareCodingWrapper.PrepareCodingFiles(GetCardtypes(customerCardsIDs), config, true, this.Handle, true))
            {
                return;
            }
            if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_ProduceCards) + customerCardsIDs.Count.ToString(), "", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                mainApp.StartPrinterThread(customerCardsIDs, ct, kioskMode);
            }
        }

        /// <summary>
        /// This method returns the necessary card types
        /// </summary>
        /// <returns></returns>
        private List<int> GetCardtypes(List<string> currentSelectedIDs)
        {
            // Returns the distinct card types of the given records, taken from the system database
            // or from the mapped customer column. Unlike the button checks, no default card type
            // is used here, so records without one add nothing.
            List<int> cardtypesFound = new List<int>();

            DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
            db.Connect();

            bool useCustomerValue = false;
            string columnname = "";
            try
            {
                List<ColumnConfiguration> list = db.GetColumnConfigurations();
                List<SystemField> list2 = db.GetSystemFields();
                DatabaseWrapper.MatchSystemColConfigNeutral(list, ref list2);
                if (DatabaseWrapper.UseCustomerCardtypeValue(list2, ref columnname))
                {
                    useCustomerValue = true;
                }
            }
            catch (Exception)
            {
            }
            if (!useCustomerValue)
            {
                foreach (string id in currentSelectedIDs)
                {
                    try
                    {
                        int cardType = db.GetCustomerCardtype(id);
                        if (cardType == 0)
                        {
                            continue;
                        }
                        cardtypesFound.Add(cardType);
                    }
                    catch (Exception ex)
                    {
                        // A read error disconnects, shows the error right away (this runs on the
                        // UI thread) and returns an empty list. Callers then prepare printing for
                        // no card types.
                        db.Disconnect();
                        Cursor.Show();
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_Database) + ": " + ex.Message);
                        return new List<int>();
                    }
                }
            }
            else
            {
                DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);
                customerDB.Connect();
                foreach (string id in currentSelectedIDs)
                {
                    try
                    {
                        string type = customerDB.GetCustomerCardtypeFromTable(id, columnname);
                        if (string.IsNullOrEmpty(type))
                        {
                            continue;
                        }
                        int id2 = DatabaseWrapper.GetCardtypeFromString(cardtypes, type);
                        if (id2 != 0)
                        {
                            cardtypesFound.Add(id2);
                        }
                    }
                    catch (Exception ex)
                    {
                        customerDB.Disconnect();
                        Cursor.Show();
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_Database) + ": " + ex.Message);
                        return new List<int>();
                    }
                }
                customerDB.Disconnect();
            }

            // The cursor is shown again here because callers hide it before calling.
            Cursor.Show();
            cardtypesFound = cardtypesFound.Distinct().ToList();
            return cardtypesFound;
        }

        public void PrintClicked()
        {
            printData_Click(this, new EventArgs());
        }

        private IDO360_CardType PrepareForPrinting(List<int> cardtypes, ref bool kioskMode, ref bool Cancel)
        {
            // One card type allows per-type choices before printing. Zero or several card types go
            // to the else branch, where only the coding files are prepared and ct stays null.
            DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
            IDO360_CardType ct = null;
            if (cardtypes.Count == 1)
            {
                ct = db.GetCardtype(cardtypes[0], false, 0, true, true);
                db.Disconnect();

                // The pre-print dialog lets the user override front, back, coding and kiosk mode
                // for this run only. Cancelling it cancels printing.
                if (ct.prePrintDialog)
                {
                    frmPreprintDialog pre = new frmPreprintDialog(ct.printFront, ct.printBack, ct.code);
                    if (pre.ShowDialog() == DialogResult.OK)
                    {
                        ct.printFront = pre.printF;
                        ct.printBack = pre.printB;
                        ct.code = pre.code;

                        kioskMode = pre.kioskMode;
                    }
                    else
                    {
                        Cancel = true;
                    }
                }
                else
                {
                    // A card type that only encodes, with a printer configured (printerType above
                    // 0), offers to encode only, which switches to kiosk mode.
                    if (!ct.printFront && !ct.printBack && ct.code && new HardwareConfig().GetHardwareSettings().printerType > 0)
                    {
                        DialogResult dr = MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EncodeOnly) + "?", "", MessageBoxButtons.YesNo);
                        if (dr == DialogResult.Yes)
                        {
                            kioskMode = true;
                        }
                    }
                }

                if (!string.IsNullOrEmpty(new HardwareConfig().GetHardwareSettings().encoderName))
                {
                    if (ct.code)
                    {
                        // With the NoBuiltInEncoder setting, coding is dropped unless the run is
                        // in kiosk mode.
                        if (new HardwareConfig().GetHardwareSettings().encoderName.Equals(ENCODER.NoBuiltInEncoder))
                        {
                            if (!kioskMode)
                            {
                                ct.code = false;
                            }
                        }
                    }
                }

                // Coding files are prepared only when coding is still on; a failure cancels
                // printing.
                if (ct.code)
                {
                    if (!PrepareCodingWrapper.PrepareCodingFiles(cardtypes, config, false, this.Handle, false))
                    {
                        Cancel = true;
                    }
                }
            }
            else
            {
                bool prepared = PrepareCodingWrapper.PrepareCodingFiles(cardtypes, config, false, this.Handle, true);
                if (!prepared)
                {
                    db.Disconnect();
                    Cancel = true;
                }
            }
            return ct;
        }

        private void printData_Click(object sender, EventArgs e)
        {
            // The owning context menu is closed first, so it does not stay open over the dialogs
            // that follow.
            ToolStripMenuItem clickedItem = sender as ToolStripMenuItem;
            ContextMenuStrip ownerMenuStrip;
            if (clickedItem != null)
            {
                ownerMenuStrip = clickedItem.Owner as ContextMenuStrip;
                if (ownerMenuStrip != null)
                {
                    ownerMenuStrip.Close();
                }
            }
            if (GetSelectedUserIDs().Count == 0)
                return;

            Cursor.Hide();
            // Card types are resolved with the cursor hidden; GetCardtypes shows it again.
            List<string> currentSelectedIDs = GetSelectedUserIDs();
            List<int> cardtypesFound = GetCardtypes(currentSelectedIDs);
            Cursor.Show();

            bool Cancel = false;
            bool kioskMode = false;

            // May change kioskMode, or set Cancel after a dialog is cancelled or coding
            // preparation fails.
            IDO360_CardType ct = PrepareForPrinting(cardtypesFound, ref kioskMode, ref Cancel);

            if (Cancel)
            {
                return;
            }

            if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_ProduceCards) + currentSelectedIDs.Count.ToString(), "", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                mainApp.StartPrinterThread(currentSelectedIDs, ct, kioskMode);
            }
        }

        public void UpdateDisplayedData()
        {
            // Reloads the rows of the current page without filtering again, for example after a
            // record was edited.
            PAGE_CHANGED(from, to);
        }

        /// <summary>
        /// This method change the ctype of the users
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Item_Click(object sender, EventArgs e)
        {
            // Without edit rights nothing happens.
            if (!frmMainApp.GetCurrentUser().userRole.editData)
            {
                return;
            }
            int cardType = 0;
            // The clicked item's Tag holds the target card type ID, 0 for no card type;
            // SetConfiguration sets it as an int, so the unboxing cast matches.
            cardType = (int)((ToolStripMenuItem)sender).Tag;
            List<string> changeIDs = GetSelectedUserIDs();

            BackgroundWorker changeCard = new BackgroundWorker();
            changeCard.WorkerReportsProgress = true;
            changeCard.ProgressChanged += SendCloudReq_ProgressChanged;
            changeCard.DoWork += ChangeCard_DoWork;
            changeCard.RunWorkerCompleted += ChangeCard_RunWorkerCompleted;
            // The worker is started before the modal dialog is shown. The completion handler
            // closes the dialog; the worker reports progress once for each record it processes.
            changeCard.RunWorkerAsync(new List<object>() { cardType, changeIDs });

            generalProgress = new frmGeneralProgress(changeIDs.Count, 0);
            generalProgress.ShowDialog();
        }

        private void ChangeCard_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A false result means at least one record's card ID did not fit the new card type's
            // numbering range; those records were not changed.
            generalProgress.Close();
            if (!(bool)e.Result)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_CardIdNotInRange));
            }
            // Reloads with clearList false so the page and selection remain.
            LoadCustomerIDs(filterList, search.searchTerm, false);
        }

        private bool CardIdInRange(BigInteger cardId, int newCardType)
        {
            // Decides whether a card ID may stay when the record moves to newCardType.
            bool result = false;
            // A card ID of 0 (none) always fits.
            if (cardId == 0)
            {
                return true;
            }

            // Moving to no card type: with global auto numbering the ID must lie within
            // autoNumFrom..autoNumTo inclusive; without it any ID fits.
            if (newCardType == 0)
            {
                SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
                if (sysConfig.globalAutoNum)
                {
                    if (cardId >= sysConfig.autoNumFrom && cardId <= sysConfig.autoNumTo)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // A type with auto numbering needs numFrom <= ID <= numTo; for example, range 1000
                // to 1999 rejects 2500. A type without auto numbering accepts any ID. An ID of a
                // type not in the list is rejected.
                foreach (IDO360_CardType ct in this.cardtypes)
                {
                    if (ct.cardTypeId == newCardType)
                    {
                        if (ct.autoNum)
                        {
                            if (cardId >= ct.numFrom && cardId <= ct.numTo)
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }

            return result;
        }

        private void ChangeCard_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = true;
            // The argument is [card type ID, list of record IDs], as built by Item_Click.
            int cardType = (int)((List<object>)e.Argument)[0];
            List<string> changeIDs = (List<string>)((List<object>)e.Argument)[1];

            DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
            DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);
            customerDB.Connect();
            systemDB.Connect();
            List<ColumnConfiguration> colConfig = systemDB.GetColumnConfigurations();
            List<SystemField> systemFields = systemDB.GetSystemFields();
            List<CustomerField> customerColumns = customerDB.GetCustomerColumns(frmMainApp.GetSysConfig().customerTable, false, "");
            foreach (string id in changeIDs)
            {
                CCustomerData currentData = customerDB.InitCustomerDataObject(frmMainApp.GetSysConfig(), systemFields);
                currentData.primaryKeyValue = id;
                // Column configurations are applied so GetMappingColumnName can find which
                // customer columns hold the card type and the card ID.
                DatabaseWrapper.MatchSystemColumnConfigs(colConfig, ref currentData.systemDataList);

                // Only the mapped card type column and card ID column are added to the record, so
                // the customer read fetches just those two values.
                string column = DatabaseWrapper.GetMappingColumnName(currentData, ESystemField.sys_cardTypeId);
                if (!string.IsNullOrEmpty(column))
                {
                    foreach (CustomerField customerField in customerColumns)
                    {
                        if (customerField.name.Equals(column))
                        {
                            CustomerDBData newData = new CustomerDBData();
                            newData.column = customerField;
                            currentData.customerDataList.Add(newData);
                            break;
                        }
                    }
                }
                string column2 = DatabaseWrapper.GetMappingColumnName(currentData, ESystemField.sys_cardId);
                if (!string.IsNullOrEmpty(column2))
                {
                    foreach (CustomerField customerField in customerColumns)
                    {
                        if (customerField != null)
                        {
                            if (customerField.name.Equals(column2))
                            {
                                CustomerDBData newData = new CustomerDBData();
                                newData.column = customerField;
                                currentData.customerDataList.Add(newData);
                                break;
                            }
                        }
                    }
                }



                customerDB.GetCustomerEntryData(ref currentData);
                systemDB.GetSystemEntryData(ref currentData);
                DatabaseWrapper.MapCustomerValuesToSystem(ref currentData, cardtypes, users);

                // The card ID is parsed as a BigInteger, so long numeric IDs fit. A null or
                // unparsable value stays 0, which always passes the range check.
                BigInteger cardId = 0;
                foreach (SystemDBData d in currentData.systemDataList)
                {
                    if (d.column.systemField == ESystemField.sys_cardId)
                    {
                        try
                        {
                            cardId = d.value == null ? 0 : BigInteger.Parse(d.value.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                try
                {
                    // A record that fails the range check is skipped and marks the whole run
                    // false. continue also skips the ReportProgress call at the end of the loop.
                    if (!CardIdInRange(cardId, cardType))
                    {
                        e.Result = false;
                        continue;
                    }

                    string cardTypeName = "";
                    foreach (IDO360_CardType ct in this.cardtypes)
                    {
                        if (ct.cardTypeId == cardType)
                        {
                            cardTypeName = ct.name;
                            break;
                        }
                    }

                    // A deep copy is made by serialising and deserialising through Json.NET,
                    // before any change, so the auto-export entry can hold the old state next to
                    // the new one.
                    CCustomerData old = (CCustomerData)JsonConvert.DeserializeObject(JsonConvert.SerializeObject(currentData), typeof(CCustomerData));

                    // SetCardtype and SetUpdated change the record in memory.
                    // MapCustomerToSystemAtUpdate prepares it before the system card type is
                    // written.
                    DatabaseWrapper.SetCardtype(cardType, ref currentData, cardTypeName);
                    DatabaseWrapper.SetUpdated(frmMainApp.GetCurrentUser(), DateTime.Now, ref currentData);

                    DatabaseWrapper.MapCustomerToSystemAtUpdate(ref currentData);
                    systemDB.ChangeCustomerCardtype(currentData);
                    // The customer row is written only when the card type maps back to a customer
                    // column and the customer table is writable.
                    if (DatabaseWrapper.MapCardtypeToCustomer(ref currentData) && !sysConfig.customerTableReadOnly)
                    {
                        customerDB.UpdateCustomerEntry(currentData);
                    }

                    ProtocolWrapper.CreateProtocolEntry(UserAction.CHANGE_CARDTYPE, ProtocolDesc.None, "", 1, cardType, currentData);
                    if (LicenseWrapper.AutoExportActive())
                    {
                        if (config.systemDBConfig.dbType == DB_TYPE.ACCESS)
                        {
                            systemDB.InsertAutoExportEntry(currentData, ExportAction.UPDATE, old);
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure in the steps above writes a protocol entry with result 0 for
                    // this record; the loop continues with the next one.
                    ProtocolWrapper.CreateProtocolEntry(UserAction.CHANGE_CARDTYPE, ProtocolDesc.None, "", 0, cardType, currentData);
                }
                worker.ReportProgress(0);
            }
            customerDB.Disconnect();
            systemDB.Disconnect();
        }

        /// <summary>
        /// This method load the front and back picture on background
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void displayPicture_DoWork(object sender, DoWorkEventArgs e)
        {
            // Builds front and back card previews for one record. Any failure leaves blank white
            // images, which are still rounded and returned.
            string customerID = Convert.ToString(e.Argument);
            Image front = Resources.blank_white;
            Image back = Resources.blank_white;
            try
            {
                DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);
                DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
                List<ColumnConfiguration> list = systemDB.GetColumnConfigurations();
                List<CustomerField> customerColumns = customerDB.GetCustomerColumns(config.customerTable, false, "");
                List<SystemField> systemColumns = systemDB.GetSystemFields();
                CCustomerData currentData = customerDB.InitCustomerDataObject(sysConfig, systemColumns);
                DatabaseWrapper.MatchSystemColumnConfigs(list, ref currentData.systemDataList);
                currentData.primaryKeyValue = customerID;
                // The primary key column is left out of the data list; it is added as the first
                // column below from primaryKeyColumn and primaryKeyValue.
                foreach (CustomerField customerField in customerColumns)
                {
                    if (!customerField.name.Equals(sysConfig.customerPrimaryKey))
                    {
                        currentData.customerDataList.Add(new CustomerDBData() { column = customerField });
                    }
                }


                customerDB.GetCustomerEntryData(ref currentData);
                systemDB.GetSystemEntryData(ref currentData);
                DatabaseWrapper.MapCustomerValuesToSystem(ref currentData, cardtypes, users);
                // A record without a card type uses the default card type when one is enabled.
                if (currentData.cardtype == 0 && sysConfig.useDefaultCardtype)
                {
                    currentData.cardtype = sysConfig.defaultCardtypeId;
                }
                int cardtypeId = currentData.cardtype;
                IDO360_CardType type = systemDB.GetCardtype(cardtypeId, false, 0, false, true);
                // First throws if no picture field exists; the catch then leaves the blank
                // previews. Picture bytes are passed to the layout editor as Base64 text.
                SystemDBData photoDB = currentData.systemDataList.Where(x => x.column.systemField == ESystemField.sys_pictureData).ToList().First();
                string base64 = "";
                if (photoDB.value != null)
                {
                    base64 = Convert.ToBase64String((byte[])photoDB.value);
                }

                // Parallel lists for the report renderer: columns[i] names the value in values[i],
                // starting with the primary key.
                List<object> columns = new List<object>();
                List<object> values = new List<object>();

                CustomerField primaryColumn = new CustomerField();
                primaryColumn.type = DB_DataType.MEMO;
                primaryColumn.name = currentData.primaryKeyColumn;
                columns.Add(primaryColumn);
                values.Add(currentData.primaryKeyValue);
                foreach (CustomerDBData item in currentData.customerDataList)
                {
                    columns.Add(item.column);
                    values.Add(item.value);
                }
                foreach (SystemDBData item in currentData.systemDataList)
                {
                    columns.Add(item.column);
                    values.Add(item.value);
                }

                // The layout editor fills variable fields from the record; otherwise the report
                // renderer gets the columns and values. A null preview becomes blank.
                if (!string.IsNullOrEmpty(type.layoutFront))
                {
                    if (frmMainApp.useLayoutEditor)
                    {
                        List<VarFieldDesc> frontDescList = LayoutEditorWrapper.FillVarFieldDescValues(type.layoutFront, currentData, photoDB.column.systemFieldName, base64);
                        front = LayoutEditorWrapper.GetPreviewImage(type.layoutFront, frontDescList);
                    }
                    else
                    {
                        front = FastReportWrapper.GetPreview(columns, type.layoutFront, values, "");
                    }
                    if (front == null)
                    {
                        front = Resources.blank_white;
                    }
                    // A side that this card type does not print is shown in grayscale.
                    if (!type.printFront)
                    {
                        Bitmap bmpF = new Bitmap(front);
                        front = MakeGrayscale3(bmpF);
                    }
                }
                else
                {
                    // With no front layout, the report renderer gets an empty preview while the
                    // layout editor keeps the blank image.
                    if (!frmMainApp.useLayoutEditor)
                    {
                        front = FastReportWrapper.GetPreview(columns, "", null, "");
                    }
                }


                if (!string.IsNullOrEmpty(type.layoutBack))
                {
                    if (frmMainApp.useLayoutEditor)
                    {
                        List<VarFieldDesc> backDescList = LayoutEditorWrapper.FillVarFieldDescValues(type.layoutBack, currentData, photoDB.column.systemFieldName, base64);
                        back = LayoutEditorWrapper.GetPreviewImage(type.layoutBack, backDescList);
                    }
                    else
                    {
                        back = FastReportWrapper.GetPreview(columns, type.layoutBack, values, "");
                    }
                    if (back == null)
                    {
                        back = Resources.blank_white;
                    }
                    if (!type.printBack)
                    {
                        Bitmap bmpB = new Bitmap(back);
                        back = MakeGrayscale3(bmpB);
                    }
                }
                else
                {
                    if (!frmMainApp.useLayoutEditor)
                    {
                        back = FastReportWrapper.GetPreview(columns, "", null, "");
                    }
                }
            }
            catch (Exception)
            {
            }
            // Corner rounding differs by renderer: 25 for the layout editor and 10 for the report
            // renderer, matching the empty previews in HeaderCheckBox_Click.
            if (frmMainApp.useLayoutEditor)
            {
                front = RoundedImageWrapper.RoundCorners(front, 25, Color.White);
                back = RoundedImageWrapper.RoundCorners(back, 25, Color.White);
            }
            else
            {
                front = RoundedImageWrapper.RoundCorners(front, 10, Color.White);
                back = RoundedImageWrapper.RoundCorners(back, 10, Color.White);
            }
            // A full collection runs twice around pending finalizers, after the rendering objects
            // created above go out of use.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            List<Image> newImages = new List<Image> { front, back };
            e.Result = newImages;
        }

        /// <summary>
        /// This Method applies the images on the UI element
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void getDataSlave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The result is [front, back]; both are passed to the master control's preview.
            List<Image> images = (List<Image>)e.Result;
            this.MasterControl.changeLayoutPreview(images[0], images[1]);
        }

        /// <summary>
        /// This method prepare the background thread and the worker
        /// </summary>
        /// <param name="customerID"></param>
        private void UpdatePreviewPicture(string customerID)
        {
            // Empty IDs are ignored.
            if (string.IsNullOrEmpty(customerID))
            {
                return;
            }

            // A repeat request for the same record is skipped. The ID is stored before the worker
            // starts, so quick repeats are dropped even before the first preview arrives.
            if (currentySelected.Equals(customerID))
            {
                return;
            }

            currentySelected = customerID;
            BackgroundWorker displayPicture = new BackgroundWorker();
            displayPicture.DoWork += displayPicture_DoWork;
            displayPicture.RunWorkerCompleted += getDataSlave_RunWorkerCompleted;
            displayPicture.RunWorkerAsync(customerID);
        }

        /// <summary>
        /// Draws the image through a ColorMatrix so each output channel becomes 0.3 R + 0.59 G +
        /// 0.11 B and alpha is kept. For example, pure red (255, 0, 0) becomes about (76, 76, 76).
        /// </summary>
        private Bitmap MakeGrayscale3(Bitmap original)
        {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            using (Graphics g = Graphics.FromImage(newBitmap))
            {
                //create the grayscale ColorMatrix
                System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(
                    new float[][]
                    {
                        new float[] {0.3f, 0.3f, 0.3f, 0, 0},
                        new float[] {.59f, .59f, .59f, 0, 0},
                        new float[] {.11f, .11f, .11f, 0, 0},
                        new float[] {0, 0, 0, 1, 0},
                        new float[] {0, 0, 0, 0, 1}
                    });

                //create some image attributes
                using (ImageAttributes attributes = new ImageAttributes())
                {
                    //set the color matrix attribute
                    attributes.SetColorMatrix(colorMatrix);

                    //draw the original image on the new image
                    //using the grayscale color matrix

                    g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
                                0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);
                }
            }

            // The caller gets a new bitmap; the original is left unchanged.
            return newBitmap;
        }

        private void dgvCustomerData_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // A selection change caused by a checkbox cell click is handled by CellMouseClick,
                // so this handler stops here to avoid handling it twice.
                if (this.dgvCustomerData.CurrentCell != null)
                {
                    if (dgvCustomerData.CurrentCell.ColumnIndex == 0 && dgvCustomerData.CurrentCell.RowIndex >= 0)
                    {
                        return;
                    }
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // Rebuilds the lists from row selection. Buttons are enabled only when something
                // is selected.
                UpdateSelectedIdsList();
                if (selectedIDs.Count == 0)
                {
                    this.MasterControl.EnableButtons(false);
                }
                else
                {
                    this.MasterControl.EnableButtons(true);
                }
                // The header checkbox is synchronised with its handler detached, so it does not
                // start select-all or deselect-all.
                checkBox1.CheckedChanged -= HeaderCheckBox_Click;
                if (selectedIDs.Count < customerIDs.Count)
                {
                    checkBox1.Checked = false;
                }

                if (selectedIDs.Count == customerIDs.Count)
                {
                    checkBox1.Checked = true;
                }
                checkBox1.CheckedChanged += HeaderCheckBox_Click;
            }
            catch (Exception)
            {
            }

            try
            {
                dgvCustomerData.SuspendLayout();
                // Each row's checkbox is made to match its selection, so both views of the
                // selection agree.
                foreach (DataGridViewRow row in dgvCustomerData.Rows)
                {
                    if (row.Selected)
                    {
                        row.Cells[0].Value = true;
                    }
                    else
                    {
                        row.Cells[0].Value = false;
                    }
                }

                dgvCustomerData.ResumeLayout(false);
                dgvCustomerData.PerformLayout();
            }
            catch (Exception)
            {
                Cursor.Show();
            }

            try
            {
                // The preview follows the last entry of savedIds unless a bulk change has turned
                // previews off.
                if (updatePicture)
                {
                    List<string> ids = GetSelectedUserIDs();
                    if (ids.Count != 0)
                    {
                        UpdatePreviewPicture(ids.Last());
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void selectAllMenu_Click(object sender, EventArgs e)
        {
            // Same path as ticking the header checkbox.
            SelectAllData();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Five lines from darker to lighter gray, each one pixel lower and one pixel further
            // right, give a soft shadow along the top edge.
            Color[] colors = new Color[5];
            colors[0] = Color.FromArgb(181, 181, 181);
            colors[1] = Color.FromArgb(195, 195, 195);
            colors[2] = Color.FromArgb(211, 211, 211);
            colors[3] = Color.FromArgb(225, 225, 225);
            colors[4] = Color.FromArgb(235, 235, 235);

            Pen pen = new Pen(colors[0]);
            Control ctr = sender as Control;
            using (pen)
            {
                Point start = new Point(1, 1);
                for (int i = 0; i < 5; i++)
                {
                    pen.Color = colors[i];
                    e.Graphics.DrawLine(pen, start.X + i, start.Y, start.X + ctr.Width + i + 2, start.Y);
                    start.Y = start.Y + 1;
                }
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            // Five near-vertical lines from darker to lighter gray along the left edge, as tall as
            // the grid plus the page control, each one pixel shorter than the last.
            Color[] colors = new Color[5];
            colors[0] = Color.FromArgb(181, 181, 181);
            colors[1] = Color.FromArgb(195, 195, 195);
            colors[2] = Color.FromArgb(211, 211, 211);
            colors[3] = Color.FromArgb(225, 225, 225);
            colors[4] = Color.FromArgb(235, 235, 235);

            Pen pen = new Pen(colors[0]);
            using (pen)
            {
                Point start = new Point(0 - 0, 0);
                for (int i = 0; i < 5; i++)
                {
                    pen.Color = colors[i];
                    e.Graphics.DrawLine(pen, start.X + i + 2, start.Y, start.X + i, start.Y + dgvCustomerData.Height + ucPageInfo.Height + 5 - i);
                    start.Y = start.Y + 1;
                }
            }
        }

        private void pnOutline_Paint(object sender, PaintEventArgs e)
        {
            Control ctrl = (sender as Control);
            // Draws a light gray rounded outline with arcs of size 10 at the four corners, then
            // fills a small gray patch at the bottom-right corner.
            int cornerRadius = 10;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            System.Drawing.Drawing2D.GraphicsPath drawPath = new System.Drawing.Drawing2D.GraphicsPath();
            drawPath.AddArc(0, 0, cornerRadius, cornerRadius, 180, 90);
            drawPath.AddArc(ctrl.Width - cornerRadius, 0, cornerRadius, cornerRadius, 270, 90);
            drawPath.AddArc(ctrl.Width - cornerRadius, ctrl.Height - cornerRadius, cornerRadius, cornerRadius, 0, 90);
            drawPath.AddArc(0, ctrl.Height - cornerRadius, cornerRadius, cornerRadius, 90, 90);
            drawPath.AddLine(0, ctrl.Height - cornerRadius, 0, cornerRadius / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), drawPath);
            drawPath = new System.Drawing.Drawing2D.GraphicsPath();
            drawPath.AddArc(ctrl.Width - cornerRadius, ctrl.Height - cornerRadius, cornerRadius, cornerRadius, 0, 90);
            drawPath.AddLine(ctrl.Width - cornerRadius, ctrl.Height, ctrl.Width, ctrl.Height);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), drawPath);
        }

        private void panel1_Paint_1(object sender, PaintEventArgs e)
        {
            // For each child control, draws five lines from darker to lighter gray along its
            // bottom and right edges as a drop shadow. A white arc at the bottom-right corner then
            // covers where the two shadows cross.
            Color[] colors = new Color[5];
            colors[0] = Color.FromArgb(181, 181, 181);
            colors[1] = Color.FromArgb(195, 195, 195);
            colors[2] = Color.FromArgb(211, 211, 211);
            colors[3] = Color.FromArgb(225, 225, 225);
            colors[4] = Color.FromArgb(235, 235, 235);

            Pen pen = new Pen(colors[2]);
            using (pen)
            {
                Control pnOutline = (sender as Control);
                foreach (Control ctrl in pnOutline.Controls)
                {
                    Point start = ctrl.Location;
                    start.Y += ctrl.Height;


                    for (int i = 0; i < 5; i++)
                    {
                        pen.Color = colors[i];
                        e.Graphics.DrawLine(pen, start.X + i + 2, start.Y, start.X + ctrl.Width + i, start.Y);
                        e.Graphics.DrawLine(pen, start.X + ctrl.Width + i, start.Y - ctrl.Height + 2, start.X + ctrl.Width + i, start.Y);
                        start.Y = start.Y + 1;
                    }

                    System.Drawing.Drawing2D.GraphicsPath drawPath = new System.Drawing.Drawing2D.GraphicsPath();
                    drawPath.AddArc(ctrl.Width + ctrl.Location.X, ctrl.Height + ctrl.Location.Y, 15, 15, 0, -90);
                    drawPath.AddLine((ctrl.Location.X + ctrl.Width), ctrl.Location.Y + ctrl.Height + 5, (ctrl.Location.X + ctrl.Width + 5), ctrl.Location.Y + ctrl.Height + 5);
                    e.Graphics.FillPath(Brushes.White, drawPath);
                }
            }
        }

        private void dgvCustomerData_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
        }

        private void dgvCustomerData_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The checkbox column cannot be sorted.
            if (e.ColumnIndex == 0)
            {
                return;
            }
            currentColIndex = e.ColumnIndex;
            // Only one column shows a sort glyph; all other data columns are reset.
            for (int i = 1; i < dgvCustomerData.Columns.Count; i++)
            {
                if (i != currentColIndex)
                {
                    dgvCustomerData.Columns[i].HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
            // Clicking cycles None to Ascending to Descending to Ascending, so a column once
            // sorted does not return to unsorted.
            switch (dgvCustomerData.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection)
            {
                case SortOrder.None: dgvCustomerData.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending; break;
                case SortOrder.Ascending: dgvCustomerData.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending; break;
                case SortOrder.Descending: dgvCustomerData.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending; break;
                default: break;
            }
            // The glyph becomes the sort order for the next load, which sorts in the databases and
            // keeps the selection.
            currentOrder = dgvCustomerData.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection;
            LoadCustomerIDs(filterList, search.searchTerm, false);
        }

        private void dgvCustomerData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        private void printReport_Click(object sender, EventArgs e)
        {
            if (GetSelectedUserIDs().Count == 0)
            {
                return;
            }

            // The worker gets a copy of selectedIDs, so later changes to the selection do not
            // affect the run.
            List<string> currentSelectedIDs = new List<string>();
            foreach (string id in this.selectedIDs)
            {
                currentSelectedIDs.Add(id);
            }
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += PrintReportWorker_DoWork;
            worker.RunWorkerCompleted += PrintReportWorker_RunWorkerCompleted;
            worker.RunWorkerAsync(currentSelectedIDs);
        }

        private void PrintReportWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The first worker returns only the records that have a printed date; with none, the
            // user is told report printing is not possible.
            List<string> result = (List<string>)e.Result;
            if (result.Count == 0)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.printReportNotPossible), LocaleWrapper.GetMsg(localeComponent.Txt_PrintReport), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The confirmation uses the singular or plural data word depending on the count.
            if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_PrintReport) + ": " + $"{result.Count} {(result.Count == 1 ? LocaleWrapper.GetMsg(localeComponent.Data_singular) : LocaleWrapper.GetMsg(localeComponent.Data_plural))}?", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += PrintReportWorker_DoWork1;
                worker.RunWorkerCompleted += PrintReportWorker_RunWorkerCompleted1;
                worker.RunWorkerAsync(result);
            }
        }

        private void PrintReportWorker_RunWorkerCompleted1(object sender, RunWorkerCompletedEventArgs e)
        {
            // The count is the number of records a report was started for, not the number that
            // printed successfully.
            int count = (int)e.Result;
            MessageBox.Show($"{count} Quittungen zum Druck in Auftrag gegeben");
        }

        private void PrintReportWorker_DoWork1(object sender, DoWorkEventArgs e)
        {
            // Handles each record: loads its data, uses the default card type when none is set,
            // and prints the report of the card type's layout when that layout has report printing
            // enabled.
            int count = 0;
            try
            {
                List<string> currentSelectedIDs = (List<string>)e.Argument;
                DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
                DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);
                List<ColumnConfiguration> colConfig = db.GetColumnConfigurations();
                List<IDO360_CardType> layouts = db.GetLayouts(true, false, false);
                List<CustomerField> customerColumns = customerDB.GetCustomerColumns(config.customerTable, false, "");


                HardwareConfig hardwareConfig = new HardwareConfig();
                HardwareSettings settings = hardwareConfig.GetHardwareSettings();

                foreach (string id in currentSelectedIDs)
                {
                    CCustomerData customerData = customerDB.InitCustomerDataObject(sysConfig);
                    DatabaseWrapper.MatchSystemColumnConfigs(colConfig, ref customerData.systemDataList);
                    customerData.primaryKeyValue = id;
                    foreach (CustomerField field in customerColumns)
                    {
                        if (!field.name.Equals(sysConfig.customerPrimaryKey))
                        {
                            CustomerDBData data = new CustomerDBData();
                            data.column = field;
                            customerData.customerDataList.Add(data);
                        }
                    }
                    try
                    {
                        customerDB.GetCustomerEntryData(ref customerData);
                        db.GetSystemEntryData(ref customerData);
                        DatabaseWrapper.MapCustomerValuesToSystem(ref customerData, layouts, users);
                        if (customerData.cardtype == 0 && sysConfig.useDefaultCardtype)
                        {
                            customerData.cardtype = sysConfig.defaultCardtypeId;
                        }
                    }
                    catch (Exception)
                    {
                        // A record that cannot be loaded is skipped without a protocol entry.
                        continue;
                    }
                    foreach (IDO360_CardType card in layouts)
                    {
                        if (card.cardTypeId == customerData.cardtype)
                        {
                            if (card.printReport)
                            {
                                try
                                {
                                    // Only a report with content is printed and counted.
                                    PrintReport report = db.GetPrintReport(card.reportId);
                                    if (!string.IsNullOrEmpty(report.content))
                                    {
                                        if (report.options.UseSignature)
                                        {
                                            // The signature pad form must run on the UI thread, so
                                            // it is shown through Invoke. The worker waits until
                                            // the dialog finishes.
                                            this.Invoke((MethodInvoker)delegate
                                            {
                                                frmSignotec pad = new frmSignotec();
                                                if (report.options.ShowReportOnAlpha)
                                                {
                                                    if (!pad.GetSignPad())
                                                    {
                                                        ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT_REPORT, ProtocolDesc.Print_FAIL, "", 0, card.cardTypeId, customerData);
                                                        // With no pad found, the failure is written to the
                                                        // protocol and the exception thrown here reaches the
                                                        // worker through Invoke. The catch below logs it and
                                                        // the record is not counted.
                                                        throw new Exception("No Signpad found");
                                                    }
                                                    if(pad.IsAlpha())
                                                    {
                                                        // An alpha pad gets the rendered report as an image
                                                        // to show while signing.
                                                        pad.ReportImage = FastReportWrapper.ExportReport(customerData, report.content);
                                                    }
                                                }
                                                if (pad.ShowDialog() == DialogResult.OK)
                                                {
                                                    Bitmap image = pad.sigImg;
                                                    // The signature image is placed into the report's
                                                    // configured picture object when printing. A
                                                    // cancelled signature writes a failure entry.
                                                    if (FastReportWrapper.PrintLayout(customerData, report.content, "", settings.reportPrinter, false, report.options.PictureObjectName, image))
                                                    {
                                                        ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT_REPORT, ProtocolDesc.Print_OK, "", 1, card.cardTypeId, customerData);
                                                    }
                                                    else
                                                    {
                                                        ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT_REPORT, ProtocolDesc.Print_FAIL, "", 0, card.cardTypeId, customerData);
                                                    }
                                                }
                                                else
                                                {
                                                    ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT_REPORT, ProtocolDesc.Print_FAIL, "SigCancel", 0, card.cardTypeId, customerData);
                                                }
                                            });
                                        }
                                        else
                                        {
                                            if (FastReportWrapper.PrintLayout(customerData, report.content, "", settings.reportPrinter, false))
                                            {
                                                ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT_REPORT, ProtocolDesc.Print_OK, "", 1, card.cardTypeId, customerData);
                                            }
                                            else
                                            {
                                                ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT_REPORT, ProtocolDesc.Print_FAIL, "", 0, card.cardTypeId, customerData);
                                            }
                                        }

                                        // Counted as soon as printing was attempted, whatever the
                                        // protocol result.
                                        count++;
                                        break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ErrorLog.CreateEntry("PrintReport", "Print Report: " + ex.Message, LogType.ERROR);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            e.Result = count;
        }

        private void PrintReportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Keeps only records that already have a printed date. Any failure returns the IDs
            // found so far.
            List<string> result = new List<string>();
            try
            {
                List<string> currentSelectedIDs = (List<string>)e.Argument;
                DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
                db.Connect();
                foreach (string id in currentSelectedIDs)
                {
                    if (db.HasPrintedDate(id))
                    {
                        result.Add(id);
                    }
                }
                db.Disconnect();
            }
            catch (Exception)
            {
            }
            e.Result = result;
        }

        public void NextPage()
        {
            // Paging goes through the page control, which supplies the new range.
            ucPageInfo.Next();
        }

        public void PreviousPage()
        {
            ucPageInfo.Previous();
        }

        /// <summary>
        /// This method export all selected pictures
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bilderExportierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The configured export path is used when there is one. With no configured name, a
                // single record gets a save dialog and several records end with a "0 exported"
                // message.
                int counter = GetSelectedUserIDs().Count;
                if (counter == 0)
                {
                    return;
                }
                string filename = GetPictureExportFileName();

                if (string.IsNullOrEmpty(filename) && counter == 1)
                {
                    SaveFileDialog fd = new SaveFileDialog();
                    // The filter offers JPEG, JPG and PNG. The chosen path is passed unchanged to
                    // the exporter.
                    fd.Filter = "JPEG | *.jpeg| JPG |*.jpg|PNG|*.png";
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            filename = fd.FileName;
                        }
                        catch (Exception)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(filename))
                    {
                        MessageBox.Show("0 " + LocaleWrapper.GetMsg(localeComponent.Txt_ImageExported) + " (" + LocaleWrapper.GetMsg(localeComponent.Txt_Settings) + ")");
                        return;
                    }
                }
                BackgroundWorker exporter = new BackgroundWorker();
                exporter.WorkerReportsProgress = true;
                exporter.ProgressChanged += SendCloudReq_ProgressChanged;
                exporter.DoWork += ImageExporter_DoWork;
                exporter.RunWorkerCompleted += ImageExporter_RunWorkerCompleted;
                // The worker gets the selectedIDs list itself and the file name as a two-item
                // argument list. The progress dialog is shown after the worker has started.
                List<string> selection = this.selectedIDs;
                exporter.RunWorkerAsync(new List<object>() { selection, filename });
                generalProgress = new frmGeneralProgress(selection.Count, 0);
                generalProgress.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ImageExporter_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The result is the number of images exported; the message is posted through
            // BeginInvoke after the dialog has closed.
            generalProgress.Close();
            int res = (int)e.Result;
            this.BeginInvoke((MethodInvoker)delegate
            {
                MessageBox.Show($"{res} {LocaleWrapper.GetMsg(localeComponent.Txt_ImageExported)}");
            });
        }

        private void ImageExporter_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                BackgroundWorker worker = sender as BackgroundWorker;
                List<string> currentSelectedIDs = (List<string>)((List<object>)e.Argument)[0];
                string filename = (string)((List<object>)e.Argument)[1];
                // PictureExport reports progress through the worker passed in. Any exception is
                // reported as 0 exported.
                e.Result = new PictureExport().ExportImages(currentSelectedIDs, filename, worker);
            }
            catch (Exception)
            {
                e.Result = 0;
            }
        }

        private string GetPictureExportFileName()
        {
            // An empty name means no configured export; a directory without a name also returns
            // "".
            if (string.IsNullOrEmpty(sysConfig.pictureConfig.pictureExport.directory) && string.IsNullOrEmpty(sysConfig.pictureConfig.pictureExport.name))
                return "";

            if (string.IsNullOrEmpty(sysConfig.pictureConfig.pictureExport.name))
                return "";

            // Directory, a backslash, the name and the format are joined. For example, dir, photo
            // and .png give dir\photo.png. The format is expected to include its dot.
            string filePath = sysConfig.pictureConfig.pictureExport.directory + "\\" + sysConfig.pictureConfig.pictureExport.name + sysConfig.pictureConfig.pictureExport.format;

            return filePath;
        }


        private void btnChangeOrder_Click(object sender, EventArgs e)
        {
            // The field order dialog starts from the current shown elements. Only OK saves.
            frmFieldOrder order = new frmFieldOrder(currentShownElements);
            if (order.ShowDialog() == DialogResult.OK) 
            {
                try
                {
                    List<object> savedOrder = order.savedShownOrder;
                    if (frmMainApp.GetCurrentUser() == null)
                    {
                        return;
                    }
                    int UID = frmMainApp.GetCurrentUser().userId;
                    UserCustomSettings settings = new UserCustomSettings();
                    settings.userId = UID;
                    // Each element is stored under its column name: a customer column name or a
                    // system field enum name. Every index is 0, so the order of the list itself
                    // carries the new order.
                    foreach (object item in savedOrder)
                    {
                        string columnName = "";
                        if (item is CustomerField)
                        {
                            columnName = (item as CustomerField).name;
                        }
                        else
                        {
                            columnName = Convert.ToString((item as SystemField).systemField);
                        }
                        ColumnOrder colOder = new ColumnOrder();
                        colOder.columnName = columnName;
                        colOder.displayedIndex = 0;
                        settings.savedOrder.Add(colOder);
                    }
                    // Saved synchronously; the master control then reloads so the new order takes
                    // effect.
                    DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
                    db.SaveUserColumnOrder(settings);
                    MasterControl.UpdateFromChildControl();
                }
                catch (Exception ex)
                {
                    ErrorLog.CreateEntry("Column Order", ex.Message, LogType.ERROR);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        private void menuExport_Click(object sender, EventArgs e)
        {
            // Exports only the selected records, unlike ExportData, which exports the whole
            // filtered list.
            List<string> selection = this.GetSelectedUserIDs();
            Cursor.Hide();
            frmExport frm = new frmExport(true, selection, null);
            Cursor.Show();
            frm.ShowDialog();
        }

        private void menuMultiPrint_Click(object sender, EventArgs e)
        {
            if (GetSelectedUserIDs().Count == 0)
                return;

            try
            {
                // Card types are resolved and printing prepared exactly as for a single print
                // before the number of copies is asked.
                Cursor.Hide();
                List<string> currentSelectedIDs = GetSelectedUserIDs();
                List<int> cardtypesFound = GetCardtypes(currentSelectedIDs);
                Cursor.Show();
                bool Cancel = false;
                bool kioskMode = false;

                IDO360_CardType ct = PrepareForPrinting(cardtypesFound, ref kioskMode, ref Cancel);

                if (Cancel)
                {
                    return;
                }

                using (frmMultiPrint frm = new frmMultiPrint())
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        int copies = frm.SelectedCopies;
                        // Each record is repeated once per copy, next to each other. For example,
                        // [A, B] with 2 copies gives [A, A, B, B], and the confirmation shows 4.
                        int sum = copies * currentSelectedIDs.Count;
                        if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_ProduceCards) + string.Format("{0}", sum), "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            List<string> multiPrintIDs = new List<string>();
                            foreach (string id in currentSelectedIDs)
                            {
                                for (int i = 0; i < copies; i++)
                                {
                                    multiPrintIDs.Add(id);
                                }
                            }
                            mainApp.StartPrinterThread(multiPrintIDs, ct, kioskMode);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container, which owns the context menu and the
            // tooltip.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            this.pnOutline = new Panel();
            this.dgvCustomerData = new DataGridView();
            this.panel3 = new Panel();
            this.checkBox1 = new CheckBox();
            this.panel5 = new Panel();
            this.panel7 = new Panel();
            this.panel6 = new Panel();
            this.btnChangeOrder = new Button();
            this.panel2 = new Panel();
            this.pnPages = new Panel();
            this.ucPageInfo = new ucPageInfo();
            this.panel4 = new Panel();
            this.lbSelectedText = new Label();
            this.lbSelectedCount = new Label();
            this.contextCustomerData = new ContextMenuStrip(this.components);
            this.printData = new ToolStripMenuItem();
            this.menuMultiPrint = new ToolStripMenuItem();
            this.editData = new ToolStripMenuItem();
            this.selectAllMenu = new ToolStripMenuItem();
            this.changeCardtype = new ToolStripMenuItem();
            this.protocolMenu = new ToolStripMenuItem();
            this.deleteData = new ToolStripMenuItem();
            this.printReport = new ToolStripMenuItem();
            this.bilderExportierenToolStripMenuItem = new ToolStripMenuItem();
            this.menuExport = new ToolStripMenuItem();
            this.panel1 = new Panel();
            this.toolTip1 = new ToolTip(this.components);
            this.pnOutline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerData)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnPages.SuspendLayout();
            this.panel4.SuspendLayout();
            this.contextCustomerData.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnOutline
            // 
            this.pnOutline.BackColor = Color.White;
            this.pnOutline.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnOutline.Controls.Add(this.dgvCustomerData);
            this.pnOutline.Controls.Add(this.panel3);
            this.pnOutline.Controls.Add(this.panel2);
            this.pnOutline.Controls.Add(this.pnPages);
            this.pnOutline.Dock = DockStyle.Fill;
            this.pnOutline.Location = new Point(0, 0);
            this.pnOutline.Name = "pnOutline";
            this.pnOutline.Padding = new Padding(10);
            this.pnOutline.Size = new Size(1187, 579);
            this.pnOutline.TabIndex = 3;
            this.pnOutline.Paint += new PaintEventHandler(this.pnOutline_Paint);
            // 
            // dgvCustomerData
            // 
            this.dgvCustomerData.AllowUserToAddRows = false;
            this.dgvCustomerData.AllowUserToDeleteRows = false;
            this.dgvCustomerData.AllowUserToOrderColumns = true;
            this.dgvCustomerData.BackgroundColor = Color.White;
            this.dgvCustomerData.BorderStyle = BorderStyle.None;
            this.dgvCustomerData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvCustomerData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgvCustomerData.ColumnHeadersHeight = 40;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.White;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = Color.LightSkyBlue;
            defaultCellStyle.SelectionForeColor = Color.Black;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvCustomerData.DefaultCellStyle = defaultCellStyle;
            this.dgvCustomerData.Dock = DockStyle.Fill;
            this.dgvCustomerData.EnableHeadersVisualStyles = false;
            this.dgvCustomerData.GridColor = Color.LightGray;
            this.dgvCustomerData.Location = new Point(10, 10);
            this.dgvCustomerData.Name = "dgvCustomerData";
            this.dgvCustomerData.ReadOnly = true;
            this.dgvCustomerData.RowHeadersVisible = false;
            this.dgvCustomerData.ScrollBars = ScrollBars.Horizontal;
            this.dgvCustomerData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustomerData.Size = new Size(1167, 488);
            this.dgvCustomerData.TabIndex = 2;
            this.dgvCustomerData.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dgvCustomerData_CellMouseClick);
            this.dgvCustomerData.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgvCustomerData_CellMouseDoubleClick);
            this.dgvCustomerData.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgvCustomerData_ColumnHeaderMouseClick);
            this.dgvCustomerData.Sorted += new EventHandler(this.dgvCustomerData_Sorted);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.checkBox1);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panel3.Location = new Point(10, 498);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new Padding(0, 4, 1, 0);
            this.panel3.Size = new Size(1167, 31);
            this.panel3.TabIndex = 5;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Dock = DockStyle.Right;
            this.checkBox1.Location = new Point(1041, 4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(85, 27);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.HeaderCheckBox_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = Color.White;
            this.panel5.Controls.Add(this.panel7);
            this.panel5.Dock = DockStyle.Right;
            this.panel5.Location = new Point(1126, 4);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new Padding(4, 1, 5, 3);
            this.panel5.Size = new Size(10, 27);
            this.panel5.TabIndex = 6;
            // 
            // panel7
            // 
            this.panel7.BackColor = Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(63)))), ((int)(((byte)(73)))));
            this.panel7.Dock = DockStyle.Fill;
            this.panel7.Location = new Point(4, 1);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(1, 23);
            this.panel7.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnChangeOrder);
            this.panel6.Dock = DockStyle.Right;
            this.panel6.Location = new Point(1136, 4);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new Padding(2, 0, 2, 3);
            this.panel6.Size = new Size(30, 27);
            this.panel6.TabIndex = 7;
            // 
            // btnChangeOrder
            // 
            this.btnChangeOrder.BackgroundImage = Resources.low_priority_48dp_000000_FILL0_wght400_GRAD0_opsz48;
            this.btnChangeOrder.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnChangeOrder.Dock = DockStyle.Fill;
            this.btnChangeOrder.Location = new Point(2, 0);
            this.btnChangeOrder.Name = "btnChangeOrder";
            this.btnChangeOrder.Size = new Size(26, 24);
            this.btnChangeOrder.TabIndex = 5;
            this.btnChangeOrder.UseVisualStyleBackColor = true;
            this.btnChangeOrder.Click += new EventHandler(this.btnChangeOrder_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.LightGray;
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(10, 529);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1167, 1);
            this.panel2.TabIndex = 3;
            // 
            // pnPages
            // 
            this.pnPages.BackColor = Color.White;
            this.pnPages.Controls.Add(this.ucPageInfo);
            this.pnPages.Controls.Add(this.panel4);
            this.pnPages.Dock = DockStyle.Bottom;
            this.pnPages.Location = new Point(10, 530);
            this.pnPages.Name = "pnPages";
            this.pnPages.Size = new Size(1167, 39);
            this.pnPages.TabIndex = 1;
            // 
            // ucPageInfo
            // 
            this.ucPageInfo.BackColor = Color.White;
            this.ucPageInfo.Dock = DockStyle.Fill;
            this.ucPageInfo.Location = new Point(0, 0);
            this.ucPageInfo.Name = "ucPageInfo";
            this.ucPageInfo.Size = new Size(967, 39);
            this.ucPageInfo.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lbSelectedText);
            this.panel4.Controls.Add(this.lbSelectedCount);
            this.panel4.Dock = DockStyle.Right;
            this.panel4.Location = new Point(967, 0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new Padding(0, 10, 0, 0);
            this.panel4.Size = new Size(200, 39);
            this.panel4.TabIndex = 3;
            // 
            // lbSelectedText
            // 
            this.lbSelectedText.AutoSize = true;
            this.lbSelectedText.Dock = DockStyle.Right;
            this.lbSelectedText.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbSelectedText.Location = new Point(200, 10);
            this.lbSelectedText.Name = "lbSelectedText";
            this.lbSelectedText.Size = new Size(0, 16);
            this.lbSelectedText.TabIndex = 1;
            this.lbSelectedText.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbSelectedCount
            // 
            this.lbSelectedCount.AutoSize = true;
            this.lbSelectedCount.Dock = DockStyle.Right;
            this.lbSelectedCount.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbSelectedCount.Location = new Point(200, 10);
            this.lbSelectedCount.Name = "lbSelectedCount";
            this.lbSelectedCount.Size = new Size(0, 16);
            this.lbSelectedCount.TabIndex = 2;
            this.lbSelectedCount.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // contextCustomerData
            // 
            this.contextCustomerData.BackColor = Color.White;
            this.contextCustomerData.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.contextCustomerData.ImageScalingSize = new Size(24, 24);
            this.contextCustomerData.Items.AddRange(new ToolStripItem[] {
            this.printData,
            this.editData,
            this.selectAllMenu,
            this.changeCardtype,
            this.protocolMenu,
            this.deleteData,
            this.printReport,
            this.bilderExportierenToolStripMenuItem,
            this.menuExport});
            this.contextCustomerData.Name = "contextMenuStrip1";
            this.contextCustomerData.ShowImageMargin = false;
            this.contextCustomerData.Size = new Size(176, 202);
            // 
            // printData
            // 
            this.printData.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuMultiPrint});
            this.printData.Name = "printData";
            this.printData.Size = new Size(175, 22);
            this.printData.Text = "Drucken";
            this.printData.Click += new EventHandler(this.printData_Click);
            // 
            // menuMultiPrint
            // 
            this.menuMultiPrint.Name = "menuMultiPrint";
            this.menuMultiPrint.Size = new Size(162, 22);
            this.menuMultiPrint.Text = "Mehrfachdruck";
            this.menuMultiPrint.Click += new EventHandler(this.menuMultiPrint_Click);
            // 
            // editData
            // 
            this.editData.Name = "editData";
            this.editData.Size = new Size(175, 22);
            this.editData.Text = "Anzeigen/Bearbeiten";
            this.editData.Click += new EventHandler(this.editData_Click);
            // 
            // selectAllMenu
            // 
            this.selectAllMenu.Name = "selectAllMenu";
            this.selectAllMenu.Size = new Size(175, 22);
            this.selectAllMenu.Text = "Alle auswählen";
            this.selectAllMenu.Click += new EventHandler(this.selectAllMenu_Click);
            // 
            // changeCardtype
            // 
            this.changeCardtype.Name = "changeCardtype";
            this.changeCardtype.Size = new Size(175, 22);
            this.changeCardtype.Text = "Ausweistyp ändern";
            // 
            // protocolMenu
            // 
            this.protocolMenu.Name = "protocolMenu";
            this.protocolMenu.Size = new Size(175, 22);
            this.protocolMenu.Text = "Protokoll";
            this.protocolMenu.Click += new EventHandler(this.protocolMenu_Click);
            // 
            // deleteData
            // 
            this.deleteData.Name = "deleteData";
            this.deleteData.Size = new Size(175, 22);
            this.deleteData.Text = "Löschen";
            this.deleteData.Click += new EventHandler(this.deleteData_Click);
            // 
            // printReport
            // 
            this.printReport.Name = "printReport";
            this.printReport.Size = new Size(175, 22);
            this.printReport.Text = "Quittung drucken";
            this.printReport.Click += new EventHandler(this.printReport_Click);
            // 
            // bilderExportierenToolStripMenuItem
            // 
            this.bilderExportierenToolStripMenuItem.Name = "bilderExportierenToolStripMenuItem";
            this.bilderExportierenToolStripMenuItem.Size = new Size(175, 22);
            this.bilderExportierenToolStripMenuItem.Text = "Bilder exportieren";
            this.bilderExportierenToolStripMenuItem.Click += new EventHandler(this.bilderExportierenToolStripMenuItem_Click);
            // 
            // menuExport
            // 
            this.menuExport.Name = "menuExport";
            this.menuExport.Size = new Size(175, 22);
            this.menuExport.Text = "Export";
            this.menuExport.Click += new EventHandler(this.menuExport_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.pnOutline);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(0, 0, 5, 5);
            this.panel1.Size = new Size(1192, 584);
            this.panel1.TabIndex = 4;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint_1);
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // ucCustomerData
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.panel1);
            this.Name = "ucCustomerData";
            this.Size = new Size(1192, 584);
            this.pnOutline.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerData)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.pnPages.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.contextCustomerData.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
