/*
 * Edits the Oracle customer-database connection (user, password, data source, table, key column
 * and read-only flag) and saves it with the system settings. InitSettings must run first, because
 * SettingsChanged and SaveSettings read systemConfiguration and systemConnection, which only it
 * assigns. Each action rebuilds tempCustomDB from the text boxes through SetOracleConfiguration
 * and opens a new DatabaseWrapper on it. A successful connection test fills the table list and
 * unlocks the table panel, and picking a table fills the key-column list. SaveSettings checks the
 * fields, writes the config either to the current config or to a newly named file, then passes the
 * system part to the MSSQL system connection control.
 */
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Extensions;
using DRAROTIA.Core.Models;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace NorvaLix.src.Settings
{
    public partial class OracleConnection : UserControl
    {
        /// <summary>
        /// JSON of the stored customer DB config, kept for SettingsChanged to compare against; it
        /// stays empty when the stored type is not Oracle, so that comparison then always reports a
        /// change.
        /// </summary>
        private string loadedConfig = "";
        private IDO360_DBConfig config;
        private DatabaseWrapper customerDB;
        /// <summary>
        /// Holds the connection built from the form fields; it is replaced on every
        /// SetOracleConfiguration call, and callers read it right after that call.
        /// </summary>
        private DBConfiguration tempCustomDB;
        private DBConfiguration tempSystemDB;
        private SystemConfiguration systemConfiguration;
        /// <summary>
        /// Set by InitSettings; SettingsChanged and SaveSettings delegate the system-side checks
        /// and saving to it.
        /// </summary>
        private MSSQLSystemConnection systemConnection;
        public OracleConnection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tests the entered connection; on failure the table panel is locked again and the
        /// returned error text is shown, on success the table list is reloaded.
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            // DB Config for later use and update the customer config
            SetOracleConfiguration();
            DatabaseWrapper databaseWrapper = new DatabaseWrapper(tempCustomDB);

            string exception = "Success!";
            if (!databaseWrapper.TryMasterConnection(ref exception))
            {
                pnTableSelection.Enabled = false;
                MessageBox.Show(exception);
                return;
            }
            MessageBox.Show(exception);

            pnTableSelection.Enabled = true;
            // The handler is detached while the list is refilled and the first table selected, so
            // columns are not loaded per change; it is reattached and then called once by hand so
            // the key list matches the selected table.
            cbTableCust.SelectedIndexChanged -= cbTableCust_SelectedIndexChanged;

            LoadTableNames();
            if (cbTableCust.Items.Count > 0)
            {
                cbTableCust.SelectedIndex = 0;
            }
            cbTableCust.SelectedIndexChanged += cbTableCust_SelectedIndexChanged;
            cbTableCust_SelectedIndexChanged(this, new EventArgs());
        }
        /// <summary>
        /// Reads the tables over a fresh connection built from the current fields and lists them
        /// alphabetically; an exception while adding the names is swallowed and leaves the list
        /// empty.
        /// </summary>
        private void LoadTableNames()
        {
            cbTableCust.Items.Clear();

            SetOracleConfiguration();
            DatabaseWrapper databaseWrapper = new DatabaseWrapper(tempCustomDB);

            // Load all available tables
            List<string> tableNames = databaseWrapper.GetAvailableTables();
            if (tableNames.Count > 0)
            {
                tableNames.Sort();
            }
            try
            {
                cbTableCust.Items.AddRange(tableNames.ToArray());
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The password is stored encrypted and the type is always ORACLE, so the saved config and
        /// the JSON compared in SettingsChanged both carry the encrypted form.
        /// </summary>
        private void SetOracleConfiguration()
        {
            // Create new Filledconfig for the user selection
            tempCustomDB = new DBConfiguration();
            tempCustomDB.server = tbServerCust.Text;
            tempCustomDB.user = tbUserCust.Text;
            tempCustomDB.password = tbPassCust.Text.Encrypt();
            tempCustomDB.dbType = DB_TYPE.ORACLE;
        }

        /// <summary>
        /// Loads the column names of the chosen table as key candidates and selects the first; with
        /// empty table text it returns at once and the previous key list stays.
        /// </summary>
        private void cbTableCust_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Create new Filledconfig for the user selection
            SetOracleConfiguration();
            DatabaseWrapper databaseWrapper = new DatabaseWrapper(tempCustomDB);

            string tablename = cbTableCust.Text;

            if (string.IsNullOrEmpty(tablename))
            {
                return;
            }

            // Load all columns for the selected table
            List<CustomerField> customerFields = databaseWrapper.GetCustomerColumns(tablename);
            try
            {
                cbPKMSSQL.Items.Clear();
                foreach (CustomerField field in customerFields)
                {
                    cbPKMSSQL.Items.Add(field.name);
                }

                // Set the primary index if there are any columns to show
                if (customerFields.Count > 0)
                {
                    cbPKMSSQL.SelectedIndex = 0;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Enables the system connection control and localizes the labels; the fields are only
        /// filled when the stored customer DB is of type Oracle.
        /// </summary>
        public void InitSettings(MSSQLSystemConnection sysCon)
        {
            systemConnection = sysCon;
            systemConnection.Enabled = true;
            chbCustomerTableRO.Text = LocaleWrapper.GetMsg(localeComponent.CustomerTableReadOnly); 
            gbCustomerDatabase.Text = LocaleWrapper.GetMsg(localeComponent.CustomerDB) + " (Oracle)";
            lbUser.Text = LocaleWrapper.GetMsg(localeComponent.Txt_User);
            lbPassword.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Password);
            lbTableMsSql.Text = LocaleWrapper.GetMsg(localeComponent.Table);

            // Load the config and fill out the white fields
            config = ConfigWrapper.GetConfigData();
            systemConfiguration = frmMainApp.GetSysConfig();
            customerDB = new DatabaseWrapper(config.customerDBConfig);

            // If it is the correct DB Typ fill in the data
            if (config.customerDBConfig.dbType == DB_TYPE.ORACLE)
            {
                loadedConfig = JsonConvert.SerializeObject(config.customerDBConfig);

                // Detached so that setting the table text below does not load columns; the stored
                // key is added as the only key entry instead.
                cbTableCust.SelectedIndexChanged -= cbTableCust_SelectedIndexChanged;

                tbUserCust.Text = config.customerDBConfig.user;
                tbPassCust.Text = config.customerDBConfig.password.Decrypt();
                tbServerCust.Text = config.customerDBConfig.server;

                // This connects with the stored credentials to fill the table list before the
                // stored table name is shown.
                LoadTableNames();

                cbTableCust.Text = config.customerTable.ToString();

                // Set the system table entries
                if (!string.IsNullOrEmpty(systemConfiguration.customerPrimaryKey))
                {
                    cbPKMSSQL.Items.Add(systemConfiguration.customerPrimaryKey);
                    cbPKMSSQL.SelectedIndex = 0;
                }
                chbCustomerTableRO.Checked = systemConfiguration.customerTableReadOnly;

                // Activate the selection if it is possible
                pnTableSelection.Enabled = true;
                cbTableCust.SelectedIndexChanged += cbTableCust_SelectedIndexChanged;

                lbUser.Focus();
                this.Update();
            }
        }
        /// <summary>
        /// Checks table, read-only flag, key column, then the connection fields as JSON, and only
        /// when all match asks the system connection; the first difference returns true.
        /// </summary>
        public bool SettingsChanged()
        {
            if (!systemConfiguration.customerTable.Equals(cbTableCust.Text))
            {
                return true;
            }
            if (systemConfiguration.customerTableReadOnly != chbCustomerTableRO.Checked)
            {
                return true;
            }
            if (!systemConfiguration.customerPrimaryKey.Equals(cbPKMSSQL.Text))
            {
                return true;
            }

            SetOracleConfiguration();
            if (!JsonConvert.SerializeObject(tempCustomDB).Equals(loadedConfig))
            {
                return true;
            }
            return systemConnection.SettingsChanged();
        }
        private void OracleConnection_Enter(object sender, EventArgs e)
        {
            lbUser.Focus();
        }

        public bool SaveSettings(bool SaveToFile = false)
        {
            bool result = true;

            SetOracleConfiguration();

            // Both branches end up requiring non-empty table text, whether or not tables were
            // loaded.
            if (cbTableCust.Items.Count > 0)
            {
                if (string.IsNullOrEmpty(cbTableCust.Text.ToString()))
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                    return false;
                }
            }
            else if (string.IsNullOrEmpty(cbTableCust.Text))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                return false;
            }
            if (string.IsNullOrEmpty(tempCustomDB.server))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                return false;
            }
            // Checks the raw text boxes, since tempCustomDB holds the password only in encrypted
            // form.
            if (string.IsNullOrEmpty(tbUserCust.Text) || string.IsNullOrEmpty(tbPassCust.Text))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                return false;
            }
            // Builds a fresh config for a new file; if the name dialog is not confirmed, nothing
            // is written and the method still returns true.
            if (SaveToFile)
            {
                IDO360_DBConfig tempConfigIDO360 = new IDO360_DBConfig();

                // Apply settings to a Copy of the config,
                // DBTable and Type for customer
                tempConfigIDO360.systemUseCustomerConnection = 0;
                tempConfigIDO360.customerTable = cbTableCust.Text;
                tempConfigIDO360.systemDBConfig = tempSystemDB;
                tempConfigIDO360.customerDBConfig = tempCustomDB;

                // Write the Config to file
                frmAddNew columnForm = new frmAddNew("Config File", false);

                if (columnForm.ShowDialog() == DialogResult.OK)
                {
                    string filename = columnForm.text;
                    ConfigWrapper.WriteFileConfig(tempConfigIDO360, filename);

                    SystemConfiguration tempConfigSys = new SystemConfiguration();
                    tempConfigSys.customerTable = cbTableCust.Text;
                    tempConfigSys.customerTableReadOnly = chbCustomerTableRO.Checked;
                    tempConfigSys.customerPrimaryKey = cbPKMSSQL.Text;
                    // An empty schema name defaults to "dbo" before the system settings are saved.
                    if (string.IsNullOrEmpty(tempConfigSys.extraTableConfig.schemaName))
                    {
                        tempConfigSys.extraTableConfig.schemaName = "dbo";
                    }
                    if (!systemConnection.SaveSettings(tempConfigSys, tempConfigIDO360, filename))
                    {
                        return false;
                    }
                }
            }
            else
            {
                // Apply settings to the config,
                // DBTable and Type for customer
                config.systemUseCustomerConnection = 0;
                // Changes the loaded config object in place and writes it back under the current
                // config name.
                config.customerTable = cbTableCust.Text;
                config.customerDBConfig = tempCustomDB;
                config.systemDBConfig = tempSystemDB;

                // Write the Config to file
                ConfigWrapper.WriteFileConfig(config, ConfigWrapper.currentConfigName);

                systemConfiguration.customerTable = cbTableCust.Text;
                systemConfiguration.customerTableReadOnly = chbCustomerTableRO.Checked;
                systemConfiguration.customerPrimaryKey = cbPKMSSQL.Text;
                if (string.IsNullOrEmpty(systemConfiguration.extraTableConfig.schemaName))
                {
                    systemConfiguration.extraTableConfig.schemaName = "dbo";
                }
                // A failure here returns false after the config file has already been written.
                if (!systemConnection.SaveSettings(systemConfiguration, config, ConfigWrapper.currentConfigName))
                {
                    return false;
                }
            }
            // result is never changed, so every path that gets here returns true.
            return result;
        }

    }
}
