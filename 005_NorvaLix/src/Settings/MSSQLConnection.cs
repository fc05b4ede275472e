/*
 * Edits an MSSQL customer-database connection, plus the customer table, primary key, schema and
 * two mutually exclusive table flags. It saves them either to the current configuration or to a
 * newly named config file. InitSettings must run first: it loads the stored configuration, fills
 * the controls and wires the combo boxes into a cascade where choosing a database reloads its
 * tables and choosing a table reloads its key columns. The test, create and selection handlers,
 * SettingsChanged and SaveSettings all rebuild tempCustomDB from the controls through
 * SetMsSqlConfiguration before using it. The linked MSSQLSystemConnection panel is enabled only
 * while chbSystemDBSeparate is checked, and SettingsChanged and SaveSettings pass work on to it.
 */
using NorvaLix.Properties;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.Logging;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Extensions;
using DRAROTIA.Core.Models;
using System;
using System.Windows.Forms;

namespace NorvaLix.src.Settings
{
    public partial class MSSQLConnection : UserControl
    {
        /// <summary>
        /// Stored connection configuration read in InitSettings; the non-file branch of
        /// SaveSettings overwrites its fields and writes it back under the current config name.
        /// </summary>
        IDO360_DBConfig config;
        /// <summary>
        /// Wrapper over the stored customer connection, used only by SetDBNames and SetTableNames;
        /// the event handlers build their own local wrappers from tempCustomDB instead.
        /// </summary>
        DatabaseWrapper customerDB;
        /// <summary>
        /// Customer connection assembled from the controls; replaced with a fresh object on every
        /// SetMsSqlConfiguration call.
        /// </summary>
        DBConfiguration tempCustomDB;
        /// <summary>
        /// System connection copied from the customer one, but refreshed only when
        /// SetMsSqlConfiguration runs with withSystem true and the separate checkbox is unchecked;
        /// otherwise it keeps whatever it held before.
        /// </summary>
        DBConfiguration tempSystemDB;
        SystemConfiguration systemConfiguration;
        MSSQLSystemConnection systemConnection;

        /// <summary>
        /// JSON of the customer connection as loaded, used by SettingsChanged as the baseline; it
        /// stays empty when the stored connection is not MSSQL.
        /// </summary>
        string loadedConfig = "";

        public MSSQLConnection()
        {
            InitializeComponent();
        }

        public void InitSettings(MSSQLSystemConnection sysCon)
        {
            this.systemConnection = sysCon;
            this.chbSystemDBSeparate.Checked = false;
            // The system panel starts disabled and is only re-enabled through
            // chbSystemDBSeparate_CheckedChanged.
            this.systemConnection.Enabled = false;

            chbSystemDBSeparate.Text = LocaleWrapper.GetMsg(localeComponent.SameConnection);
            chbCustomerTableRO.Text = LocaleWrapper.GetMsg(localeComponent.CustomerTableReadOnly);
            gbCustomerConnection.Text = LocaleWrapper.GetMsg(localeComponent.CustomerDB);
            chbEncCust.Text = LocaleWrapper.GetMsg(localeComponent.Encrypt);
            lbUser.Text = LocaleWrapper.GetMsg(localeComponent.Txt_User);
            lbPassword.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Password);
            lbDb.Text = LocaleWrapper.GetMsg(localeComponent.Database);
            lbTableMsSql.Text = LocaleWrapper.GetMsg(localeComponent.Table);
            cbDexicon.Text = LocaleWrapper.GetMsg(localeComponent.cbDexicon);


            // Everything from here to the end of the method sits inside the following if block, so
            // for a non-MSSQL stored connection only the labels are localised and no fields are
            // filled.
            config = ConfigWrapper.GetConfigData();
            systemConfiguration = frmMainApp.GetSysConfig();
            customerDB = new DatabaseWrapper(config.customerDBConfig);
            
            if (config.customerDBConfig.dbType == DB_TYPE.MSSQL)
            {
                loadedConfig = Newtonsoft.Json.JsonConvert.SerializeObject(config.customerDBConfig);

            // Detached so that setting the table text below does not load key columns before the
            // saved primary key is placed in cbPKMSSQL; it is reattached and run once by hand at
            // the end.
            cbTableCust.SelectedIndexChanged -= cbTableCust_SelectedIndexChanged;
            tbServerCust.Text = config.customerDBConfig.server;
                SetDBNames();

            tbPortCust.Text = config.customerDBConfig.port;
            cbDbCust.Text = config.customerDBConfig.dbName;
                SetTableNames();
            cbTableCust.Text = config.customerTable.ToString();
            chbWinAuthCust.Checked = config.customerDBConfig.useWinAuth == 1;
            chbEncCust.Checked = config.customerDBConfig.useEncrypt == 1;
            tbUserCust.Text = config.customerDBConfig.user;
            // The password is stored encrypted and shown in plain text; SetMsSqlConfiguration
            // encrypts it again when building tempCustomDB.
            tbPassCust.Text = EncryptHelper.Decrypt(config.customerDBConfig.password);
            // A stored value of 1 (system uses the customer connection) leaves the box unchecked;
            // any other value checks it.
            chbSystemDBSeparate.Checked = config.systemUseCustomerConnection == 1 ? false : true;
            // Called directly because Checked may not change (it was already set false above), and
            // then no CheckedChanged event would sync the system panel's Enabled state.
            chbSystemDBSeparate_CheckedChanged(this, new EventArgs());
                // Wired only after the database name has been filled in, so loading the form does
                // not trigger a table reload.
                cbDbCust.SelectedIndexChanged += cbDbCust_SelectedIndexChanged;

            
            if (!string.IsNullOrEmpty(systemConfiguration.customerPrimaryKey))
            {
                cbPKMSSQL.Items.Add(systemConfiguration.customerPrimaryKey);
                cbPKMSSQL.SelectedIndex = 0;
            }
            chbCustomerTableRO.Checked = systemConfiguration.customerTableReadOnly;

            chbBCom.Checked = systemConfiguration.extraTableConfig.isBcom;
            cbDexicon.Checked = systemConfiguration.extraTableConfig.isDexicon;

            tbSchema.Text = systemConfiguration.extraTableConfig.schemaName;
                
                cbTableCust.SelectedIndexChanged += cbTableCust_SelectedIndexChanged;
                
                // One explicit run fills cbPKMSSQL with the selected table's columns and reselects
                // the saved primary key when it is among them.
                cbTableCust_SelectedIndexChanged(this, new EventArgs());

                label1.Focus();
            this.Update();
        
        }
        }
        /// <summary>
        /// Fills the database list from the stored connection, sorted, with a blank first entry so
        /// no database can be chosen.
        /// </summary>
        void SetDBNames()
        {
            var dbs = customerDB.GetAvailableDatabases();
            if (dbs.Count > 0)
            {
                dbs.Sort();
            }
            dbs.Insert(0, "");
            cbDbCust.Items.Clear();
            cbDbCust.Items.AddRange(dbs.ToArray());
        }
        /// <summary>
        /// Same as SetDBNames but for tables of the stored connection's database.
        /// </summary>
        public void SetTableNames()
        {
            var tables = customerDB.GetAvailableTables();
            if (tables.Count > 0)
            {
                tables.Sort();
            }
            tables.Insert(0, "");
            cbTableCust.Items.Clear();
            cbTableCust.Items.AddRange(tables.ToArray());
        }

        /// <summary>
        /// Reports true at the first difference between the stored settings and the controls; the
        /// cheap field comparisons come first and the connection is rebuilt only when they all
        /// match.
        /// </summary>
        public bool SettingsChanged()
        {
            bool allowChange = false;

            if (!systemConfiguration.customerTable.Equals(cbTableCust.Text))
                return true;
            if (systemConfiguration.customerTableReadOnly != chbCustomerTableRO.Checked)
                return true;
            if (!systemConfiguration.customerPrimaryKey.Equals(cbPKMSSQL.Text))
                return true;
            if (systemConfiguration.extraTableConfig.isBcom != chbBCom.Checked)
                return true;
            if (systemConfiguration.extraTableConfig.isDexicon != cbDexicon.Checked)
                return true;
            if (!systemConfiguration.extraTableConfig.schemaName.Equals(tbSchema.Text))
                return true;


            // Checked means a separate system database and maps to 0; unchecked maps to 1. For
            // example, checking the box while the stored value is 1 reports a change.
            int selectedSystemCon = chbSystemDBSeparate.Checked ? 0 : 1; 

            if (config.systemUseCustomerConnection != selectedSystemCon)
                return true;


            // Rebuilds only the customer part so tempSystemDB is left untouched by a mere
            // comparison.
            SetMsSqlConfiguration(false);
            // Compares the rebuilt connection, including its re-encrypted password and
            // dot-suffixed schema, as JSON against the snapshot taken in InitSettings.
            if (!Newtonsoft.Json.JsonConvert.SerializeObject(tempCustomDB).Equals(loadedConfig))
                return true;

            // check if DB are separated
            if (selectedSystemCon == 0)
            {
                // Only a separate system database has its own settings to compare, so the linked
                // panel decides in that case.
                allowChange = systemConnection.SettingsChanged();
            }
            return allowChange;
        }

        /// <summary>
        /// Validates the controls, then either writes a new named config file (SaveToFile) or
        /// updates and writes the current configuration, and in both cases asks the system panel to
        /// save as well. Returns false on any validation or system-panel failure.
        /// </summary>
        public bool SaveSettings(bool SaveToFile = false)
        {
            bool allowChange = true;

            // Builds both connections here, so tempSystemDB mirrors the customer connection when
            // the system database is not separate.
            SetMsSqlConfiguration(true);


            if (string.IsNullOrEmpty(tempCustomDB.dbName))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                return false;
            }
            else
            {
                // A table must be picked from a non-empty list; the blank first entry counts as no
                // table.
                if (cbTableCust.Items.Count > 0)
                {
                    if (cbTableCust.SelectedItem == null || string.IsNullOrEmpty(cbTableCust.SelectedItem.ToString()))
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                    return false;
                }
            }

            if (string.IsNullOrEmpty(tempCustomDB.server))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                return false;
            }

            // User name and password are required only without Windows authentication.
            if (!chbWinAuthCust.Checked)
            {
                if (string.IsNullOrEmpty(tbUserCust.Text) || string.IsNullOrEmpty(tbPassCust.Text))
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                    return false;
                }
            }

            // A primary key must be selected; cbPKMSSQL stays empty when the table's columns could
            // not be loaded.
            if (cbPKMSSQL.SelectedItem == null)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                return false;
            }

            if (SaveToFile)
            {
                // A separate config object is built, so the configuration loaded in InitSettings
                // is not changed by a save to file.
                IDO360_DBConfig selectedConfig = new IDO360_DBConfig();
                selectedConfig.systemUseCustomerConnection = chbSystemDBSeparate.Checked ? 0 : 1;
                selectedConfig.customerTable = cbTableCust.Text;
                selectedConfig.systemDBConfig = tempSystemDB;
                selectedConfig.customerDBConfig = tempCustomDB;

                frmAddNew frmAddNew = new frmAddNew("Config File", false);
                // If the name dialog is cancelled, nothing is written and the method still returns
                // true.
                if (frmAddNew.ShowDialog() == DialogResult.OK)
                {
                    string fileName = frmAddNew.text;

                    ConfigWrapper.WriteFileConfig(selectedConfig, fileName);

                    SystemConfiguration sysCon = new SystemConfiguration();
                sysCon.customerTable = cbTableCust.Text;
                sysCon.customerTableReadOnly = chbCustomerTableRO.Checked;
                    sysCon.customerPrimaryKey = cbPKMSSQL.SelectedItem.ToString();
                sysCon.extraTableConfig.isBcom = chbBCom.Checked;
                    sysCon.extraTableConfig.isDexicon = cbDexicon.Checked;
                sysCon.extraTableConfig.schemaName = tbSchema.Text;
                // An empty schema is stored as "dbo", without the trailing dot that the
                // connection's schema field uses.
                if (string.IsNullOrEmpty(sysCon.extraTableConfig.schemaName))
                    sysCon.extraTableConfig.schemaName = "dbo";

                    bool val = systemConnection.SaveSettings(sysCon, selectedConfig, fileName);

                    if (!val)
                        return false;
                }
            }
            else
            {
                config.systemUseCustomerConnection = chbSystemDBSeparate.Checked ? 0 : 1;
            config.customerTable = cbTableCust.Text;
                config.customerDBConfig = tempCustomDB;
                config.systemDBConfig = tempSystemDB;

            // The updated configuration is written under the current name before the system panel
            // saves, so a false result from that panel still leaves this file written.
            ConfigWrapper.WriteFileConfig(config, ConfigWrapper.currentConfigName);

            systemConfiguration.customerTable = cbTableCust.Text;
            systemConfiguration.customerTableReadOnly = chbCustomerTableRO.Checked;
                systemConfiguration.customerPrimaryKey = cbPKMSSQL.SelectedItem.ToString();
            systemConfiguration.extraTableConfig.isBcom = chbBCom.Checked;
                systemConfiguration.extraTableConfig.isDexicon = cbDexicon.Checked;
            systemConfiguration.extraTableConfig.schemaName = tbSchema.Text;
            if (string.IsNullOrEmpty(systemConfiguration.extraTableConfig.schemaName))
                systemConfiguration.extraTableConfig.schemaName = "dbo";

                bool val = systemConnection.SaveSettings(systemConfiguration, config, ConfigWrapper.currentConfigName);

                if (!val)
                    return false;
        }
    
            
            return allowChange;
        }

        /// <summary>
        /// With Windows authentication the user name and password panel is disabled.
        /// </summary>
        private void chbWinAuthCust_CheckedChanged(object sender, EventArgs e)
        {
            pnUserLogin.Enabled = !chbWinAuthCust.Checked;
        }

        /// <summary>
        /// Tests a master connection with the entered values, then reloads the database and table
        /// lists, reselecting the stored names when present and otherwise the first entry.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            SetMsSqlConfiguration(false);

            DatabaseWrapper customerDB = new DatabaseWrapper(tempCustomDB);

            string err = "OK!";
            if (!customerDB.TryMasterConnection(ref err))
            {
                MessageBox.Show(err);
                return;
            }

            var dbs = customerDB.GetAvailableDatabases();
            if (dbs.Count > 0)
            {
                dbs.Sort();
            }
            dbs.Insert(0, "");

            try
            {
                // Detached while the lists are rebuilt so selecting a database does not also run
                // the table reload handler; tables are loaded directly below.
                cbDbCust.SelectedIndexChanged -= cbDbCust_SelectedIndexChanged;
            cbDbCust.Items.Clear();
            cbDbCust.Items.AddRange(dbs.ToArray());
                if (cbDbCust.FindStringExact(config.customerDBConfig.dbName) == -1)
                {
                    cbDbCust.SelectedIndex = 0;
                }
                else
                {
                    cbDbCust.Text = config.customerDBConfig.dbName;
                }

                cbTableCust.Items.Clear();
                if (!string.IsNullOrEmpty(cbDbCust.Text))
                {
                    // Tables are read from the newly selected database, so the name in
                    // tempCustomDB is replaced before building a new wrapper.
                    tempCustomDB.dbName = cbDbCust.Text;
                    customerDB = new DatabaseWrapper(tempCustomDB);
                    var tables = customerDB.GetAvailableTables();
                    if (tables.Count > 0)
                    {
                        tables.Sort();
                    }

                    // Unlike the other table loaders, no blank entry is added here, so index 0 is
                    // a real table.
                    cbTableCust.Items.AddRange(tables.ToArray());

                    if (cbTableCust.Items.Count > 0)
                    {
                        if (cbTableCust.FindStringExact(config.customerTable) == -1)
                        {
                            cbTableCust.SelectedIndex = 0;
                        }
                        else
                        {
                            cbTableCust.Text = config.customerTable;
                        }
                    }
                }

                cbDbCust.SelectedIndexChanged += cbDbCust_SelectedIndexChanged;
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Database", ex.Message, LogType.ERROR);
                // Removing before adding leaves exactly one subscription whether or not the try
                // block had already reattached the handler.
                cbDbCust.SelectedIndexChanged -= cbDbCust_SelectedIndexChanged;
                cbDbCust.SelectedIndexChanged += cbDbCust_SelectedIndexChanged;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Copies the customer connection fields from the controls into a new tempCustomDB, and
        /// optionally mirrors them into tempSystemDB. The schema gets a trailing dot: an empty box
        /// becomes "dbo." and "sales" becomes "sales.".
        /// </summary>
        void SetMsSqlConfiguration(bool withSystem = true)
        {
            tempCustomDB = new DBConfiguration();

            tempCustomDB.server = tbServerCust.Text;
            tempCustomDB.port = tbPortCust.Text;
            tempCustomDB.user = tbUserCust.Text;
            tempCustomDB.password = EncryptHelper.Encrypt(tbPassCust.Text);
            tempCustomDB.dbType = DB_TYPE.MSSQL;
            tempCustomDB.dbName = cbDbCust.Text;
            tempCustomDB.useWinAuth = chbWinAuthCust.Checked ? 1 : 0;
            tempCustomDB.useEncrypt = chbEncCust.Checked ? 1 : 0;
            tempCustomDB.schema = string.IsNullOrEmpty(tbSchema.Text) ? "dbo." : tbSchema.Text + ".";


            if (withSystem)
            {
                if (!chbSystemDBSeparate.Checked)
                {
                    tempSystemDB = new DBConfiguration();

                    tempSystemDB.dbType = DB_TYPE.MSSQL;
                    tempSystemDB.server = tempCustomDB.server;
                    tempSystemDB.dbName = tempCustomDB.dbName;
                    tempSystemDB.useWinAuth = tempCustomDB.useWinAuth;
                    tempSystemDB.user = tempCustomDB.user;
                    tempSystemDB.password = tempCustomDB.password;
                    tempSystemDB.useEncrypt = tempCustomDB.useEncrypt;
                    tempSystemDB.port = tempCustomDB.port;
                    tempSystemDB.schema = string.IsNullOrEmpty(tbSchema.Text) ? "dbo." : tbSchema.Text + ".";
                }
            }
        }

        /// <summary>
        /// Creates a database with the entered name through a connection whose database name is
        /// already set to it, then selects it and loads its tables.
        /// </summary>
        private void btnCreateNewDB_Click(object sender, EventArgs e)
        {
            frmAddNew frmAddNew = new frmAddNew(LocaleWrapper.GetMsg(localeComponent.Database), false);
            if (frmAddNew.ShowDialog() == DialogResult.OK)
            {
                string text = frmAddNew.text;
                SetMsSqlConfiguration(false);
                tempCustomDB.dbName = text;
                DatabaseWrapper customerDB = new DatabaseWrapper(tempCustomDB);
                try
                {
                    customerDB.CreateNewDatabase(text);

                    // The handler is detached while adding and selecting, then invoked once by
                    // hand after reattaching, so the table list loads exactly once.
                    cbDbCust.SelectedIndexChanged -= cbDbCust_SelectedIndexChanged;
                    cbDbCust.Items.Add(text);
                    
                    cbDbCust.SelectedIndex = cbDbCust.FindStringExact(text);

                    cbDbCust.SelectedIndexChanged += cbDbCust_SelectedIndexChanged;
                    cbDbCust_SelectedIndexChanged(this, new EventArgs());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void btnCreateNewTable_Click(object sender, EventArgs e)
        {
            frmAddNew frmAddNew = new frmAddNew(LocaleWrapper.GetMsg(localeComponent.Table), true);
            if (frmAddNew.ShowDialog() == DialogResult.OK)
            {
                // Single quotes are doubled, the escaping used inside SQL string literals: a name
                // like O'Hara becomes O''Hara, and that escaped form is what is added to the list.
                string newTableName = frmAddNew.text.Replace("'", "''");
                string primaryKeyColumn = frmAddNew.primaryKeyName.Replace("'", "''");
                
                if (string.IsNullOrEmpty(newTableName) || string.IsNullOrEmpty(primaryKeyColumn))
                    return;

                SetMsSqlConfiguration(false);
                DatabaseWrapper customerDB = new DatabaseWrapper(tempCustomDB);
                try
                {
                    var selectedSchema = string.IsNullOrEmpty(tbSchema.Text) ? "dbo." : tbSchema.Text + ".";

                    customerDB.CreateNewTable(newTableName, primaryKeyColumn, selectedSchema);
                    customerDB.GetCustomerColumns(newTableName, false, "");
                    cbTableCust.Items.Add(newTableName);
                    // Selecting the new table can fire cbTableCust_SelectedIndexChanged; the key
                    // list is then replaced with only the new key column.
                    cbTableCust.SelectedIndex = cbTableCust.FindStringExact(newTableName);

                    
                    cbPKMSSQL.Items.Clear();
                    cbPKMSSQL.Items.Add(primaryKeyColumn);
                    cbPKMSSQL.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Sets the system panel's Enabled state from the checkbox; the null check covers events
        /// raised before InitSettings has stored the panel.
        /// </summary>
        private void chbSystemDBSeparate_CheckedChanged(object sender, EventArgs e)
        {
            if (systemConnection != null)
            {
                systemConnection.Enabled = chbSystemDBSeparate.Checked;
                this.Update();
            }
        }

        /// <summary>
        /// Checking either flag clears the other one; clearing fires the other handler, which does
        /// nothing for an unchecked box, so the two handlers do not loop.
        /// </summary>
        private void chbBCom_CheckedChanged(object sender, EventArgs e)
        {
            if (chbBCom.Checked)
                cbDexicon.Checked = false;
        }

        private void cbDexicon_CheckedChanged(object sender, EventArgs e)
        {
            if (cbDexicon.Checked)
                chbBCom.Checked = false;
        }

        /// <summary>
        /// Reloads tables for the newly chosen database and selects the stored table, or the blank
        /// first entry when it is absent. The blank entry makes the list non-empty, so the Count
        /// check always passes.
        /// </summary>
        private void cbDbCust_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMsSqlConfiguration(false);

            var db = new DatabaseWrapper(tempCustomDB);

            var tables = db.GetAvailableTables();
            if (tables.Count > 0)
            {
                tables.Sort();
            }
            tables.Insert(0, "");

            cbTableCust.Items.Clear();
            if (tables.Count > 0)
            {
                cbTableCust.Items.AddRange(tables.ToArray());
                if (cbTableCust.FindStringExact(config.customerTable) == -1)
                {
                    cbTableCust.SelectedIndex = 0;
                }
                else
                {
                    cbTableCust.SelectedIndex = cbTableCust.FindStringExact(config.customerTable);
                }
            }
        }

        /// <summary>
        /// Loads the selected table's columns as primary-key candidates and reselects the stored
        /// key when present, otherwise the first column.
        /// </summary>
        private void cbTableCust_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetMsSqlConfiguration(false);

                DatabaseWrapper customerDB = new DatabaseWrapper(tempCustomDB);
                // Here the schema is passed without the trailing dot, unlike the value kept in
                // tempCustomDB.
                var schema = string.IsNullOrEmpty(tbSchema.Text) ? "dbo": tbSchema.Text;
                var columns = customerDB.GetCustomerColumns(cbTableCust.SelectedItem.ToString(), false, schema);

                cbPKMSSQL.Items.Clear();
                foreach (var column in columns)
                {
                    cbPKMSSQL.Items.Add(column.name.ToString());
                }

                if (cbPKMSSQL.FindStringExact(systemConfiguration.customerPrimaryKey) == -1)
                {
                    cbPKMSSQL.SelectedIndex = 0;
                }
                else
                {
                    cbPKMSSQL.SelectedIndex = cbPKMSSQL.FindStringExact(systemConfiguration.customerPrimaryKey);
                }
            }
            catch (Exception)
            { }
        }
    }
}
