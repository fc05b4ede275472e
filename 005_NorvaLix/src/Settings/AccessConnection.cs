/*
 * Edits an MS Access connection made of a folder, a database file in it, a customer table and the
 * table's primary-key column. InitSettings loads the stored configuration and fills three combo
 * boxes that cascade: picking a file reloads its tables, and picking a table reloads its column
 * names into the key list. SetAccessConfiguration rebuilds two temporary DBConfiguration objects
 * from the current control values each time a handler, SettingsChanged or SaveSettings needs them,
 * and the customer and system databases share the chosen folder. SettingsChanged compares JSON
 * snapshots taken at load with fresh ones. SaveSettings validates the inputs, makes sure the
 * system database and its tables exist, then writes either the current config or a newly named
 * file. InitSettings must run before the other public methods, since they read config and
 * systemConfiguration.
 */
using DRAROTIA.Core.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace NorvaLix.src.Settings
{
    public class AccessConnection : UserControl
    {
        #region Component declarations
        /// <summary>
        /// Stored configuration read in InitSettings; the non-file branch of SaveSettings changes
        /// it in place and writes it back.
        /// </summary>
        private Configuration.IDO360_DBConfig config;

        /// <summary>
        /// Built in InitSettings from the stored settings, not from the controls.
        /// </summary>
        private Database.DatabaseWrapper systemDB;
        /// <summary>
        /// SetDBNames and SetTableNames query this wrapper, so their lists reflect the stored
        /// folder and file rather than any later edits in the controls.
        /// </summary>
        private Database.DatabaseWrapper customerDB;

        /// <summary>
        /// Replaced by SetAccessConfiguration on every call and read straight after it; null until
        /// the first call.
        /// </summary>
        private Configuration.DBConfiguration tempCustomDB;
        private Configuration.DBConfiguration tempSystemDB;

        private bool savedCliked = false;

        /// <summary>
        /// Holds the stored customer primary key, which SettingsChanged compares against and
        /// SaveSettings overwrites.
        /// </summary>
        private SystemConfiguration systemConfiguration;

        /// <summary>
        /// JSON snapshots of the stored customer and system configs, taken in InitSettings and
        /// compared in SettingsChanged.
        /// </summary>
        private string loadedConfigCustomer = "";
        private string loadedConfigSystem = "";

        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private ComboBox cbPKAccess;
        private Label lbPKAccess;
        private Button btnAddNewAccessTable;
        private Button btnSearchDir;
        private Button btnAddNewAccessDB;
        private Button btnTestMSAccess;
        private ComboBox cbFileTable;
        private ComboBox cbFile;
        private Label lbTable;
        private Label lbFile;
        private Label lbFolder;
        private TextBox tbDir;
        #endregion

        // constructor
        /// <summary>
        /// Constructor 
        /// </summary>
        public AccessConnection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialize the variables with their default values
        /// </summary>
        public void InitSettings()
        {
            // Label captions are localized here and replace the texts set in InitializeComponent.
            lbPKAccess.Text = Language.LocaleWrapper.GetMsg(Language.localeComponent.CustomerPrimaryKey);
            lbFile.Text = Language.LocaleWrapper.GetMsg(Language.localeComponent.Database);
            lbTable.Text = Language.LocaleWrapper.GetMsg(Language.localeComponent.Table);
            lbFolder.Text = Language.LocaleWrapper.GetMsg(Language.localeComponent.Path);

            // Config and system configuration are read first, because the wrappers and the type
            // check below depend on them.
            config = Configuration.ConfigWrapper.GetConfigData();
            systemConfiguration = frmMainApp.GetSysConfig();

            systemDB = new Database.DatabaseWrapper(config.systemDBConfig);
            customerDB = new Database.DatabaseWrapper(config.customerDBConfig);

            // only continue if the selected db type is the one being edited
            if (config.customerDBConfig.dbType != DRAROTIA.Core.Enums.DB_TYPE.MS_ACCESS)
                return;

            loadedConfigCustomer = Newtonsoft.Json.JsonConvert.SerializeObject(config.customerDBConfig);
            loadedConfigSystem = Newtonsoft.Json.JsonConvert.SerializeObject(config.systemDBConfig);

            // update file table event
            cbFileTable.SelectedIndexChanged -= cbFileTable_SelectedIndexChanged;

            // fill in table property text box
            tbDir.Text = config.customerDBConfig.server;

            // set the file name if database already exists
            SetDBNames();
            // SetDBNames clears the text, so the stored file name is restored after the list is
            // refilled.
            cbFile.Text = config.customerDBConfig.dbName;

            // set the customerTable with the table being currently used
            SetTableNames();
            cbFileTable.Text = config.customerTable.ToString();

            // update db file event
            cbFile.SelectedIndexChanged += cbFile_SelectedIndexChanged;

            // Seeds the key list with the stored key, or with a blank entry, so SelectedIndex 0 is
            // valid; the explicit handler call below replaces this with the table's real columns.
            if (!string.IsNullOrEmpty(systemConfiguration.customerPrimaryKey))
            {
                cbPKAccess.Items.Add(systemConfiguration.customerPrimaryKey);
                cbPKAccess.SelectedIndex = 0;
            }
            else
            {
                cbPKAccess.Items.Add("");
                cbPKAccess.SelectedIndex = 0;
            }

            // update the event again
            cbFileTable.SelectedIndexChanged += cbFileTable_SelectedIndexChanged;
            // Runs once by hand to load the columns of the table restored above and to select the
            // stored key if that column exists.
            cbFileTable_SelectedIndexChanged(this, new EventArgs());

        }

        /// <summary>
        /// Load all the existing access archives in the selected dir
        /// </summary>
        private void SetDBNames()
        {
            // Builds the file list sorted, with a blank first entry; for example, files B and A
            // give "", A, B.
            List<string> availableDatabases = customerDB.GetAvailableDatabases();
            if (availableDatabases.Count > 0)
                availableDatabases.Sort();

            // update file table's combobox
            availableDatabases.Insert(0, "");

            cbFile.Items.Clear();
            cbFile.Items.AddRange(availableDatabases.ToArray());
            // Text is cleared so that the caller can set the stored name afterwards.
            cbFile.Text = "";

        }

        /// <summary>
        /// Load tables in db
        /// </summary>
        public void SetTableNames()
        {
            // Same pattern as SetDBNames, applied to the tables of the stored customer database:
            // sorted, with a blank entry at index 0.
            List<string> availableTables = customerDB.GetAvailableTables();
            if (availableTables.Count > 0)
                availableTables.Sort();

            // update file table's combobox
            availableTables.Insert(0, "");

            cbFileTable.Items.Clear();
            cbFileTable.Items.AddRange(availableTables.ToArray());
            cbFileTable.Text = "";
        }

        /// <summary>
        /// Checks if the customerPrimary key has been selected a new value
        /// </summary>
        /// <returns>true if has been changed and false if not</returns>
        public bool SettingsChanged()
        {
            // A changed key returns true at once, without rebuilding the temporary configs.
            if (!cbPKAccess.Text.Equals(systemConfiguration.customerPrimaryKey))
            {
                return true;
            }

            // The configs are rebuilt from the controls and serialized, so a change to the folder
            // or the file shows up as a difference from the load-time snapshots.
            this.SetAccessConfiguration();

            string jsonCustomer = Newtonsoft.Json.JsonConvert.SerializeObject(tempCustomDB);
            string jsonSystem = Newtonsoft.Json.JsonConvert.SerializeObject(tempSystemDB);

            if (jsonCustomer.Equals(loadedConfigCustomer) && (jsonSystem.Equals(loadedConfigSystem)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Event trigered on click of folder button.
        /// Collects the folder that was chosen.
        /// </summary>
        private void btnSearchDir_Click(object sender, EventArgs e)
        {
            // Every exception in the dialog or in listing is swallowed, leaving the controls as
            // far as they got.
            try
            {
                WK.Libraries.BetterFolderBrowserNS.BetterFolderBrowser folderBrowserDialog = new WK.Libraries.BetterFolderBrowserNS.BetterFolderBrowser();
                folderBrowserDialog.Title = Language.LocaleWrapper.GetMsg(Language.localeComponent.Txt_MainPath);

                folderBrowserDialog.RootFolder = @"C:\";
                folderBrowserDialog.Multiselect = false;

                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    string selPath = folderBrowserDialog.SelectedFolder;

                    tbDir.Text = selPath;

                    // Only the folder and the type are set, with no file name, so the wrapper
                    // lists the databases found in that folder.
                    Configuration.DBConfiguration tempDB = new Configuration.DBConfiguration()
                    {
                        server = tbDir.Text,
                        dbType = DRAROTIA.Core.Enums.DB_TYPE.MS_ACCESS
                    };

                    Database.DatabaseWrapper db = new Database.DatabaseWrapper(tempDB);
                    List<string> availableDatabases = db.GetAvailableDatabases();
                    cbFile.Items.Clear();
                    // Unlike SetDBNames, this list is neither sorted nor given a blank first
                    // entry.
                    cbFile.Items.AddRange(availableDatabases.ToArray());

                    List<string> availableTables = new List<string>();

                    try
                    {
                        db.GetAvailableTables();
                    }
                    catch (Exception)
                    {

                    }

                    // The table list ends up empty here; it is refilled when a file is picked,
                    // through cbFile_SelectedIndexChanged.
                    cbFileTable.Items.Clear();
                    cbFileTable.Items.AddRange(availableTables.ToArray());
                }

            }
            catch (Exception )
            {

            }
        }

        /// <summary>
        /// Event trigered when file is selected:
        /// Collects the tables present in the current db.
        /// </summary>
        private void cbFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the customer config from the current folder and the newly selected file, so
            // the table query targets that file.
            this.SetAccessConfiguration();
            Database.DatabaseWrapper db = new Database.DatabaseWrapper(tempCustomDB);

            List<string> availableTables = db.GetAvailableTables();
            cbFileTable.Items.Clear();
            // When the file has no tables, the table list stays cleared and the key list is left
            // untouched.
            if (availableTables.Count > 0)
            {
                cbFileTable.Items.AddRange(availableTables.ToArray());

                // Keeps the stored table if the new file has one with the same name; otherwise the
                // first table is selected.
                if (cbFileTable.FindStringExact(config.customerTable) == -1)
                    cbFileTable.SelectedIndex = 0;
                else
                    cbFileTable.Text = config.customerTable;

                //now fire the events
                cbFileTable_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Event triggerd on select table:
        /// Collects the columns of selected table and sets them in PrimaryKey combo.
        /// </summary>
        private void cbFileTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any failure, such as an unreadable file, is swallowed and the key list keeps its
            // previous entries.
            try
            {
                this.SetAccessConfiguration();
                Database.DatabaseWrapper db = new Database.DatabaseWrapper(tempCustomDB);

                //show columns in cbPKAccess
                List<Database.CustomerField> available = db.GetCustomerColumns(cbFileTable.Text, false, "");
                // An empty field goes in at position 0, so the fallback SelectedIndex 0 below
                // always exists.
                available.Insert(0, new Database.CustomerField { });

                cbPKAccess.Items.Clear();
                foreach (Database.CustomerField columns in available)
                {
                    cbPKAccess.Items.Add(columns.name.ToString());
                }

                // Keeps the stored key when the new table has that column; for example, columns ID
                // and Name with stored key Name give the list "", ID, Name and select index 2.
                if (cbPKAccess.FindStringExact(systemConfiguration.customerPrimaryKey) == -1)
                    cbPKAccess.SelectedIndex = 0;
                else
                    cbPKAccess.SelectedIndex = cbPKAccess.FindStringExact(systemConfiguration.customerPrimaryKey);
            }
            catch (Exception )
            {

            }

        }

        /// <summary>
        /// Save current settings to .conf file
        /// </summary> 
        /// 
        public bool SaveSettings(bool SaveToFile = false)
        {
            // Rebuilds the temporary configs first, since the checks and both save paths read
            // them.
            this.SetAccessConfiguration();

            // A folder and a file are both required; otherwise a message is shown and false is
            // returned.
            if (String.IsNullOrEmpty(tbDir.Text) || String.IsNullOrEmpty(tempCustomDB.dbName))
            {
                MessageBox.Show(Language.LocaleWrapper.GetMsg(Language.localeComponent.EmptyVals));
                return false;
            }

            // A table must be chosen: an empty list or the blank entry at index 0 both fail
            // validation.
            if (cbFileTable.Items.Count > 0)
            {
                if (String.IsNullOrEmpty(cbFileTable.SelectedItem.ToString()))
                {
                    MessageBox.Show(Language.LocaleWrapper.GetMsg(Language.localeComponent.EmptyVals));
                    return false;
                }
            }
            else
            {
                MessageBox.Show(Language.LocaleWrapper.GetMsg(Language.localeComponent.EmptyVals));
                return false;
            }


            if (SaveToFile)
            {
                // The file path builds a fresh config and leaves config and systemConfiguration
                // untouched, so the current session keeps its settings.
                Configuration.IDO360_DBConfig tempConfig = new Configuration.IDO360_DBConfig();

                tempConfig.systemUseCustomerConnection = 1;
                tempConfig.customerTable = cbFileTable.Text;
                tempConfig.systemDBConfig = tempSystemDB;
                tempConfig.customerDBConfig = tempCustomDB;

                Database.DatabaseWrapper systemDB = new Database.DatabaseWrapper(tempSystemDB);

                // If this dialog is cancelled, nothing is written, but the method still returns
                // true.
                frmAddNew tf = new frmAddNew("Config File");
                if (tf.ShowDialog() == DialogResult.OK)
                {

                    // Errors while creating the system database are shown, but the config file is
                    // still written afterwards.
                    try
                    {
                        if (!systemDB.DatabaseExists(tempSystemDB.dbName))
                        {
                            systemDB.CreateSystemDatabase();
                        }
                        systemDB.CreateSystemDatabaseTables();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                    string newFilePath = tf.text;
                    Configuration.ConfigWrapper.WriteFileConfig(tempConfig, newFilePath);

                    // The key mapping for the new file comes from a separate SystemConfiguration;
                    // errors while saving it are ignored.
                    SystemConfiguration tempSystemConfig = new SystemConfiguration();

                    tempSystemConfig.customerTable = cbFileTable.Text;
                    tempSystemConfig.customerTableReadOnly = false;
                    tempSystemConfig.customerPrimaryKey = cbPKAccess.Text;
                    tempSystemConfig.extraTableConfig = new ExtraTableConfig();
                    tempSystemConfig.extraTableConfig.schemaName = "";

                    try
                    {
                        systemDB.SaveCustomerMappingValues(tempSystemConfig);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            else
            {
                // Assigns the new temporary objects into the shared config; because
                // SetAccessConfiguration creates new objects on each call, later edits in the
                // control do not alter what was saved.
                config.systemUseCustomerConnection = 1;
                config.customerTable = cbFileTable.Text;
                config.systemDBConfig = tempSystemDB;
                config.customerDBConfig = tempCustomDB;

                Database.DatabaseWrapper systemDB = new Database.DatabaseWrapper(tempSystemDB);

                try
                {
                    if (!systemDB.DatabaseExists(tempSystemDB.dbName))
                    {
                        systemDB.CreateSystemDatabase();
                    }
                    systemDB.CreateSystemDatabaseTables();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                //write it as a new config
                Configuration.ConfigWrapper.WriteFileConfig(config, Configuration.ConfigWrapper.currentConfigName);

                // Updating the shared system configuration means a later SettingsChanged compares
                // the key against the newly saved one.
                systemConfiguration.customerTable = cbFileTable.Text;
                systemConfiguration.customerTableReadOnly = false;
                systemConfiguration.customerPrimaryKey = cbPKAccess.SelectedItem.ToString();
                systemConfiguration.extraTableConfig = new ExtraTableConfig();
                systemConfiguration.extraTableConfig.schemaName = "";

                try
                {
                    systemDB.SaveCustomerMappingValues(systemConfiguration);
                }
                catch (Exception)
                {

                }
            }

            // True means validation passed, not that every write succeeded, since database and
            // mapping errors are caught.
            return true;
        }

        private void btnAddNewAccessDB_Click(object sender, EventArgs e)
        {
            // The name entered here is used as the name of a new database in the chosen folder.
            frmAddNew frmTable = new frmAddNew(Language.LocaleWrapper.GetMsg(Language.localeComponent.Database));

            if (frmTable.ShowDialog() == DialogResult.OK)
            {
                string tableName = frmTable.text;

                // create a new custom access table
                SetAccessConfiguration();

                // Rebuilt from the controls so that the database is created in the folder
                // currently typed in tbDir.
                Database.DatabaseWrapper customerDataBase = new Database.DatabaseWrapper(tempCustomDB);
                Database.DatabaseWrapper systemDataBase = new Database.DatabaseWrapper(tempSystemDB);

                try
                {
                    // On failure an error is shown and the file list stays unchanged.
                    customerDataBase.CreateNewDatabase(tableName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Selecting the new entry raises cbFile_SelectedIndexChanged, which loads the
                // tables of the new database.
                cbFile.Items.Add(tableName);
                cbFile.SelectedIndex = cbFile.FindStringExact(tableName);
            }
        }

        /// <summary>
        /// Event trigered on click on add new table
        /// Adds new table to db and sets configuration to it
        /// </summary>

        private void btnAddNewAccessTable_Click(object sender, EventArgs e)
        {
            frmAddNew frmTable = new frmAddNew(Language.LocaleWrapper.GetMsg(Language.localeComponent.Table), true);

            if (frmTable.ShowDialog() == DialogResult.OK)
            {
                // Single quotes are doubled, as in SQL string literals; for example, O'Hara
                // becomes O''Hara.
                string tableName = frmTable.text.Replace("'", "''"); ;
                string primaryKeyName = frmTable.primaryKeyName.Replace("'", "''"); ;

                // An empty table or key name cancels silently.
                if (string.IsNullOrEmpty(tableName) || string.IsNullOrEmpty(primaryKeyName))
                {
                    return;
                }

                // create a new custom access table
                SetAccessConfiguration();

                Database.DatabaseWrapper customerDataBase = new Database.DatabaseWrapper(tempCustomDB);
                Database.DatabaseWrapper systemDataBase = new Database.DatabaseWrapper(tempSystemDB);

                try
                {
                    // After the table is created, selecting it raises the table handler, which
                    // reloads columns; the key list is then overwritten with only the new key
                    // name.
                    customerDataBase.CreateNewTable(tableName, primaryKeyName);

                    List<Database.CustomerField> columns = customerDataBase.GetCustomerColumns(tableName, false);

                    cbFileTable.Items.Add(tableName);
                    cbFileTable.SelectedIndex = cbFileTable.FindStringExact(tableName);

                    cbPKAccess.Items.Clear();
                    cbPKAccess.Items.Add(primaryKeyName);
                    cbPKAccess.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Set all access DB connection configuration 
        /// 
        /// </summary>
        private void SetAccessConfiguration()
        {
            // Create a temporar configuration for the selected DB_Type
            tempCustomDB = new Configuration.DBConfiguration();

            tempCustomDB.server = tbDir.Text;
            tempCustomDB.dbType = DRAROTIA.Core.Enums.DB_TYPE.MS_ACCESS;
            tempCustomDB.dbName = cbFile.Text;

            // SystemDB
            tempSystemDB = new Configuration.DBConfiguration();
            tempSystemDB.dbType = DRAROTIA.Core.Enums.DB_TYPE.MS_ACCESS;
            tempSystemDB.server = tbDir.Text;
            // The system database lives in the same folder as the customer file, and its name
            // comes from the brand settings instead of a control.
            tempSystemDB.dbName = frmMainApp.softwareBrand.systemDBName;
            tempSystemDB.schema = "";
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls; the three combo boxes use DropDownList style, so the
        /// user can only choose listed entries, and the label texts here are replaced in
        /// InitSettings.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbPKAccess = new System.Windows.Forms.ComboBox();
            this.lbPKAccess = new System.Windows.Forms.Label();
            this.btnAddNewAccessTable = new System.Windows.Forms.Button();
            this.btnSearchDir = new System.Windows.Forms.Button();
            this.btnAddNewAccessDB = new System.Windows.Forms.Button();
            this.btnTestMSAccess = new System.Windows.Forms.Button();
            this.cbFileTable = new System.Windows.Forms.ComboBox();
            this.cbFile = new System.Windows.Forms.ComboBox();
            this.lbTable = new System.Windows.Forms.Label();
            this.lbFile = new System.Windows.Forms.Label();
            this.lbFolder = new System.Windows.Forms.Label();
            this.tbDir = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbPKAccess);
            this.groupBox1.Controls.Add(this.lbPKAccess);
            this.groupBox1.Controls.Add(this.btnAddNewAccessTable);
            this.groupBox1.Controls.Add(this.btnSearchDir);
            this.groupBox1.Controls.Add(this.btnAddNewAccessDB);
            this.groupBox1.Controls.Add(this.btnTestMSAccess);
            this.groupBox1.Controls.Add(this.cbFileTable);
            this.groupBox1.Controls.Add(this.cbFile);
            this.groupBox1.Controls.Add(this.lbTable);
            this.groupBox1.Controls.Add(this.lbFile);
            this.groupBox1.Controls.Add(this.lbFolder);
            this.groupBox1.Controls.Add(this.tbDir);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(418, 187);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // cbPKAccess
            // 
            this.cbPKAccess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPKAccess.FormattingEnabled = true;
            this.cbPKAccess.Location = new System.Drawing.Point(9, 154);
            this.cbPKAccess.Name = "cbPKAccess";
            this.cbPKAccess.Size = new System.Drawing.Size(178, 21);
            this.cbPKAccess.TabIndex = 14;
            // 
            // lbPKAccess
            // 
            this.lbPKAccess.AutoSize = true;
            this.lbPKAccess.Location = new System.Drawing.Point(6, 139);
            this.lbPKAccess.Name = "lbPKAccess";
            this.lbPKAccess.Size = new System.Drawing.Size(72, 13);
            this.lbPKAccess.TabIndex = 15;
            this.lbPKAccess.Text = "Schlüsselwert";
            // 
            // btnAddNewAccessTable
            // 
            this.btnAddNewAccessTable.BackgroundImage = global::NorvaLix.Properties.Resources.add_normal;
            this.btnAddNewAccessTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddNewAccessTable.Location = new System.Drawing.Point(193, 112);
            this.btnAddNewAccessTable.Name = "btnAddNewAccessTable";
            this.btnAddNewAccessTable.Size = new System.Drawing.Size(26, 25);
            this.btnAddNewAccessTable.TabIndex = 6;
            this.btnAddNewAccessTable.UseVisualStyleBackColor = true;
            this.btnAddNewAccessTable.Click += new System.EventHandler(this.btnAddNewAccessTable_Click);
            // 
            // btnSearchDir
            // 
            this.btnSearchDir.BackgroundImage = global::NorvaLix.Properties.Resources._002_folder_2;
            this.btnSearchDir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearchDir.Location = new System.Drawing.Point(385, 35);
            this.btnSearchDir.Name = "btnSearchDir";
            this.btnSearchDir.Size = new System.Drawing.Size(24, 23);
            this.btnSearchDir.TabIndex = 1;
            this.btnSearchDir.UseVisualStyleBackColor = true;
            this.btnSearchDir.Click += new System.EventHandler(this.btnSearchDir_Click);
            // 
            // btnAddNewAccessDB
            // 
            this.btnAddNewAccessDB.BackgroundImage = global::NorvaLix.Properties.Resources.add_normal;
            this.btnAddNewAccessDB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddNewAccessDB.Location = new System.Drawing.Point(193, 74);
            this.btnAddNewAccessDB.Name = "btnAddNewAccessDB";
            this.btnAddNewAccessDB.Size = new System.Drawing.Size(26, 25);
            this.btnAddNewAccessDB.TabIndex = 4;
            this.btnAddNewAccessDB.UseVisualStyleBackColor = true;
            this.btnAddNewAccessDB.Click += new System.EventHandler(this.btnAddNewAccessDB_Click);
            // 
            // btnTestMSAccess
            // 
            this.btnTestMSAccess.Location = new System.Drawing.Point(496, 35);
            this.btnTestMSAccess.Name = "btnTestMSAccess";
            this.btnTestMSAccess.Size = new System.Drawing.Size(53, 23);
            this.btnTestMSAccess.TabIndex = 2;
            this.btnTestMSAccess.Text = "Test";
            this.btnTestMSAccess.UseVisualStyleBackColor = true;
            // 
            // cbFileTable
            // 
            this.cbFileTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFileTable.FormattingEnabled = true;
            this.cbFileTable.Location = new System.Drawing.Point(9, 114);
            this.cbFileTable.Name = "cbFileTable";
            this.cbFileTable.Size = new System.Drawing.Size(178, 21);
            this.cbFileTable.TabIndex = 5;
            this.cbFileTable.SelectedIndexChanged += new System.EventHandler(this.cbFileTable_SelectedIndexChanged);
            // 
            // cbFile
            // 
            this.cbFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFile.FormattingEnabled = true;
            this.cbFile.Location = new System.Drawing.Point(8, 76);
            this.cbFile.Name = "cbFile";
            this.cbFile.Size = new System.Drawing.Size(179, 21);
            this.cbFile.TabIndex = 3;
            this.cbFile.SelectedIndexChanged += new System.EventHandler(this.cbFile_SelectedIndexChanged);
            // 
            // lbTable
            // 
            this.lbTable.AutoSize = true;
            this.lbTable.Location = new System.Drawing.Point(6, 99);
            this.lbTable.Name = "lbTable";
            this.lbTable.Size = new System.Drawing.Size(42, 13);
            this.lbTable.TabIndex = 13;
            this.lbTable.Text = "Tabelle";
            // 
            // lbFile
            // 
            this.lbFile.AutoSize = true;
            this.lbFile.Location = new System.Drawing.Point(5, 61);
            this.lbFile.Name = "lbFile";
            this.lbFile.Size = new System.Drawing.Size(32, 13);
            this.lbFile.TabIndex = 5;
            this.lbFile.Text = "Datei";
            // 
            // lbFolder
            // 
            this.lbFolder.AutoSize = true;
            this.lbFolder.Location = new System.Drawing.Point(6, 20);
            this.lbFolder.Name = "lbFolder";
            this.lbFolder.Size = new System.Drawing.Size(61, 13);
            this.lbFolder.TabIndex = 1;
            this.lbFolder.Text = "Verzeichnis";
            // 
            // tbDir
            // 
            this.tbDir.Location = new System.Drawing.Point(8, 36);
            this.tbDir.Name = "tbDir";
            this.tbDir.Size = new System.Drawing.Size(371, 20);
            this.tbDir.TabIndex = 0;
            // 
            // AccessConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox1);
            this.Name = "AccessConnection";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.Size = new System.Drawing.Size(428, 192);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
