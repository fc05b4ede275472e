/*
 * Shows the protocol table in a paged, virtual-mode grid, with filter chips, a search box, a
 * customer details panel, export and a clear action. InitComponent must run before
 * LoadConfiguration. LoadConfiguration loads the protocol columns and builds the filter list on a
 * background worker; when that finishes, it sets up the grid and filter selection and starts a
 * ProtocolThread, which is given ProcessMessage as its callback. PAGE_CHANGED copies one page from
 * dataList into displayedDataList, and CellValueNeeded reads from that page. A restart stops the
 * running thread and lets a 100 ms timer poll until it has stopped, then starts a new thread with
 * the current filters and search.
 */
using NorvaLix.src.Colors;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomerData;
using NorvaLix.src.CustomElements;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Language;
using DRAROTIA.Core.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Numerics;
using System.Threading;
using System.Windows.Forms;

namespace NorvaLix.src.Logging
{
    public partial class ucProtocol : UserControl
    {
        /// <summary>
        /// Configuration read in LoadConfiguration; its system database settings open systemDB, the
        /// clear action's wrapper, and are given to each ProtocolThread.
        /// </summary>
        IDO360_DBConfig config;
        DRAROTIA.Core.Models.SystemConfiguration sysConf;
        /// <summary>
        /// System database used for column lists, name lookups and card type ids, including from
        /// the background workers.
        /// </summary>
        DatabaseWrapper systemDB;
        /// <summary>
        /// Active filters: built by InitFilterList, replaced by the selection control's list in
        /// FilterSelectionSet, and passed to each new ProtocolThread.
        /// </summary>
        List<DbFilterElement> filterList;
        /// <summary>
        /// PROTOCOL columns read with the second argument true; InitDgv removes and reorders
        /// entries of this list in place.
        /// </summary>
        List<CustomerField> ProtocolColumns;
        /// <summary>
        /// The sys_ and data_ columns that become the search request's searchColumns.
        /// </summary>
        List<object> customerDataColumns = new List<object>();

        /// <summary>
        /// Null when no thread exists; ProtTimer_Tick sets it to null after a stop and then may
        /// create the next one.
        /// </summary>
        private ProtocolThread protocolThread;
        /// <summary>
        /// All rows of the last result handed over in ProcessMessage; the export uses it whole, not
        /// just one page.
        /// </summary>
        private List<List<object>> dataList;
        /// <summary>
        /// Rows of the current page, copied from dataList by PAGE_CHANGED and read by
        /// CellValueNeeded and DisplayDetailsData.
        /// </summary>
        private List<List<object>> displayedDataList;
        /// <summary>
        /// Polls a stopping thread; see ProtTimer_Tick.
        /// </summary>
        System.Windows.Forms.Timer protTimer;
        private List<int> selectedIds = new List<int>();
        /// <summary>
        /// The PROTOCOL columns in the order of a row's elements 1 to 11 (see SetDgvEntry);
        /// CARDTYPE_NAME is named CARDTYPE by InitDgv.
        /// </summary>
        private static readonly string[] rowColumns = { "PROTOCOL_ID", "CARDTYPE", "CARDTYPE_VERSION", "ACTION_ID", "USER_ID", "ACTION_TIME", "SUCCESS", "MESSAGE", "REFERENCE", "CLIENT_NAME", "ENTRY_ID" };

        /// <summary>
        /// Protocol ids of the preset card type, read by the init worker only when preSetId is
        /// above zero, null otherwise.
        /// </summary>
        private List<BigInteger> IdList;
        /// <summary>
        /// Card type id given to InitComponent; 0 means no preset filter.
        /// </summary>
        private int preSetId;

        /// <summary>
        /// Search request given to each ProtocolThread; FilterSelectionSet sets its term from the
        /// search box.
        /// </summary>
        DbSearchRequest search;

        /// <summary>
        /// Index in dataList of the first row of the current page.
        /// </summary>
        private int from;
        /// <summary>
        /// Exclusive end of the current page after PAGE_CHANGED; AdjustToSize stores an inclusive
        /// end here just before calling it.
        /// </summary>
        private int to;

        /// <summary>
        /// Header and row heights in pixels, used to derive the rows per page.
        /// </summary>
        private int columnHeight = 30;
        private int rowHeight = 30;
        /// <summary>
        /// Rows per page; 20 until the grid height is first measured.
        /// </summary>
        private int initNumElements = 20;
        bool init;

        /// <summary>
        /// Set true by ProtTimer_Tick once a thread has stopped, and false again after a new one
        /// starts.
        /// </summary>
        public bool threadStopped;
        /// <summary>
        /// When true, a stopped thread is not replaced. StopThreadCompletely sets it; the search
        /// box and the clear button reset it.
        /// </summary>
        public bool stopThreadFromMainApp;

        /// <summary>
        /// Main form set in LoadConfiguration, used for the navigation check, blurring and
        /// notification.
        /// </summary>
        frmMainApp mainApp;

        /// <summary>
        /// The cell style and the row template both get the light blue selection color, or an
        /// orange tone for the QUANEDEX brand; InitDgv later sets one color for both.
        /// </summary>
        public ucProtocol()
        {
            InitializeComponent();

            dgvProtocolData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(200, 220, 250);
            if (frmMainApp.softwareBrand.brand == BRAND.QUANEDEX)
            {
                dgvProtocolData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 220, 180);
            }
            dgvProtocolData.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(200, 220, 250);
            if (frmMainApp.softwareBrand.brand == BRAND.QUANEDEX)
            {
                dgvProtocolData.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 220, 180);
            }
        }

        /// <summary>
        /// Resets the state for one load. The worker and StartProtocolThread use filterList,
        /// search, protTimer and preSetId, which are set here. A cardtypeId above zero makes
        /// InitFilterList preset a card type filter.
        /// </summary>
        public void InitComponent(int cardtypeId = 0)
        {
            btnExport.Text = "  Export";
            filterList = new List<DbFilterElement>();

            protocolThread = null;
            dataList = new List<List<object>>();

            protTimer = new System.Windows.Forms.Timer();
            // The timer only runs while a stopping thread is awaited; ProtTimer_Tick stops it once
            // the thread reports it has stopped.
            protTimer.Interval = 100; // 100ms
            protTimer.Tick += ProtTimer_Tick;

            IdList = null;
            preSetId = cardtypeId;

            search = new DbSearchRequest();
        }

        /// <summary>
        /// Stores the main form, reads the configuration and opens the system database, then does
        /// the database work on a BackgroundWorker. The grid and the protocol thread are set up
        /// only in InitWorker_RunWorkerCompleted, after the columns and the filter list exist.
        /// </summary>
        public void LoadConfiguration(frmMainApp app)
        {
            mainApp = app;
            this.config = ConfigWrapper.GetConfigData(false);
            this.sysConf = frmMainApp.GetSysConfig();
            this.systemDB = new DatabaseWrapper(this.config.systemDBConfig);

            dgvProtocolData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(200, 220, 250);
            if (frmMainApp.softwareBrand.brand == BRAND.QUANEDEX)
            {
                dgvProtocolData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 220, 180);
            }
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += InitWorker_DoWork;
            bgw.RunWorkerCompleted += InitWorker_RunWorkerCompleted;
            bgw.RunWorkerAsync();
        }

        /// <summary>
        /// Runs after the worker, so ProtocolColumns and filterList are already filled. The clear
        /// button is enabled only for users whose role may change settings. InitDgv runs before
        /// StartProtocolThread so the columns exist when the first rows are shown.
        /// </summary>
        private void InitWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pnSearchBox.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.rechteck_wide, Color.LightGray, 0, 0);
            btnExport.Image = SVGImporter.GetBitmap(Properties.Resources.upload_buttonSVG, ColorCodes.Black, 16, 0);
            pnFilterImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.filter_alt_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 0, 0);
            pnFilterArrow.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.downwards_arrow_key_icon, ColorCodes.Black, 0, 0);
            btnClearProtocol.Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);
            btnClearProtocol.ForeColor = ColorCodes.Black;
            btnClearProtocol.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Btn_Delete);
            btnClearProtocol.Enabled = frmMainApp.GetCurrentUser().userRole.changeSettings;

            InitDgv();

            filterSelection.InitComponents();
            filterSelection.Subscribe(this);
            filterSelection.LoadFilterData(this.filterList);

            StartProtocolThread();
        }

        /// <summary>
        /// ProtocolColumns must be filled before InitFilterList, which walks it. With a preset card
        /// type, the ids of that type's protocol entries are read into IdList.
        /// </summary>
        void InitWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.ProtocolColumns = systemDB.GetCustomerColumns(DB_Tables.PROTOCOL.ToString(), true, "");
            InitFilterList();
            InitCustomerColumnList();

            if (preSetId > 0)
            {
                IdList = systemDB.GetProtocolIdsByCardtype(preSetId);
            }
        }

        /// <summary>
        /// indexFrom and IndexTo are inclusive, and to is stored exclusive: (0, 18) copies
        /// dataList[0] through dataList[18] and sets RowCount to 19. In virtual mode the grid then
        /// asks CellValueNeeded for each cell. With an empty dataList the grid keeps zero rows and
        /// displayedDataList is left as it was.
        /// </summary>
        public void PAGE_CHANGED(int indexFrom, int IndexTo)
        {
            // Layout is suspended while the old rows are cleared and the count reset, so the grid
            // is laid out once for the new count.
            dgvProtocolData.SuspendLayout();
            dgvProtocolData.Rows.Clear();
            dgvProtocolData.RowCount = 0;

            this.from = indexFrom;
            this.to = IndexTo + 1;

            if (dataList.Count > 0)
            {
                displayedDataList = new List<List<object>>();
                for (int i = from; i < to; i++)
                {
                    displayedDataList.Add(dataList[i]);
                }

                dgvProtocolData.RowCount = displayedDataList.Count;
            }
            dgvProtocolData.ResumeLayout(false);
            dgvProtocolData.PerformLayout();
            // The page info control gets the total row count on every page change; the main form
            // is notified only while the log navigation is active.
            this.ucPageInfo.UpdateConfiguration(dataList.Count);

            if (mainApp.currentNav == NAVIGATION.LOG)
            {
                mainApp.Notify_Protocol();
            }


        }

        /// <summary>
        /// Collects the PROTOCOL columns with a sys_ or data_ prefix as the search columns, with an
        /// empty search term. customerDataColumns is a field and is not cleared here, so each call
        /// appends to it.
        /// </summary>
        private void InitCustomerColumnList()
        {
            List<CustomerField> customerTableColumns = systemDB.GetCustomerColumns(DB_Tables.PROTOCOL.ToString(), false, "");
            foreach (var column in customerTableColumns)
            {
                if (column.name.StartsWith("sys_"))
                {
                    customerDataColumns.Add(column);
                }
                if (column.name.StartsWith("data_"))
                {
                    customerDataColumns.Add(column);
                }
            }

            search.searchColumns = customerDataColumns;
            search.searchTerm = "";
        }

        /// <summary>
        /// Builds one filter element for each column named ACTION_ID, USER_ID, ACTION_TIME or
        /// CARDTYPE_ID; all other columns are skipped. Each element starts with type NONE, so it
        /// shows no chip. This runs before InitDgv removes CARDTYPE_ID from ProtocolColumns.
        /// </summary>
        private void InitFilterList()
        {
            this.filterList = new List<DbFilterElement>();
            foreach (CustomerField column in ProtocolColumns)
            {
                DbFilterElement filterElement = new DbFilterElement();
                filterElement.customerColumn = column;
                filterElement.filterType = DbFilterElementType.NONE;
                filterElement.isProtocolFilter = true;

                if (
                    !column.name.Equals(Col_Protocol.ACTION_ID.ToString())
                    && !column.name.Equals(Col_Protocol.USER_ID.ToString())
                    && !column.name.Equals(Col_Protocol.ACTION_TIME.ToString())
                    )
                {
                    // None of the three names above matched; only CARDTYPE_ID gets past this
                    // check.
                    if (!column.name.Equals(Col_ProtocolCardtype.CARDTYPE_ID.ToString()))
                    {
                        continue;
                    }

                    // With a preset card type id, this filter is active from the start, as an
                    // OTHER filter with a VALUE condition on that id.
                    if (preSetId > 0)
                    {
                        filterElement.protocolValue = preSetId;
                        filterElement.filterType = DbFilterElementType.OTHER;
                        filterElement.condition = DbFilterCondition.VALUE;
                    }
                }

                filterList.Add(filterElement);
            }
        }

        /// <summary>
        /// In virtual mode the grid stores no cell values; every value comes from CellValueNeeded.
        /// ProtocolColumns is changed in place: CARDTYPE_ID is removed, CARDTYPE_NAME is renamed
        /// CARDTYPE and moved to position 1, and CARDTYPE_VERSION is moved to position 2.
        /// </summary>
        private void InitDgv()
        {
            dgvProtocolData.SuspendLayout();
            dgvProtocolData.VirtualMode = true;
            dgvProtocolData.CellValueNeeded += DgvProtocolData_CellValueNeeded;
            dgvProtocolData.Columns.Clear();

            // remove first element (cardtypeID)
            for (int i = 0; i < ProtocolColumns.Count; i++)
            {
                if (ProtocolColumns[i].name.Equals("CARDTYPE_ID"))
                {
                    ProtocolColumns.RemoveAt(i);
                    break;
                }
            }

            // cardtypeName -> CARDTYPE
            for (int i = 0; i < ProtocolColumns.Count; i++)
            {
                if (ProtocolColumns[i].name.Equals("CARDTYPE_NAME"))
                {
                    CustomerField replaceCardtype = ProtocolColumns[i];
                    // After the rename, the column named CARDTYPE matches rowColumns and reads row
                    // element 2, the card type name.
                    replaceCardtype.name = RequiredCustomerFields.CARDTYPE.ToString();
                    ProtocolColumns.RemoveAt(i);
                    // Insert(1) and Insert(2) need at least one and two remaining columns. The
                    // positions only set the grid's column order, because values are looked up by
                    // column name.
                    ProtocolColumns.Insert(1, replaceCardtype);
                    break;
                }
            }

            // cardtypeVer -> VERSION
            for (int i = 0; i < ProtocolColumns.Count; i++)
            {
                if (ProtocolColumns[i].name.Equals("CARDTYPE_VERSION"))
                {
                    CustomerField replaceCardtypeVersion = ProtocolColumns[i];
                    ProtocolColumns.RemoveAt(i);
                    ProtocolColumns.Insert(2, replaceCardtypeVersion);
                    break;
                }
            }


            // The spacer is added first, so it is the leftmost column; it has a fixed width of 20
            // px and does not stretch.
            DataGridViewTextBoxColumn spacerColumn = new DataGridViewTextBoxColumn();
            spacerColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            spacerColumn.Name = "SpacerCol";
            spacerColumn.HeaderText = "";
            spacerColumn.Width = 20;
            dgvProtocolData.Columns.Add(spacerColumn);

            // The sys_ and data_ fields serve only as search columns, and the ID column is never
            // displayed, nor a column without a value in the row (MAPPING_ID, DYNAMIC_DATA).
            foreach (CustomerField column in ProtocolColumns)
            {
                // Hide DESC column for now
                if (column.name.Equals(Col_Protocol.MESSAGE.ToString())
                    || column.name.StartsWith("data_")
                    || column.name.StartsWith("sys_")
                    || column.name.Equals(Col_Protocol.PROTOCOL_ID.ToString())
                    || Array.IndexOf(rowColumns, column.name) < 0
                )
                {
                    continue;
                }


                // Each shown column fills the remaining width, is headed by its localized name
                // when there is one, and keeps its CustomerField in Tag.
                DataGridViewTextBoxColumn dateColumn = new DataGridViewTextBoxColumn();
                dateColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dateColumn.Name = column.name;
                dateColumn.HeaderText = string.IsNullOrEmpty(column.localeName) ? column.name : column.localeName;
                dateColumn.Tag = column;

                dgvProtocolData.Columns.Add(dateColumn);
            }

            // These assignments replace the brand-dependent selection colors set in the
            // constructor and in LoadConfiguration, for the cell style and the row template alike.
            dgvProtocolData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(220, 235, 250);
            dgvProtocolData.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(220, 235, 250);
            
            dgvProtocolData.ResumeLayout(false);
            dgvProtocolData.PerformLayout();
        }


        /// <summary>
        /// A column reads the row element of its PROTOCOL column (rowColumns), whatever its
        /// position; the spacer column reads element 0.
        /// </summary>
        private void DgvProtocolData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Array.IndexOf gives -1 for a name not in rowColumns, and +1 turns that into element
            // 0. ACTION_TIME has index 5, so it reads element 6, the date. e.RowIndex is relative
            // to the page, like displayedDataList, whose count PAGE_CHANGED sets as RowCount.
            e.Value = displayedDataList[e.RowIndex][Array.IndexOf(rowColumns, dgvProtocolData.Columns[e.ColumnIndex].Name) + 1];
        }

        #region Thread und View Handling

        /// <summary>
        /// If a thread is running, it is stopped, and ProtTimer_Tick replaces it once it has
        /// stopped; if none exists, StopProtocolThread starts one at once.
        /// </summary>
        void StartProtocolThread()
        {
            StopProtocolThread();
        }

        /// <summary>
        /// Because stopThreadFromMainApp is set before the stop, ProtTimer_Tick clears the grid and
        /// the data without starting a new thread. When no thread exists, only the flag changes.
        /// </summary>
        public void StopThreadCompletely()
        {
            stopThreadFromMainApp = true;
            if (protocolThread != null)
            {
                protocolThread.StopThread();
                protTimer.Start();
            }            
        }

        /// <summary>
        /// When no thread exists, a new one is created. It gets the current filterList and search
        /// objects, the calling thread's SynchronizationContext, and ProcessMessage as its
        /// callback.
        /// </summary>
        public void StopProtocolThread()
        {
            if (protocolThread != null)
            {
                protocolThread.StopThread();
                // The timer polls every 100 ms until the thread reports it has stopped.
                protTimer.Start();
            }
            else
            {
                protocolThread = new ProtocolThread(SynchronizationContext.Current, ProcessMessage, config, filterList, search);
                protocolThread.StartThread();
                threadStopped = false;
            }
        }

        /// <summary>
        /// Each tick does nothing until the stopping thread reports IsStopped. protocolThread is
        /// not null here, because the timer is started only after StopThread on an existing thread
        /// and is stopped before the field is cleared.
        /// </summary>
        private void ProtTimer_Tick(object sender, EventArgs e)
        {
            if (protocolThread.IsStopped())
            {
                protTimer.Stop();
                protocolThread = null;
                threadStopped = true;

                // Rows and data are cleared before a new thread starts, so the old query's rows
                // are gone while the new one runs.
                dgvProtocolData.Rows.Clear();
                dataList.Clear();

                this.Update();

                if (stopThreadFromMainApp)
                {
                    return;
                }
                // The new thread is built from filterList and search as they are at this tick;
                // that is why FilterSelectionSet updates them before restarting.
                protocolThread = new ProtocolThread(SynchronizationContext.Current, ProcessMessage, config, filterList, search);
                protocolThread.StartThread();
                threadStopped = false;
            }
        }

        /// <summary>
        /// Takes the full row list. dataList is cleared and then replaced by the received list; if
        /// sender is not a List&lt;List&lt;object&gt;&gt;, dataList becomes null.
        /// </summary>
        public void ProcessMessage(object sender)
        {
            this.dataList.Clear();

            List<List<object>> protocolList = sender as List<List<object>>;
            this.dataList = protocolList;

            // Rows per page are the grid height minus the 30 px header, divided by the 30 px row
            // height: a 600 px grid gives 570 / 30 = 19 rows.
            int initHeight = this.dgvProtocolData.Height - this.columnHeight;
            this.initNumElements = initHeight / this.rowHeight;

            // The page info control is subscribed under PROTOCOL with this control and given the
            // page size and the total row count.
            this.ucPageInfo.Subscribe(SUBSCRIBER.PROTOCOL, this);
            this.ucPageInfo.SetConfiguration(false, this.initNumElements, this.dataList.Count, "");
        }

        /// <summary>
        /// Row layout: 0 spacer, 1 entry id, 2 card type, 3 version, 4 action, 5 user, 6 date, 7
        /// result, 8 description, 9 customer id, 10 software version, 11 database version.
        /// DisplayDetailsData reads elements 1 and 9 by position.
        /// </summary>
        void SetDgvEntry(SkyProtocolEntry entry)
        {
            List<object> dataRow = new List<object>();
            // Element 0 is the empty value that the spacer column shows.
            dataRow.Add("");
            dataRow.Add(entry.entryId);
            string cardtypeName = entry.cardtypeName;

            dataRow.Add(cardtypeName);
            string version = entry.cardtypeVer.ToString();
            // Without a card type name the version is blank too, so such entries show neither.
            if (string.IsNullOrEmpty(cardtypeName))
            {
                version = "";
            }
            dataRow.Add(version);

            string userAction = UserActionWrapper.GetDisplayValue(entry.userAction);
            dataRow.Add(userAction);
            // The user name is looked up in the system database for each entry.
            string user = systemDB.GetUserName(entry.userId);
            dataRow.Add(user);
            dataRow.Add(entry.date.ToString());
            // A result of 1 shows OK; any other value shows FAIL.
            dataRow.Add((entry.result == 1 ? "OK" : "FAIL"));
            // ProtocolDesc.None shows as an empty cell.
            dataRow.Add(entry.desc == ProtocolDesc.None ? "" : entry.desc.ToString());
            // The customer id is kept only when HasPrimaryKey accepts it, otherwise an empty
            // string is stored; DisplayDetailsData checks this again before showing details.
            dataRow.Add(DatabaseWrapper.HasPrimaryKey(entry.customerId) ? entry.customerId : "");

            dataRow.Add(entry.swVersion);
            dataRow.Add(entry.dbVersion);

            // Appended to dataList, which holds every row, not only the current page.
            this.dataList.Add(dataRow);
        }

        #endregion



        #region Rest

        /// <summary>
        /// Enter applies the search text and the filters and restarts the thread. Resetting the
        /// flag lets ProtTimer_Tick start a new thread even after StopThreadCompletely. Handled and
        /// SuppressKeyPress keep the text box from processing the key further.
        /// </summary>
        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                stopThreadFromMainApp = false;
                FilterSelectionSet();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }
        
        /// <summary>
        /// The search box frame is highlighted while the box has focus; Leave restores the light
        /// gray frame.
        /// </summary>
        private void tbSearch_Enter(object sender, EventArgs e)
        {
            pnSearchBox.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.rechteck_wide, ColorCodes.Medium_Emphasis, 0, 0);
        }

        private void tbSearch_Leave(object sender, EventArgs e)
        {
            pnSearchBox.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.rechteck_wide, Color.LightGray, 0, 0);
        }
        #endregion

        #region Filter
        /// <summary>
        /// Hover tints the filter icons only while the filter panel is collapsed, which is width 1.
        /// While the panel is open, the icons keep the primary color set by the click.
        /// </summary>
        private void pnFilterImg_MouseEnter(object sender, EventArgs e)
        {
            if(filterSelection.Width > 1)
            {
                return;
            }
            pnFilterImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.filter_alt_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 0, 0);
            pnFilterArrow.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.downwards_arrow_key_icon, ColorCodes.Primary, 0, 0);
        }

        /// <summary>
        /// Applies the same tint as MouseEnter, under the same condition.
        /// </summary>
        private void pnFilterImg_MouseHover(object sender, EventArgs e)
        {
            if (filterSelection.Width > 1)
            {
                return;
            }
            pnFilterImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.filter_alt_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 0, 0);
            pnFilterArrow.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.downwards_arrow_key_icon, ColorCodes.Primary, 0, 0);
        }

        /// <summary>
        /// Restores black icons on leave, again only while the panel is collapsed.
        /// </summary>
        private void pnFilterImg_MouseLeave(object sender, EventArgs e)
        {
            if (filterSelection.Width > 1)
            {
                return;
            }
            pnFilterImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.filter_alt_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 0, 0);
            pnFilterArrow.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.downwards_arrow_key_icon, ColorCodes.Black, 0, 0);
        }

        /// <summary>
        /// Toggles the filter panel between collapsed (width 1) and open (252 px); any width other
        /// than 1 counts as open and collapses the panel. While the panel is open, the arrow shows
        /// the expand icon.
        /// </summary>
        private void pnFilterImg_Click(object sender, EventArgs e)
        {
            if (filterSelection.Width == 1)
            {
                filterSelection.Width = 252;
                pnFilterImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.filter_alt_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 0, 0);
                pnFilterArrow.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.expand_arrow_icon, ColorCodes.Primary, 0, 0);
                pnPageContent.Refresh();
              
            }
            else
            {
                filterSelection.Width = 1;
                pnFilterImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.filter_alt_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 0, 0);
                pnFilterArrow.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.downwards_arrow_key_icon, ColorCodes.Black, 0, 0);
                pnPageContent.Refresh();
            }
            this.Update();
        }

        /// <summary>
        /// Reads the filter elements from the selection control and puts the search text into the
        /// search request. Then rebuilds the chips in the background and, unless displayonly is
        /// set, restarts the thread. filterList must be assigned before the restart, because the
        /// next thread is created from it.
        /// </summary>
        public void FilterSelectionSet(bool displayonly = false)
        {
            this.filterList = filterSelection.GetFilterElementList();
            search.searchTerm = tbSearch.Text;

            InitFilterPanel();
            if (!displayonly)
            {
                StartProtocolThread();
            }
        }

        /// <summary>
        /// Chip texts need database lookups, so the chips are built on a worker and placed in the
        /// panel when it completes.
        /// </summary>
        private void InitFilterPanel()
        {
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += ChipWorker_DoWork;
            bgWorker.RunWorkerCompleted += ChipWorker_RunWorkerCompleted;
            bgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Replaces all chips at once, with layout suspended so the panel is laid out once.
        /// </summary>
        private void ChipWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.flowFilterElements.SuspendLayout();
            flowFilterElements.Controls.Clear();
            List<ucFilterChip> chips = e.Result as List<ucFilterChip>;
            foreach (ucFilterChip chip in chips)
            {
                this.flowFilterElements.Controls.Add(chip);
            }
            this.flowFilterElements.ResumeLayout();
        }

        /// <summary>
        /// Creates one chip for each filter element whose type is not NONE, numbered from 1 in list
        /// order; FilterClickedForDelete finds a chip by that number. The text depends on the
        /// column: an action, user or card type name, or a date range in dd.MM.yyyy. Any other
        /// column gets an empty text, and the element is kept in Tag.
        /// </summary>
        private void ChipWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int tmpFilterId = 1;
            List<ucFilterChip> chips = new List<ucFilterChip>();

            foreach (DbFilterElement elm in filterList)
            {
                if (elm.filterType == DbFilterElementType.NONE)
                {
                    continue;
                }

                ucFilterChip chip = new ucFilterChip(this, tmpFilterId, 0);
                string text = "";
                if (elm.customerColumn.name.Equals(Col_Protocol.ACTION_ID.ToString()))
                {
                    text = systemDB.GetUserActionName(elm.protocolValue);
                }
                else if (elm.customerColumn.name.Equals(Col_Protocol.USER_ID.ToString()))
                {
                    text = systemDB.GetUserName(elm.protocolValue);
                }
                else if (elm.customerColumn.name.Equals(Col_Protocol.ACTION_TIME.ToString()))
                {
                    // Only the four date filter types get a text; any other filter type on
                    // ACTION_TIME leaves it empty.
                    switch (elm.filterType)
                    {
                        case DbFilterElementType.DATETIME_SPECIFIC:
                            text = elm.customerColumn.name + ": " + elm.specificDate.ToString("dd.MM.yyyy");
                            break;
                        case DbFilterElementType.DATETIME_FROM:
                            text = elm.customerColumn.name + " von " + elm.dateFrom.ToString("dd.MM.yyyy");
                            break;
                        case DbFilterElementType.DATETIME_TO:
                            text = elm.customerColumn.name + " bis " + elm.dateTo.ToString("dd.MM.yyyy");
                            break;
                        case DbFilterElementType.DATETIME_FROM_TO:
                            text = elm.customerColumn.name + " von " + elm.dateFrom.ToString("dd.MM.yyyy") + " bis " + elm.dateTo.ToString("dd.MM.yyyy");
                            break;
                    }
                }
                else if (elm.customerColumn.name.Equals(Col_ProtocolCardtype.CARDTYPE_ID.ToString()))
                {
                    text = systemDB.GetCardtypeName(elm.protocolValue);
                }

                chip.SetText(text);
                chip.Tag = elm;
                chips.Add(chip);
                tmpFilterId++;
            }

            e.Result = chips;
        }

        /// <summary>
        /// Removes the chip with the given id and resets the filter behind it. The matching
        /// filterList entry is set to NONE with value 0, and the selection control is updated with
        /// the element. FilterSelectionSet then reassigns filterList from the selection control,
        /// rebuilds the chips and restarts the thread; stopThreadFromMainApp is not reset here.
        /// </summary>
        public void FilterClickedForDelete(int filterID)
        {
            DbFilterElement newElement = new DbFilterElement();
            foreach (Control c in flowFilterElements.Controls)
            {
                // The cast expects only chips in the panel; ChipWorker_RunWorkerCompleted adds
                // nothing else.
                ucFilterChip chip = (ucFilterChip)c;
                if (chip.filterID != filterID)
                {
                    continue;
                }
                newElement = (DbFilterElement)chip.Tag;

                if (
                    newElement.filterType == DbFilterElementType.CARDTYPE
                    && newElement.condition == DbFilterCondition.VALUE)
                {
                    // For a card type filter with a VALUE condition, only this chip's card type id
                    // is taken out, searching from the end and removing one match.
                    for (int i = newElement.cardTypeIds.Count - 1; i >= 0; i--)
                    {
                        if (chip.cardTypeID == newElement.cardTypeIds[i])
                        {
                            newElement.cardTypeIds.RemoveAt(i);
                            break;
                        }
                    }
                }

                this.flowFilterElements.Controls.Remove(chip);
                break;
            }

            for (int i = 0; i < filterList.Count; i++)
            {
                // Matched by column name; only the first match is reset.
                if (filterList[i].customerColumn.name.Equals(newElement.customerColumn.name))
                {
                    filterList[i].filterType = DbFilterElementType.NONE;
                    filterList[i].protocolValue = 0;
                    break;
                }
            }

            this.filterSelection.UpdateFilterSelection(newElement);
            FilterSelectionSet();

        }


        #endregion

        /// <summary>
        /// A double click on a cell opens the details; SelectionChanged and the context menu item
        /// call the same method.
        /// </summary>
        private void dgvProtocolData_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DisplayDetailsData();
        }

        /// <summary>
        /// Uses the first selected row; its index is relative to the page and indexes
        /// displayedDataList. If HasPrimaryKey rejects the customer id, the details panel and its
        /// label are hidden. Otherwise a frmCustomerProtocol is created and given this control. Any
        /// exception, for example with no row selected or an id that BigInteger.Parse rejects, is
        /// swallowed and nothing changes.
        /// </summary>
        void DisplayDetailsData()
        {
            try
            {

                DataGridViewRow r = dgvProtocolData.SelectedRows[0];
                // Row element 1 holds the entry id and element 9 the customer id, per the row
                // layout in SetDgvEntry.
                BigInteger id = BigInteger.Parse(displayedDataList[r.Index][1].ToString());
                string customerId = displayedDataList[r.Index][9] as string;

                string customerIdString = "";
                if (!string.IsNullOrEmpty(customerId))
                {
                    customerIdString = customerId;
                }

                if (!DatabaseWrapper.HasPrimaryKey(customerIdString))
                {
                    label1.Visible = false;
                    pnDummyDetails.Visible = false;
                    this.Update();
                    return;
                }

                frmCustomerProtocol customerProtocol = new frmCustomerProtocol(id, customerIdString);
                customerProtocol.InitBackground(this);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Docks the form's grid into the details panel, replacing any earlier grid, and shows the
        /// panel with its label.
        /// </summary>
        public void Notify(frmCustomerProtocol frmCustomerProtocol)
        {
            DataGridView tmp = frmCustomerProtocol.GetView();
            tmp.Dock = DockStyle.Fill;
            this.pnDummyDetails.Controls.Clear();
            this.pnDummyDetails.Controls.Add(tmp);
            label1.Visible = true;
            pnDummyDetails.Visible = true;
        }

        private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisplayDetailsData();
        }

        private void dgvProtocolData_SizeChanged(object sender, EventArgs e)
        {
            AdjustToSize();
        }

        /// <summary>
        /// Recomputes the page size from the new grid height, as ProcessMessage does. Nothing more
        /// happens until the page info control is subscribed. The current page is redrawn at the
        /// new size only when the data holds at least one full page.
        /// </summary>
        private void AdjustToSize()
        {
            int initHeight = this.dgvProtocolData.Height - this.columnHeight;
            this.initNumElements = initHeight / this.rowHeight;

            if (!ucPageInfo.IsSubscribed())
            {
                return;
            }
            ucPageInfo.UpdateDisplaystep(this.initNumElements);
            if (dataList.Count > 0 && (this.initNumElements <= dataList.Count))
            {
                // PAGE_CHANGED adds 1 back, so 19 rows per page gives to = from + 18 here and 19
                // rows shown, fewer on the last page.
                this.to = Math.Min(this.from + initNumElements, dataList.Count) - 1;
                PAGE_CHANGED(this.from, this.to);
            }
        }

        /// <summary>
        /// Exports every row in dataList; the main form is blurred while the modal dialog is open.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            mainApp.Blur();
            frmExport form = new frmExport(false, new List<string>(), this.dataList);
            form.ShowDialog();
            mainApp.Unblur();
        }

        /// <summary>
        /// Draws a light gray outline with rounded corners around the button, each corner a quarter
        /// of a 10 px circle added clockwise from the top left. It then fills a darker gray patch
        /// at the bottom right corner. The last line closes the left side from the bottom-left arc
        /// up to half the radius.
        /// </summary>
        private void btnExport_Paint(object sender, PaintEventArgs e)
        {
            Control button = sender as Control;
            int radius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, radius, radius, 180f, 90f);
            path.AddArc(button.Width - radius, 0, radius, radius, 270f, 90f);
            path.AddArc(button.Width - radius, button.Height - radius, radius, radius, 0f, 90f);
            path.AddArc(0, button.Height - radius, radius, radius, 90f, 90f);
            path.AddLine(0, button.Height - radius, 0, radius / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1f), path);

            path = new GraphicsPath();
            path.AddArc(button.Width - radius, button.Height - radius, radius, radius, 0f, 90f);
            path.AddLine(button.Width - radius, button.Height, button.Width, button.Height);

            e.Graphics.FillPath(new System.Drawing.SolidBrush(Color.FromArgb(181, 181, 181)), path);
        }

        /// <summary>
        /// Draws a pill-shaped outline. h is the height minus 1, so the outline fits inside the
        /// panel. The left end is a half circle of diameter h from 90 to 270 degrees; the right end
        /// runs from 270 to 90 degrees, 2 px in from the right edge. CloseFigure joins the ends
        /// with straight edges, so a 31 px panel gets 30 px ends.
        /// </summary>
        private void panel5_Paint(object sender, PaintEventArgs e)
        {
            Control p = sender as Control;
            using (var graphicsPath = new GraphicsPath())
            {
                int h = p.Height - 1;
                Rectangle rectangle = new Rectangle(0, 0, h, h);
                Rectangle rectangle2 = new Rectangle(p.Width - h - 2, 0, h, h);
                graphicsPath.StartFigure();
                graphicsPath.AddArc(rectangle, 90, 180);
                graphicsPath.AddArc(rectangle2, 270, 180);
                graphicsPath.CloseFigure();

                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.Clear(Color.White);
                e.Graphics.DrawPath(new Pen(Color.LightGray, 1f), graphicsPath);
            }
        }

        private void btnExport_MouseEnter(object sender, EventArgs e)
        {
            btnExport.Image = SVGImporter.GetBitmap(Properties.Resources.upload_buttonSVG, ColorCodes.Primary, 16, 0);
            btnExport.ForeColor = ColorCodes.Primary;
        }

        private void btnExport_MouseHover(object sender, EventArgs e)
        {
            btnExport.Image = SVGImporter.GetBitmap(Properties.Resources.upload_buttonSVG, ColorCodes.Primary, 16, 0);
            btnExport.ForeColor = ColorCodes.Primary;
        }

        private void btnExport_MouseLeave(object sender, EventArgs e)
        {
            btnExport.Image = SVGImporter.GetBitmap(Properties.Resources.upload_buttonSVG, ColorCodes.Black, 16, 0);
            btnExport.ForeColor = ColorCodes.Black;
        }

        private void dgvProtocolData_SelectionChanged(object sender, EventArgs e)
        {
            DisplayDetailsData();
        }

        /// <summary>
        /// Like the outline in btnExport_Paint, but the right and bottom arcs sit 2 px further in
        /// so they stay inside the panel, and nothing is filled.
        /// </summary>
        private void pnDummyDetails_Paint(object sender, PaintEventArgs e)
        {
            Control button = sender as Control;
            int radius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, radius, radius, 180f, 90f);
            path.AddArc(button.Width - radius - 2, 0, radius, radius, 270f, 90f);
            path.AddArc(button.Width - radius - 2, button.Height - radius - 2, radius, radius, 0f, 90f);
            path.AddArc(0, button.Height - radius - 2, radius, radius, 90f, 90f);
            path.AddLine(0, button.Height - radius, 0, radius / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1f), path);
        }

        /// <summary>
        /// Draws a 5 px drop shadow below and to the right of each Panel or Button directly inside
        /// the container. Line i, for i from 0 to 4, is one pixel further out and drawn in
        /// shadowColor[i], from gray 181 to 235, so the shadow fades outward. The bottom line
        /// starts 2 px in from the left and the right line starts about 2 px below the top.
        /// </summary>
        private void pnContainerBorder_Paint(object sender, PaintEventArgs e)
        {
            //main shadow
            Color[] shadowColor = new Color[5];
            shadowColor[0] = Color.FromArgb(181, 181, 181);
            shadowColor[1] = Color.FromArgb(195, 195, 195);
            shadowColor[2] = Color.FromArgb(211, 211, 211);
            shadowColor[3] = Color.FromArgb(225, 225, 225);
            shadowColor[4] = Color.FromArgb(235, 235, 235);

            using (var pen = new Pen(shadowColor[2]))
            {
                Control container = sender as Control;

                foreach (Control c in container.Controls)
                {
                    if (c is Panel || c is System.Windows.Forms.Button)
                    {
                        Point shadowPoint = c.Location;
                        shadowPoint.Y += c.Height;

                        for (int i = 0; i < 5; i++)
                        {
                            pen.Color = shadowColor[i];
                            e.Graphics.DrawLine(pen, shadowPoint.X + i + 2, shadowPoint.Y, shadowPoint.X + c.Width + i, shadowPoint.Y);
                            e.Graphics.DrawLine(pen, shadowPoint.X + c.Width + i, shadowPoint.Y - c.Height + 2, shadowPoint.X + c.Width + i, shadowPoint.Y);
                            shadowPoint.Y += 1;
                        }

                        // Fills a white shape over the outer bottom-right corner of the shadow.
                        GraphicsPath shadowPath = new GraphicsPath();
                        shadowPath.AddArc(c.Width + c.Location.X, c.Height + c.Location.Y, 15, 15, 0, -90);
                        shadowPath.AddLine(c.Location.X + c.Width, c.Location.Y + c.Height + 5, c.Location.X + c.Width + 5, c.Location.Y + c.Height + 5);
                        e.Graphics.FillPath(Brushes.White, shadowPath);
                    }
                }
            }
        }

        /// <summary>
        /// After OK in the confirmation dialog, clears the whole protocol table and reports success
        /// or failure. It then resets stopThreadFromMainApp and restarts the thread so the grid
        /// reloads. The local DatabaseWrapper is built from the same system database settings as
        /// the field.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_RemoveProtocolInfo), "Clear Protocol", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                DatabaseWrapper systemDB = new DatabaseWrapper(this.config.systemDBConfig);
                string text = "";
                if (!systemDB.ClearProtocolTable())
                {
                    text = LocaleWrapper.GetMsg(localeComponent.Txt_RemoveProtocolInfoErr);
                }
                else
                {
                    text = LocaleWrapper.GetMsg(localeComponent.Txt_RemoveProtocolInfoOK);
                }
                MessageBox.Show(text);
                stopThreadFromMainApp = false;
                FilterSelectionSet(false);
            }
        }

        /// <summary>
        /// Hover shows the clear button in the error color; MouseLeave restores black.
        /// </summary>
        private void button1_MouseEnter(object sender, EventArgs e)
        {
            btnClearProtocol.Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Error, 20, 0);
            btnClearProtocol.ForeColor = ColorCodes.Error;
        }

        private void button1_MouseHover(object sender, EventArgs e)
        {
            btnClearProtocol.Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Error, 20, 0);
            btnClearProtocol.ForeColor = ColorCodes.Error;
        }

        private void button1_MouseLeave(object sender, EventArgs e)
        {
            btnClearProtocol.Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);
            btnClearProtocol.ForeColor = ColorCodes.Black;
        }
    }
}
