using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Numerics;
using System.Windows.Forms;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomerData;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Language;
using NorvaLix.src.Logging;
using DRAROTIA.Core.Models;

namespace NorvaLix.src
{
    /// <summary>
    /// Protocol view of one record. With protocol id 0 it lists the record's whole history, one
    /// row per protocol entry, newest first. With a protocol id it lists the record values stored
    /// with that entry. The rows load in the background; InitBackground then hands the form to the
    /// calling control, which either shows it as a dialog or takes its grid through GetView.
    /// </summary>
    public partial class frmCustomerProtocol : Form
    {
        /// <summary>
        /// The control that started the load and is notified once the rows are there.
        /// </summary>
        public UserControl ctrl;

        private BigInteger protocolId;
        private string customerId;

        private List<string> headers = new List<string>();
        private List<List<object>> rows = new List<List<object>>();

        public frmCustomerProtocol(BigInteger protocolId, string customerId)
        {
            InitializeComponent();
            this.Icon = frmMainApp.softwareBrand.GetIcon();
            this.Text = LocaleWrapper.GetMsg(localeComponent.Txt_History) + " - " + customerId;
            this.protocolId = protocolId;
            this.customerId = customerId;
        }

        public void InitBackground(UserControl ctrl)
        {
            this.ctrl = ctrl;
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += InitWorker_DoWork;
            worker.RunWorkerCompleted += InitWorker_RunWorkerCompleted;
            worker.RunWorkerAsync();
        }

        public DataGridView GetView()
        {
            return dgvProtocol;
        }

        /// <summary>
        /// Runs on a worker thread and only fills headers and rows.
        /// </summary>
        private void InitWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);
            DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);

            if (protocolId == 0)
            {
                headers = new List<string>() { "Datum", "Aktion", LocaleWrapper.GetMsg(localeComponent.Txt_User), LocaleWrapper.GetMsg(localeComponent.Txt_Cardtype), "Version", LocaleWrapper.GetMsg(localeComponent.Txt_Status) };

                List<IDO360_User> users = systemDB.GetUsers();
                List<BigInteger> ids = systemDB.SearchProtocolDetails(0, customerId, frmMainApp.GetSysConfig().activeTableID);
                foreach (BigInteger id in ids)
                {
                    SkyProtocolEntry entry = systemDB.GetProtocolEntry(id);
                    string user = "";
                    // A user id with no match leaves the cell empty.
                    foreach (IDO360_User u in users)
                    {
                        if (u.userId == entry.userId)
                        {
                            user = u.userName;
                            break;
                        }
                    }
                    // Without a card type name no version is shown either.
                    string version = string.IsNullOrEmpty(entry.cardtypeName) ? "" : entry.cardtypeVer.ToString();
                    rows.Add(new List<object>() { entry.date.ToString(), UserActionWrapper.GetDisplayValue(entry.userAction), user, entry.cardtypeName, version, entry.result == 1 ? "OK" : "FAIL" });
                }
            }
            else
            {
                headers = new List<string>() { LocaleWrapper.GetMsg(localeComponent.Field), "Wert" };

                foreach (ProtocolData data in systemDB.GetProtocolCustomerValues(protocolId))
                {
                    rows.Add(new List<object>() { data.columnName, data.columnValue });
                }
            }
        }

        private void InitWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ErrorLog.CreateEntry("Customer Protocol", e.Error.Message, LogType.ERROR);
            }

            dgvProtocol.SuspendLayout();
            dgvProtocol.Columns.Clear();
            foreach (string header in headers)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                column.HeaderText = header;
                dgvProtocol.Columns.Add(column);
            }
            foreach (List<object> row in rows)
            {
                dgvProtocol.Rows.Add(row.ToArray());
            }
            dgvProtocol.ResumeLayout(false);
            dgvProtocol.PerformLayout();

            if (ctrl is ucCustomerData)
            {
                ((ucCustomerData)ctrl).Notify(this);
            }
            else if (ctrl is ucProtocol)
            {
                ((ucProtocol)ctrl).Notify(this);
            }
        }
    }
}
