using NorvaLix.src.Colors;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomElements;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Language;
using NorvaLix.src.Licensing;
using NorvaLix.Properties;
using DRAROTIA.Core.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace NorvaLix.src.CustomerData
{
    /// <summary>
    /// The record list view. It hosts the record grid (ucCustomerData) and the filter panel
    /// (ucFilterSelection), and adds the search box, the saved filters, the chips of the active
    /// filters, the card preview and the buttons for the selected records. The grid reports
    /// selection, preview and button states back through the public methods.
    /// </summary>
    public partial class ucCustomerDataControl : UserControl
    {
        private frmMainApp mainApp;
        private IDO360_DBConfig config;
        /// <summary>
        /// The filters in force. Null until the configuration has built them, or when the main
        /// window hands over none.
        /// </summary>
        private List<DbFilterElement> filterList;
        private List<CSavedFilter> savedFilters = new List<CSavedFilter>();
        private bool sizeSubscribed;

        public ucCustomerDataControl()
        {
            InitializeComponent();
            ucCustomerData1.MasterControl = this;
        }

        public void SetSubscription(frmMainApp app, List<DbFilterElement> filterList)
        {
            this.mainApp = app;
            this.filterList = filterList;
        }

        #region Configuration

        /// <summary>
        /// Loads card types, users and the shown columns in the background, then configures the
        /// grid and the filter panel and loads the record IDs. A given filter is applied on top of
        /// the filters in force. With notifyMain the main window is told once the configuration is
        /// in place, which completes its switch to this view.
        /// </summary>
        public void LoadConfiguration(DbFilterElement filter, bool notifyMain)
        {
            config = ConfigWrapper.GetConfigData(false);

            tbSearch.Text = "";
            btnRefresh.Enabled = false;
            btnEdit.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Context_Edit);
            btnPrint.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Btn_Print);
            btnEncode.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Code);
            btnHistory.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Txt_History);
            btnNew.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Txt_New);
            lbFront.Text = LocaleWrapper.GetMsg(localeComponent.Front);
            lbBack.Text = LocaleWrapper.GetMsg(localeComponent.Back);

            pnSearchBox.BackgroundImage = SVGImporter.GetBitmap(Resources.rechteck_wide, Color.LightGray, 0, 0);
            pnFilterImg.BackgroundImage = SVGImporter.GetBitmap(Resources.filter_alt_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 0, 0);
            pnFilterArrow.BackgroundImage = SVGImporter.GetBitmap(Resources.downwards_arrow_key_icon, ColorCodes.Black, 0, 0);
            btnEdit.Image = SVGImporter.GetBitmap(Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);
            btnPrint.Image = SVGImporter.GetBitmap(Resources.print_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);
            btnEncode.Image = SVGImporter.GetBitmap(Resources.chip, ColorCodes.Black, 20, 0);
            btnHistory.Image = SVGImporter.GetBitmap(Resources.history_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);
            btnNew.Image = SVGImporter.GetBitmap(Resources.add_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);

            EnableButtons(false);

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += ConfigWorker_DoWork;
            worker.RunWorkerCompleted += ConfigWorker_RunWorkerCompleted;
            worker.RunWorkerAsync(new object[] { filter, notifyMain });
        }

        /// <summary>
        /// Runs on a worker thread and touches no controls. Result: card types, users, shown
        /// columns, the user's column settings, the filter to apply and the notify flag.
        /// </summary>
        private void ConfigWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();

            DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
            DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);

            List<IDO360_CardType> cards = systemDB.GetLayouts(true, false, false);
            List<IDO360_User> users = systemDB.GetUsers();

            List<CustomerField> customerColumns = customerDB.GetCustomerColumns(sysConfig.customerTable, false, "");
            List<SystemField> systemFields = systemDB.GetSystemFields();
            DatabaseWrapper.MatchColumnConfigs(systemDB.GetColumnConfigurations(), ref customerColumns, ref systemFields);
            List<string> visibleColumns = systemDB.GetVisibleColumns();

            List<object> shown = new List<object>();
            // Column order follows the visible list; customer columns match by name, system
            // fields by their field name.
            foreach (string visible in visibleColumns)
            {
                CustomerField customerColumn = customerColumns.FirstOrDefault(x => x.name.Equals(visible));
                if (customerColumn != null)
                {
                    shown.Add(customerColumn);
                }
                SystemField systemField = systemFields.FirstOrDefault(x => x.systemField.ToString().Equals(visible));
                if (systemField != null)
                {
                    shown.Add(systemField);
                }
            }
            // With nothing configured as visible, all system fields are shown, then all customer
            // columns.
            if (shown.Count == 0)
            {
                shown.AddRange(systemFields);
                shown.AddRange(customerColumns);
            }

            // The primary key column always comes first.
            CustomerField primary = customerColumns.FirstOrDefault(x => x.name.Equals(sysConfig.customerPrimaryKey));
            if (primary != null)
            {
                shown.Remove(primary);
                shown.Insert(0, primary);
            }

            // The user's saved order wins; fields without a saved position follow in their order.
            UserCustomSettings userSettings = new UserCustomSettings();
            try
            {
                userSettings = systemDB.GetUserCustomSettings(frmMainApp.GetCurrentUser().userId);
                List<object> ordered = new List<object>();
                foreach (ColumnOrder order in userSettings.savedOrder.OrderBy(x => x.displayedIndex))
                {
                    object element = shown.FirstOrDefault(x => GetElementName(x).Equals(order.columnName));
                    if (element != null && !ordered.Contains(element))
                    {
                        ordered.Add(element);
                    }
                }
                foreach (object element in shown)
                {
                    if (!ordered.Contains(element))
                    {
                        ordered.Add(element);
                    }
                }
                shown = ordered;
            }
            catch (Exception)
            {
            }

            // Without filters from the main window, every shown column gets an inactive filter.
            List<DbFilterElement> filters = filterList;
            if (filters == null)
            {
                filters = new List<DbFilterElement>();
                foreach (object element in shown)
                {
                    DbFilterElement filterElement = new DbFilterElement();
                    filterElement.filterType = DbFilterElementType.NONE;
                    if (element is CustomerField)
                        filterElement.customerColumn = (CustomerField)element;
                    else
                        filterElement.systemColumn = (SystemField)element;
                    filters.Add(filterElement);
                }
            }

            e.Result = new object[] { cards, users, shown, userSettings, filters, args[0], args[1] };
        }

        private void ConfigWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_Database) + ": " + e.Error.Message);
                return;
            }
            object[] result = (object[])e.Result;
            List<IDO360_CardType> cards = (List<IDO360_CardType>)result[0];
            List<IDO360_User> users = (List<IDO360_User>)result[1];
            List<object> shown = (List<object>)result[2];
            UserCustomSettings userSettings = (UserCustomSettings)result[3];
            filterList = (List<DbFilterElement>)result[4];
            DbFilterElement filter = result[5] as DbFilterElement;
            bool notifyMain = (bool)result[6];

            if (filter != null)
            {
                MergeFilter(filter);
            }

            // The search runs over the shown columns.
            DbSearchRequest search = new DbSearchRequest();
            search.searchColumns = shown;
            search.searchTerm = tbSearch.Text;

            ucCustomerData1.LoadConfiguration(mainApp, filterList);
            ucCustomerData1.SetConfiguration(cards, users, shown, search, userSettings);
            ucCustomerData1.UpdateUserRights();
            if (!sizeSubscribed)
            {
                ucCustomerData1.InitOnSizeChanged();
                sizeSubscribed = true;
            }

            filterSelection.InitComponents();
            filterSelection.Subscribe(this);
            filterSelection.LoadFilterData(filterList);
            InitSavedFilters();
            mainApp.SaveCurrentFilters(filterList);

            ucCustomerData1.LoadCustomerIDs(filterList, tbSearch.Text, true);

            if (notifyMain)
            {
                mainApp.Notify_CustomerControlConfigLoaded();
            }
        }

        private static string GetElementName(object element)
        {
            if (element is CustomerField)
                return ((CustomerField)element).name;
            return ((SystemField)element).systemField.ToString();
        }

        /// <summary>
        /// Replaces the filter on the same column, or adds the filter when its column has none.
        /// </summary>
        private void MergeFilter(DbFilterElement filter)
        {
            if (filterList == null)
            {
                filterList = new List<DbFilterElement>();
            }
            for (int i = 0; i < filterList.Count; i++)
            {
                DbFilterElement element = filterList[i];
                bool sameColumn = filter.systemColumn != null
                    ? element.systemColumn != null && element.systemColumn.systemField == filter.systemColumn.systemField
                    : element.customerColumn != null && filter.customerColumn != null && element.customerColumn.name.Equals(filter.customerColumn.name);
                if (sameColumn)
                {
                    filterList[i] = filter;
                    return;
                }
            }
            filterList.Add(filter);
        }

        #endregion

        #region Called by the main window

        /// <summary>
        /// Reloads the record IDs with the filters in force. A given filter is applied first, also
        /// in the filter panel. clearSelection drops the selection and starts at the first page.
        /// </summary>
        public void LoadIDs(bool clearSelection, DbFilterElement filter = null)
        {
            if (filter != null)
            {
                MergeFilter(filter);
                filterSelection.UpdateFilterSelection(filter);
                mainApp.SaveCurrentFilters(filterList);
                InitFilterPanel();
            }
            if (filterList == null)
            {
                return;
            }
            ucCustomerData1.LoadCustomerIDs(filterList, tbSearch.Text, clearSelection);
        }

        /// <summary>
        /// Coming back from a view that may have changed card types, columns or records: the
        /// configuration is loaded again.
        /// </summary>
        public void UpdateDisplay()
        {
            LoadConfiguration(null, false);
        }

        /// <summary>
        /// Back from editing records: the IDs are reloaded, keeping the selection and the page.
        /// </summary>
        public void GoBack()
        {
            LoadIDs(false);
        }

        /// <summary>
        /// After a production run the printed records show new dates, so the page is read again.
        /// </summary>
        public void UpdatePrintedData()
        {
            ucCustomerData1.UpdateDisplayedData();
        }

        public void UpdateUserRights()
        {
            ucCustomerData1.UpdateUserRights();
            pnEdit.Visible = frmMainApp.GetCurrentUser().userRole.editData;
            pnNew.Visible = frmMainApp.GetCurrentUser().userRole.editData;
        }

        public void UpdateLicense(bool licenced)
        {
            ucCustomerData1.UpdateLicense(licenced);
            // Printing and encoding need the licence; with a user logged in, the role decides
            // about printing as in the grid's menu.
            pnPrint.Visible = licenced;
            pnEncode.Visible = licenced && LicenseWrapper.UniC10EncodingActive();
            if (licenced && frmMainApp.GetCurrentUser() != null)
            {
                pnPrint.Visible = frmMainApp.GetCurrentUser().userRole.print;
            }
        }

        public void DeleteAllData()
        {
            ucCustomerData1.DeleteData();
        }

        public void SelectAllData()
        {
            ucCustomerData1.SelectAllData();
        }

        public void SaveColumnDisplay()
        {
            ucCustomerData1.SaveColumnDisplayOrder();
        }

        public void Export()
        {
            ucCustomerData1.ExportData();
        }

        public void Import()
        {
            mainApp.Blur();
            frmImport import = new frmImport();
            import.ShowDialog();
            mainApp.Unblur();
            if (import.DialogResult == DialogResult.OK)
            {
                LoadIDs(false);
            }
        }

        public void ActivateRefresh()
        {
            btnRefresh.Enabled = true;
        }

        #endregion

        #region Called by the grid

        /// <summary>
        /// The new column order is saved already; the grid is set up again with it.
        /// </summary>
        public void UpdateFromChildControl()
        {
            LoadConfiguration(null, false);
        }

        public void changeLayoutPreview(Image front, Image back)
        {
            pnFrontPreview.BackgroundImage = front;
            pnBackPreview.BackgroundImage = back;
        }

        public void EnableButtons(bool enabled)
        {
            EnableButtonsEach(enabled, enabled, enabled, enabled);
        }

        public void EnableButtonsEach(bool edit, bool print, bool encode, bool history)
        {
            btnEdit.Enabled = edit;
            btnPrint.Enabled = print;
            btnEncode.Enabled = encode;
            btnHistory.Enabled = history;
        }

        public void SetPrinterButton(bool enabled)
        {
            btnPrint.Enabled = enabled;
        }

        public void SetEncoderButton(bool enabled)
        {
            btnEncode.Enabled = enabled;
        }

        #endregion

        #region Filters

        /// <summary>
        /// Called by the filter panel once its elements are built.
        /// </summary>
        public void NotifyFilterLoaded()
        {
            ActivateRefresh();
        }

        /// <summary>
        /// Takes the filters from the filter panel and rebuilds the chips. Unless displayOnly, the
        /// IDs are loaded with them.
        /// </summary>
        public void FilterSelectionSet(bool displayOnly)
        {
            List<DbFilterElement> filters = filterSelection.GetFilterElementList();
            if (filters != null)
            {
                filterList = filters;
            }
            mainApp.SaveCurrentFilters(filterList);
            InitFilterPanel();
            if (!displayOnly)
            {
                ucCustomerData1.LoadCustomerIDs(filterList, tbSearch.Text, true);
            }
        }

        /// <summary>
        /// Chip cancel: the chip's filter is switched off, or for a card type value filter only
        /// the chip's card type is taken out. The filter panel shows the change and the IDs are
        /// loaded again.
        /// </summary>
        public void RemoveFilter(int filterID)
        {
            foreach (Control c in flowFilterElements.Controls)
            {
                ucFilterChip chip = (ucFilterChip)c;
                if (chip.filterID != filterID)
                {
                    continue;
                }
                DbFilterElement element = (DbFilterElement)chip.Tag;
                if (element.filterType == DbFilterElementType.CARDTYPE && element.condition == DbFilterCondition.VALUE)
                {
                    element.cardTypeIds.Remove(chip.cardTypeID);
                    if (element.cardTypeIds.Count == 0)
                    {
                        element.filterType = DbFilterElementType.NONE;
                    }
                }
                else
                {
                    element.filterType = DbFilterElementType.NONE;
                }
                filterSelection.UpdateFilterSelection(element);
                break;
            }
            FilterSelectionSet(false);
        }

        private void InitFilterPanel()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += ChipWorker_DoWork;
            worker.RunWorkerCompleted += ChipWorker_RunWorkerCompleted;
            worker.RunWorkerAsync(filterList == null ? new List<DbFilterElement>() : new List<DbFilterElement>(filterList));
        }

        /// <summary>
        /// Runs on a worker thread and only builds the chip texts: one per active filter, and one
        /// per card type for a card type value filter. Each entry is text, filter and card type id.
        /// </summary>
        private void ChipWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<DbFilterElement> filters = (List<DbFilterElement>)e.Argument;
            List<object[]> chips = new List<object[]>();
            DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);

            foreach (DbFilterElement element in filters)
            {
                if (element.filterType == DbFilterElementType.NONE)
                {
                    continue;
                }
                // NOT_IN filters are the ones the grid adds itself to keep out card types the
                // user's role lacks; filters without a column cannot be shown either.
                if (element.condition == DbFilterCondition.NOT_IN || (element.customerColumn == null && element.systemColumn == null))
                {
                    continue;
                }
                string name = element.customerColumn != null
                    ? (string.IsNullOrEmpty(element.customerColumn.configuration.nameAlias) ? element.customerColumn.name : element.customerColumn.configuration.nameAlias)
                    : element.systemColumn.localeName;

                if (element.filterType == DbFilterElementType.CARDTYPE && element.condition == DbFilterCondition.VALUE)
                {
                    foreach (int cardTypeId in element.cardTypeIds)
                    {
                        chips.Add(new object[] { name + ": " + systemDB.GetCardtypeName(cardTypeId), element, cardTypeId });
                    }
                    continue;
                }

                string text = name + ": ";
                switch (element.filterType)
                {
                    case DbFilterElementType.DATETIME_SPECIFIC:
                        text += element.specificDate.ToString("dd.MM.yyyy");
                        break;
                    case DbFilterElementType.DATETIME_FROM:
                        text += LocaleWrapper.GetMsg(localeComponent.From) + " " + element.dateFrom.ToString("dd.MM.yyyy");
                        break;
                    case DbFilterElementType.DATETIME_TO:
                        text += LocaleWrapper.GetMsg(localeComponent.To) + " " + element.dateTo.ToString("dd.MM.yyyy");
                        break;
                    case DbFilterElementType.DATETIME_FROM_TO:
                        text += element.dateFrom.ToString("dd.MM.yyyy") + " - " + element.dateTo.ToString("dd.MM.yyyy");
                        break;
                    default:
                        if (element.condition == DbFilterCondition.NULL)
                            text += LocaleWrapper.GetMsg(localeComponent.Without);
                        else if (!string.IsNullOrEmpty(element.notNullValue))
                            text += element.notNullValue.Replace("''", "'");
                        else
                            text += LocaleWrapper.GetMsg(localeComponent.With);
                        break;
                }
                chips.Add(new object[] { text, element, 0 });
            }
            e.Result = chips;
        }

        /// <summary>
        /// Chips are numbered from 1 in list order; RemoveFilter finds a chip by that number.
        /// </summary>
        private void ChipWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                return;
            }
            flowFilterElements.SuspendLayout();
            flowFilterElements.Controls.Clear();
            int chipId = 1;
            foreach (object[] entry in (List<object[]>)e.Result)
            {
                ucFilterChip chip = new ucFilterChip(this, chipId++, (int)entry[2]);
                chip.SetText((string)entry[0]);
                chip.Tag = entry[1];
                flowFilterElements.Controls.Add(chip);
            }
            flowFilterElements.ResumeLayout();
        }

        /// <summary>
        /// Lists the current user's saved filters. The first entry is empty and stands for no
        /// saved filter.
        /// </summary>
        public void InitSavedFilters()
        {
            try
            {
                DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
                savedFilters = systemDB.GetFilterList();
            }
            catch (Exception)
            {
                savedFilters = new List<CSavedFilter>();
            }

            cbSavedFilters.SelectedIndexChanged -= cbSavedFilters_SelectedIndexChanged;
            cbSavedFilters.Items.Clear();
            cbSavedFilters.Items.Add("");
            foreach (CSavedFilter savedFilter in savedFilters)
            {
                cbSavedFilters.Items.Add(savedFilter.name);
            }
            cbSavedFilters.SelectedIndex = 0;
            cbSavedFilters.SelectedIndexChanged += cbSavedFilters_SelectedIndexChanged;
        }

        public List<string> GetCurrentFilterNames()
        {
            return savedFilters.Select(x => x.name).ToList();
        }

        /// <summary>
        /// The saved filter chosen in the list, or null when none is chosen.
        /// </summary>
        public CSavedFilter GetCurrentSelectFilter()
        {
            int index = cbSavedFilters.SelectedIndex - 1;
            if (index < 0 || index >= savedFilters.Count)
            {
                return null;
            }
            return savedFilters[index];
        }

        /// <summary>
        /// Choosing a saved filter puts its filters in force and loads the IDs with them.
        /// </summary>
        private void cbSavedFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            CSavedFilter savedFilter = GetCurrentSelectFilter();
            if (savedFilter == null)
            {
                return;
            }
            List<DbFilterElement> filters = JsonConvert.DeserializeObject<List<DbFilterElement>>(savedFilter.filterJSON);
            if (filters == null)
            {
                return;
            }
            filterList = filters;
            filterSelection.LoadFilterData(filterList);
            mainApp.SaveCurrentFilters(filterList);
            ucCustomerData1.LoadCustomerIDs(filterList, tbSearch.Text, true);
        }

        #endregion

        #region Buttons and search

        private void btnEdit_Click(object sender, EventArgs e)
        {
            ucCustomerData1.EditClicked();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ucCustomerData1.PrintClicked();
        }

        private void btnEncode_Click(object sender, EventArgs e)
        {
            ucCustomerData1.EncodeOnlyClicked();
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            ucCustomerData1.HistoryClicked();
        }

        /// <summary>
        /// A new record through the main window's navigation, with its checks and record limit.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            mainApp.Navigate(NAVIGATION.ADD_CUSTOMER);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadIDs(false);
        }

        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                LoadIDs(true);
                e.Handled = true;
                // Keeps the Enter key from reaching the text box.
                e.SuppressKeyPress = true;
            }
        }

        private void tbSearch_Enter(object sender, EventArgs e)
        {
            pnSearchBox.BackgroundImage = SVGImporter.GetBitmap(Resources.rechteck_wide, ColorCodes.Medium_Emphasis, 0, 0);
        }

        private void tbSearch_Leave(object sender, EventArgs e)
        {
            pnSearchBox.BackgroundImage = SVGImporter.GetBitmap(Resources.rechteck_wide, Color.LightGray, 0, 0);
        }

        /// <summary>
        /// A width of 1 means the filter panel is collapsed. A click toggles between 1 and 252.
        /// </summary>
        private void pnFilterImg_Click(object sender, EventArgs e)
        {
            if (filterSelection.Width == 1)
            {
                filterSelection.Width = 252;
                pnFilterImg.BackgroundImage = SVGImporter.GetBitmap(Resources.filter_alt_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 0, 0);
                pnFilterArrow.BackgroundImage = SVGImporter.GetBitmap(Resources.expand_arrow_icon, ColorCodes.Primary, 0, 0);
            }
            else
            {
                filterSelection.Width = 1;
                pnFilterImg.BackgroundImage = SVGImporter.GetBitmap(Resources.filter_alt_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 0, 0);
                pnFilterArrow.BackgroundImage = SVGImporter.GetBitmap(Resources.downwards_arrow_key_icon, ColorCodes.Black, 0, 0);
            }
            pnPageContent.Refresh();
        }

        /// <summary>
        /// Shared by the button containers: a pill outline whose ends are half circles of
        /// diameter Height - 1.
        /// </summary>
        private void pnButton_Paint(object sender, PaintEventArgs e)
        {
            Control p = sender as Control;
            using (GraphicsPath graphicsPath = new GraphicsPath())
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

        #endregion
    }
}
