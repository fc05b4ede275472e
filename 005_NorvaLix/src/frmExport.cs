using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Export.Controllers;
using NorvaLix.src.Export.Models;
using NorvaLix.src.Language;
using DRAROTIA.Core.Models;

namespace NorvaLix.src
{
    /// <summary>
    /// Writes records to a delimited text file through FileExportHandler. For customer data the
    /// given IDs are loaded and the ticked customer columns and system fields are written. For the
    /// protocol the given rows (the protocol view's row layout) are written with the ticked
    /// columns.
    /// </summary>
    public partial class frmExport : Form
    {
        /// <summary>
        /// Row positions of the protocol view's rows: 0 is the spacer, 1 the entry id, then card
        /// type, version, action, user, date, result, description, customer id, software version
        /// and database version.
        /// </summary>
        private static readonly string[] protocolColumnNames = { "ID", "CARDTYPE", "VERSION", "ACTION", "USER", "DATE", "RESULT", "DESC", "CUSTOMERID", "SWVERSION", "DBVERSION" };

        private bool isCustomerDataExport;
        private List<string> customerIDs;
        private List<List<object>> protocolRows;

        private IDO360_DBConfig config;
        private SystemConfiguration sysConfig;
        private List<CustomerField> customerColumns = new List<CustomerField>();
        private List<SystemField> systemFields = new List<SystemField>();

        public frmExport(bool isCustomerDataExport, List<string> customerIDs, List<List<object>> protocolRows)
        {
            InitializeComponent();
            this.Icon = frmMainApp.softwareBrand.GetIcon();

            this.isCustomerDataExport = isCustomerDataExport;
            this.customerIDs = customerIDs ?? new List<string>();
            this.protocolRows = protocolRows ?? new List<List<object>>();

            lbFile.Text = LocaleWrapper.GetMsg(localeComponent.FileName);
            lbSeparator.Text = LocaleWrapper.GetMsg(localeComponent.Import_Separator);
            chbHeader.Text = LocaleWrapper.GetMsg(localeComponent.Import_FirstRowFieldNames);
            lbColumns.Text = LocaleWrapper.GetMsg(localeComponent.AllFields);
            lbRecords.Text = LocaleWrapper.GetMsg(localeComponent.Data_plural) + ":";
            lbCount.Left = lbRecords.Right + 4;
            btnCancel.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);

            config = ConfigWrapper.GetConfigData(false);
            sysConfig = frmMainApp.GetSysConfig();

            if (isCustomerDataExport)
            {
                DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
                DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);
                customerColumns = customerDB.GetCustomerColumns(sysConfig.customerTable, false, "");
                systemFields = systemDB.GetSystemFields();
                // Brings in the column aliases, which the header line uses.
                DatabaseWrapper.MatchColumnConfigs(systemDB.GetColumnConfigurations(), ref customerColumns, ref systemFields);

                foreach (CustomerField column in customerColumns)
                {
                    clbColumns.Items.Add(new ColumnItem(column, string.IsNullOrEmpty(column.configuration.nameAlias) ? column.name : column.configuration.nameAlias), true);
                }
                foreach (SystemField field in systemFields)
                {
                    clbColumns.Items.Add(new ColumnItem(field, field.localeName), true);
                }
                lbCount.Text = this.customerIDs.Count.ToString();
            }
            else
            {
                foreach (string name in protocolColumnNames)
                {
                    CustomerField column = new CustomerField();
                    column.name = name;
                    clbColumns.Items.Add(new ColumnItem(column, name), true);
                }
                lbCount.Text = this.protocolRows.Count.ToString();
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "CSV|*.csv|Text|*.txt|*.*|*.*";
            dialog.FileName = tbFileName.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                tbFileName.Text = dialog.FileName;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbFileName.Text) || string.IsNullOrEmpty(tbSeparator.Text) || clbColumns.CheckedItems.Count == 0)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                return;
            }

            FileExportSettings settings = new FileExportSettings();
            settings.FileName = tbFileName.Text;
            settings.Separator = tbSeparator.Text;
            settings.AddHeader = chbHeader.Checked;
            foreach (object item in clbColumns.CheckedItems)
            {
                object column = ((ColumnItem)item).column;
                if (!isCustomerDataExport)
                    settings.ProtocolColumns.Add((CustomerField)column);
                else if (column is CustomerField)
                    settings.CustomerFields.Add((CustomerField)column);
                else
                    settings.SystemFields.Add((SystemField)column);
            }

            FileExportHandler handler = new FileExportHandler();
            handler.settings = settings;
            handler.IsCustomerDataExport = isCustomerDataExport;
            // In protocol mode only the ticked columns are known, and every row handed over
            // carries their values in the same order.
            handler.protNameAll = settings.ProtocolColumns;

            string err = "";
            if (!handler.InitExportFile(ref err))
            {
                MessageBox.Show(err, "Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            pbProgress.Value = 0;
            pbProgress.Maximum = isCustomerDataExport ? customerIDs.Count : protocolRows.Count;
            btnExport.Enabled = btnCancel.Enabled = false;

            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.DoWork += Export_DoWork;
            worker.ProgressChanged += Export_ProgressChanged;
            worker.RunWorkerCompleted += Export_RunWorkerCompleted;
            worker.RunWorkerAsync(handler);
        }

        private void Export_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            FileExportHandler handler = (FileExportHandler)e.Argument;
            string err = "";
            int counter = 0;

            if (isCustomerDataExport)
            {
                DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
                DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);
                systemDB.Connect();
                customerDB.Connect();
                List<IDO360_CardType> cards = systemDB.GetLayouts(true, false, true);
                List<IDO360_User> users = systemDB.GetUsers();
                foreach (string id in customerIDs)
                {
                    worker.ReportProgress(0);
                    try
                    {
                        // The record is read like for the protocol of a delete: every customer
                        // column, the system entry, then the customer values mapped onto the
                        // system fields.
                        CCustomerData data = customerDB.InitCustomerDataObject(sysConfig, systemFields);
                        data.primaryKeyValue = id;
                        foreach (CustomerField column in customerColumns)
                        {
                            data.customerDataList.Add(new CustomerDBData() { column = column });
                        }
                        customerDB.GetCustomerEntryData(ref data);
                        systemDB.GetSystemEntryData(ref data);
                        DatabaseWrapper.MapCustomerValuesToSystem(ref data, cards, users);

                        handler.ExecuteExport(data, new List<ProtocolData>(), ref err);
                        counter++;
                    }
                    catch (Exception)
                    {
                    }
                }
                customerDB.Disconnect();
                systemDB.Disconnect();
            }
            else
            {
                foreach (List<object> row in protocolRows)
                {
                    worker.ReportProgress(0);
                    // One leading element, then the values of the ticked columns in their order.
                    List<object> entry = new List<object>() { "" };
                    foreach (CustomerField column in handler.settings.ProtocolColumns)
                    {
                        int index = Array.IndexOf(protocolColumnNames, column.name) + 1;
                        entry.Add(index < row.Count ? row[index] : null);
                    }
                    handler.ProtocolEntry = entry;
                    handler.ExecuteExport(null, new List<ProtocolData>(), ref err);
                    counter++;
                }
            }
            e.Result = counter;
        }

        private void Export_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (pbProgress.Value < pbProgress.Maximum)
                pbProgress.PerformStep();
        }

        private void Export_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnExport.Enabled = btnCancel.Enabled = true;
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Export: " + (int)e.Result + " / " + pbProgress.Maximum, "Export");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// List entry that shows the column caption and carries the CustomerField or SystemField.
        /// </summary>
        private class ColumnItem
        {
            public object column;
            private string caption;

            public ColumnItem(object column, string caption)
            {
                this.column = column;
                this.caption = caption;
            }

            public override string ToString()
            {
                return caption;
            }
        }
    }
}
