/*
 * Provides a WinForms panel for editing the MSSQL connection of the system database, with the
 * chance to test it, pick a database, create one, and save the result. InitSettings loads the
 * stored configuration, fills the fields, and keeps a JSON snapshot of it. Every later action
 * first rebuilds tempSystemDB from the current field values through SetMsSqlSystemConfig, then
 * hands it to a DatabaseWrapper. SettingsChanged compares that rebuild with the snapshot.
 * SaveSettings validates the fields, chooses between this connection and the customer connection,
 * prepares the database and its tables, and writes the configuration file.
 */
using NorvaLix.src;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.Settings;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using DRAROTIA.Core.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;


namespace NorvaLix.src.Settings
{
    public class MSSQLSystemConnection : UserControl
    {
		IDO360_DBConfig config;
		DatabaseWrapper systemDB;
		/// <summary>
		/// Scratch configuration that SetMsSqlSystemConfig replaces with a new object on each call,
		/// so it always mirrors the fields as they were at the last call.
		/// </summary>
		DBConfiguration tempSystemDB;
        private IContainer components;
        private GroupBox gbSystemConnection;
        private TextBox tbSystemSchema;
        private Label label4;
        private Button btnCreateSystemDB;
        private ComboBox cbSystemDBNames;
        private Label lbSysDbError;
        private Label lbSystemDB;
        private Panel panel5;
        private Button btnTestService;
        private CheckBox chbWinAuthService;
        private CheckBox chbEncService;
        private Label label9;
        private TextBox tbPortService;
        private Panel pnUserLoginSystem;
        private TextBox tbPassService;
        private TextBox tbUserService;
        private Label lbUserSys;
        private Label lbPwSys;
        private Label label10;
        private TextBox tbServerService;
        /// <summary>
        /// JSON snapshot of the stored system configuration taken in InitSettings; it stays empty
        /// when the stored system database is not MsSql, so SettingsChanged then reports a change.
        /// </summary>
        string loadedConfig = "";
		public MSSQLSystemConnection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With addMSSQL set, the group title gets an MSSQL suffix, and the fields are filled only
        /// when the customer database is ODBC_ORACLE; otherwise the designer defaults remain.
        /// </summary>
        public void InitSettings(bool addMSSQL = false)
        {
            this.gbSystemConnection.Text = LocaleWrapper.GetMsg(localeComponent.SystemDB);
            if(addMSSQL)
            {
                this.gbSystemConnection.Text = LocaleWrapper.GetMsg(localeComponent.SystemDB) + " (MSSQL)";
            }

            this.chbEncService.Text = LocaleWrapper.GetMsg(localeComponent.Encrypt);
            lbUserSys.Text = LocaleWrapper.GetMsg(localeComponent.Txt_User);
            lbPwSys.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Password);

            this.config = ConfigWrapper.GetConfigData(false);
            systemDB = new DatabaseWrapper(this.config.systemDBConfig);
            if (this.config.systemDBConfig.dbType != DB_TYPE.MsSql)
                return;

            // The snapshot is taken before the addMSSQL early return, so SettingsChanged still has
            // the stored values to compare against.
            this.loadedConfig = JsonConvert.SerializeObject(config.systemDBConfig);

            if (addMSSQL && this.config.customerDBConfig.dbType != DB_TYPE.ODBC_ORACLE)
            {
                return;
            }
            // The schema is stored with a trailing dot and shown without any dots, e.g. "dbo."
            // becomes "dbo"; SetMsSqlSystemConfig appends the dot again.
            this.tbSystemSchema.Text = this.config.systemDBConfig.schema.Replace(".", "");
            this.tbServerService.Text = this.config.systemDBConfig.server;
            this.tbPortService.Text = this.config.systemDBConfig.port;
            this.chbWinAuthService.Checked = this.config.systemDBConfig.useWinAuth == 1;
            this.chbEncService.Checked = this.config.systemDBConfig.useEncrypt == 1;
            this.tbUserService.Text = this.config.systemDBConfig.user;
            // The password is kept encrypted in the configuration and shown decrypted here.
            this.tbPassService.Text = EncryptHelper.Decrypt(this.config.systemDBConfig.password);
            this.cbSystemDBNames.Items.Add(this.config.systemDBConfig.dbName);
            // The stored name is added as the only item and selected while the handler is
            // detached, so this selection does not open a connection check.
            this.cbSystemDBNames.SelectedIndexChanged -= cbSystemDBNames_SelectedIndexChanged;
            this.cbSystemDBNames.SelectedIndex = 0;
            this.cbSystemDBNames.SelectedIndexChanged += new EventHandler(this.cbSystemDBNames_SelectedIndexChanged);
            // Replacing the items with the server's list clears the selection; setting Text
            // afterwards selects the stored name if the list contains it, and with the handler
            // attached again this runs the connection check.
            this.SetSystemDBNames();
            this.cbSystemDBNames.Text = this.config.systemDBConfig.dbName;
        }

        /// <summary>
        /// Queries the server named in the current fields for its databases, sorts them, and puts
        /// an empty entry first so that no database can be chosen.
        /// </summary>
        private void SetSystemDBNames()
        {
            SetMsSqlSystemConfig();
            DatabaseWrapper database = new DatabaseWrapper(this.tempSystemDB);
            List<string> dbNames = database.GetAvailableDatabases();

            if (dbNames.Count > 0)
            {
                dbNames.Sort();
            }
            dbNames.Insert(0, "");
            this.cbSystemDBNames.Items.Clear();
            this.cbSystemDBNames.Items.AddRange(dbNames.ToArray());
        }

        /// <summary>
        /// Rebuilds tempSystemDB from the fields. The database name is the combo text, so the empty
        /// entry gives an empty dbName. The schema gets its dot back: an empty box gives "dbo.",
        /// and "sales" gives "sales.".
        /// </summary>
        private void SetMsSqlSystemConfig()
        {
            this.tempSystemDB = new DBConfiguration();
            this.tempSystemDB.dbType = DB_TYPE.MsSql;
            this.tempSystemDB.server = this.tbServerService.Text;
            this.tempSystemDB.dbName = this.cbSystemDBNames.Text;
            this.tempSystemDB.useWinAuth = (this.chbWinAuthService.Checked ? 1 : 0);
            this.tempSystemDB.user = this.tbUserService.Text;
            this.tempSystemDB.password = EncryptHelper.Encrypt(this.tbPassService.Text);
            this.tempSystemDB.useEncrypt = (this.chbEncService.Checked ? 1 : 0);
            this.tempSystemDB.port = this.tbPortService.Text;
            this.tempSystemDB.schema = (String.IsNullOrEmpty(this.tbSystemSchema.Text) ? "dbo." : this.tbSystemSchema.Text + ".");

        }

        /// <summary>
        /// Tries a connection with the current fields and sets or clears lbSysDbError; SaveSettings
        /// treats any text in that label as a failed check and refuses to save.
        /// </summary>
        private void cbSystemDBNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMsSqlSystemConfig();
            DatabaseWrapper database = new DatabaseWrapper(this.tempSystemDB);
            database.Connect();
            if (!database.isConnected())
            {
                lbSysDbError.Text = LocaleWrapper.GetMsg(localeComponent.ERROR_Database) + ": " + LocaleWrapper.GetMsg(localeComponent.Connection);
                this.lbSysDbError.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                lbSysDbError.Text = "";
            }
            database.Disconnect();
            this.Update();
        }


        private void chbWinAuthService_CheckedChanged(object sender, EventArgs e)
        {
            // User and password do not apply with Windows authentication, so their panel is
            // disabled while it is checked.
            this.pnUserLoginSystem.Enabled = !this.chbWinAuthService.Checked;
        }

        private void btnTestService_Click(object sender, EventArgs e)
        {
            this.SetMsSqlSystemConfig();
            DatabaseWrapper database = new DatabaseWrapper(this.tempSystemDB);
            string ret = "OK!";
            // TryMasterConnection receives ret by reference, so the message shows either "OK!" or
            // whatever text the call wrote into it.
            database.TryMasterConnection(ref ret);
            MessageBox.Show(ret);
            // The database list is reloaded from the tested server, which also clears the current
            // selection.
            this.SetSystemDBNames();
        }
        /// <summary>
        /// Asks for a name, creates that database, then adds and selects it with the handler
        /// detached. The handler is then called once directly, so the connection check runs exactly
        /// once. On an exception the message is shown and the list is left as it was.
        /// </summary>
        private void btnCreateSystemDB_Click(object sender, EventArgs e)
        {
            frmAddNew frmAddNew = new frmAddNew(LocaleWrapper.GetMsg(localeComponent.Database), false);
            if (frmAddNew.ShowDialog() == DialogResult.OK)
            {
                string dbname = frmAddNew.text;
                SetMsSqlSystemConfig();
                tempSystemDB.dbName = dbname;
                DatabaseWrapper database = new DatabaseWrapper(tempSystemDB);
                try
                {
                    database.CreateNewDatabase(dbname);
                    this.cbSystemDBNames.SelectedIndexChanged -= cbSystemDBNames_SelectedIndexChanged;
                    this.cbSystemDBNames.Items.Add(dbname);
                    this.cbSystemDBNames.SelectedIndex = this.cbSystemDBNames.FindStringExact(dbname);
                    this.cbSystemDBNames.SelectedIndexChanged += new EventHandler(this.cbSystemDBNames_SelectedIndexChanged);
                    cbSystemDBNames_SelectedIndexChanged(this, new EventArgs());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            

        }

        public bool SettingsChanged()
        {
            // Returns false only when the rebuilt configuration serializes to exactly the snapshot
            // text, the encrypted password string included.
            bool retVal = true;
            this.SetMsSqlSystemConfig();
            string currentConfig = JsonConvert.SerializeObject(this.tempSystemDB);
            if (currentConfig.Equals(this.loadedConfig))
            {
                return false;
            }
            return retVal;
        }

        //save
        public bool SaveSettings(SystemConfiguration systemConfiguration, IDO360_DBConfig config, string fileName)
        {
            // Only the validation branches return false; once past them this value, true, is
            // returned even when the database step or the mapping save threw.
            bool Erros = true;
            this.SetMsSqlSystemConfig();
            // The field checks apply only when the system database uses its own connection (flag
            // 0).
            if (config.systemUseCustomerConnection == 0)
            {

                if (string.IsNullOrEmpty(this.tempSystemDB.dbName))
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                    this.cbSystemDBNames.Focus();
                    this.Update();
                    return false;
                }
                if (!String.IsNullOrEmpty(this.lbSysDbError.Text))
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_Database) + " (System)");
                    this.cbSystemDBNames.Focus();
                    this.Update();
                    return false;
                }

                if (string.IsNullOrEmpty(this.tempSystemDB.server))
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                    return false;
                }

                // User and password are required only without Windows authentication.
                if (!this.chbWinAuthService.Checked)
                {
                    if (string.IsNullOrEmpty(this.tbUserService.Text) || string.IsNullOrEmpty(this.tbPassService.Text))
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                        return false;
                    }
                }
            }


            // With flag 1, the customer connection's values are copied and the type is forced to
            // MsSql. The schema comes from extraTableConfig, and config.systemDBConfig is left
            // untouched.
            if (config.systemUseCustomerConnection == 1)
            { // kundenverbindung als system db verwenden
                tempSystemDB = new DBConfiguration();

                tempSystemDB.dbType = DB_TYPE.MsSql;
                tempSystemDB.server = config.customerDBConfig.server;
                tempSystemDB.dbName = config.customerDBConfig.dbName;
                tempSystemDB.useWinAuth = config.customerDBConfig.useWinAuth;
                tempSystemDB.user = config.customerDBConfig.user;
                tempSystemDB.password = config.customerDBConfig.password;
                tempSystemDB.useEncrypt = config.customerDBConfig.useEncrypt;
                tempSystemDB.port = config.customerDBConfig.port;
                tempSystemDB.schema = (String.IsNullOrEmpty(systemConfiguration.extraTableConfig.schemaName) ? "dbo." : systemConfiguration.extraTableConfig.schemaName + ".");
                
            }
            else
            {
                // With its own connection, the values from the form become the system
                // configuration that WriteFileConfig writes below.
                config.systemDBConfig = tempSystemDB;
            }

            DatabaseWrapper database = new DatabaseWrapper(tempSystemDB);
            try
            {
                // A missing database is created only for its own connection; the tables are
                // created in both cases. A failure here is shown, and saving continues.
                if (config.systemUseCustomerConnection == 0 && !database.DatabaseExists(this.tempSystemDB.dbName))
                {
                    database.CreateSystemDatabase();
                }
                database.CreateSystemDatabaseTables();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


            // The configuration file is written whatever the outcome of the database step.
            ConfigWrapper.WriteFileConfig(config, fileName);
            try
            {
                // Exceptions from saving the customer mapping values are caught and ignored.
                database.SaveCustomerMappingValues(systemConfiguration);
            }
            catch(Exception)
            {
            }

            return Erros;


        }

        protected override void Dispose(bool disposing)
        {
            // components is null unless something in the designer code created it, hence the
            // check.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            gbSystemConnection = new GroupBox();
            tbSystemSchema = new TextBox();
            label4 = new Label();
            btnCreateSystemDB = new Button();
            cbSystemDBNames = new ComboBox();
            lbSysDbError = new Label();
            lbSystemDB = new Label();
            panel5 = new Panel();
            btnTestService = new Button();
            chbWinAuthService = new CheckBox();
            chbEncService = new CheckBox();
            label9 = new Label();
            tbPortService = new TextBox();
            pnUserLoginSystem = new Panel();
            tbPassService = new TextBox();
            tbUserService = new TextBox();
            lbUserSys = new Label();
            lbPwSys = new Label();
            label10 = new Label();
            tbServerService = new TextBox();
            gbSystemConnection.SuspendLayout();
            pnUserLoginSystem.SuspendLayout();
            SuspendLayout();

            this.gbSystemConnection.Controls.Add(this.tbSystemSchema);
            this.gbSystemConnection.Controls.Add(this.label4);
            this.gbSystemConnection.Controls.Add(this.btnCreateSystemDB);
            this.gbSystemConnection.Controls.Add(this.cbSystemDBNames);
            this.gbSystemConnection.Controls.Add(this.lbSysDbError);
            this.gbSystemConnection.Controls.Add(this.lbSystemDB);
            this.gbSystemConnection.Controls.Add(this.panel5);
            this.gbSystemConnection.Controls.Add(this.btnTestService);
            this.gbSystemConnection.Controls.Add(this.chbWinAuthService);
            this.gbSystemConnection.Controls.Add(this.chbEncService);
            this.gbSystemConnection.Controls.Add(this.label9);
            this.gbSystemConnection.Controls.Add(this.tbPortService);
            this.gbSystemConnection.Controls.Add(this.pnUserLoginSystem);
            this.gbSystemConnection.Controls.Add(this.label10);
            this.gbSystemConnection.Controls.Add(this.tbServerService);
            this.gbSystemConnection.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbSystemConnection.Location = new System.Drawing.Point(7, 5);
            this.gbSystemConnection.Name = "gbSystemConnection";
            this.gbSystemConnection.Size = new System.Drawing.Size(334, 248);
            this.gbSystemConnection.TabIndex = 30;
            this.gbSystemConnection.TabStop = false;
            this.gbSystemConnection.Text = "System";
            // 
            // tbSystemSchema
            // 
            this.tbSystemSchema.Location = new System.Drawing.Point(13, 219);
            this.tbSystemSchema.Name = "tbSystemSchema";
            this.tbSystemSchema.Size = new System.Drawing.Size(280, 20);
            this.tbSystemSchema.TabIndex = 27;
            this.tbSystemSchema.Text = "dbo";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 203);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 28;
            this.label4.Text = "Schema";
            // 
            // btnCreateSystemDB
            // 
            this.btnCreateSystemDB.BackgroundImage = global::NorvaLix.Properties.Resources.add_normal;
            this.btnCreateSystemDB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCreateSystemDB.Location = new System.Drawing.Point(301, 179);
            this.btnCreateSystemDB.Name = "btnCreateSystemDB";
            this.btnCreateSystemDB.Size = new System.Drawing.Size(26, 25);
            this.btnCreateSystemDB.TabIndex = 24;
            this.btnCreateSystemDB.UseVisualStyleBackColor = true;
            this.btnCreateSystemDB.Click += new System.EventHandler(this.btnCreateSystemDB_Click);
            // 
            // cbSystemDBNames
            // 
            this.cbSystemDBNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSystemDBNames.FormattingEnabled = true;
            this.cbSystemDBNames.Location = new System.Drawing.Point(12, 181);
            this.cbSystemDBNames.Name = "cbSystemDBNames";
            this.cbSystemDBNames.Size = new System.Drawing.Size(282, 21);
            this.cbSystemDBNames.TabIndex = 23;
            this.cbSystemDBNames.SelectedIndexChanged += new System.EventHandler(this.cbSystemDBNames_SelectedIndexChanged);
            // 
            // lbSysDbError
            // 
            this.lbSysDbError.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lbSysDbError.Location = new System.Drawing.Point(75, 166);
            this.lbSysDbError.Name = "lbSysDbError";
            this.lbSysDbError.Size = new System.Drawing.Size(219, 16);
            this.lbSysDbError.TabIndex = 26;
            this.lbSysDbError.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSystemDB
            // 
            this.lbSystemDB.AutoSize = true;
            this.lbSystemDB.Location = new System.Drawing.Point(9, 166);
            this.lbSystemDB.Name = "lbSystemDB";
            this.lbSystemDB.Size = new System.Drawing.Size(60, 13);
            this.lbSystemDB.TabIndex = 23;
            this.lbSystemDB.Text = "Datenbank";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.LightGray;
            this.panel5.Location = new System.Drawing.Point(9, 154);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(320, 1);
            this.panel5.TabIndex = 22;
            // 
            // btnTestService
            // 
            this.btnTestService.Location = new System.Drawing.Point(243, 64);
            this.btnTestService.Name = "btnTestService";
            this.btnTestService.Size = new System.Drawing.Size(53, 23);
            this.btnTestService.TabIndex = 20;
            this.btnTestService.Text = "Test";
            this.btnTestService.UseVisualStyleBackColor = true;
            this.btnTestService.Click += new System.EventHandler(this.btnTestService_Click);
            // 
            // chbWinAuthService
            // 
            this.chbWinAuthService.AutoSize = true;
            this.chbWinAuthService.Location = new System.Drawing.Point(14, 67);
            this.chbWinAuthService.Name = "chbWinAuthService";
            this.chbWinAuthService.Size = new System.Drawing.Size(95, 17);
            this.chbWinAuthService.TabIndex = 18;
            this.chbWinAuthService.Text = "Windows Auth";
            this.chbWinAuthService.UseVisualStyleBackColor = true;
            this.chbWinAuthService.CheckedChanged += new System.EventHandler(this.chbWinAuthService_CheckedChanged);
            // 
            // chbEncService
            // 
            this.chbEncService.AutoSize = true;
            this.chbEncService.Location = new System.Drawing.Point(118, 67);
            this.chbEncService.Name = "chbEncService";
            this.chbEncService.Size = new System.Drawing.Size(91, 17);
            this.chbEncService.TabIndex = 19;
            this.chbEncService.Text = "Verschlüsseln";
            this.chbEncService.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(241, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(26, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Port";
            // 
            // tbPortService
            // 
            this.tbPortService.Location = new System.Drawing.Point(243, 38);
            this.tbPortService.Name = "tbPortService";
            this.tbPortService.Size = new System.Drawing.Size(53, 20);
            this.tbPortService.TabIndex = 17;
            // 
            // pnUserLoginSystem
            // 
            this.pnUserLoginSystem.Controls.Add(this.tbPassService);
            this.pnUserLoginSystem.Controls.Add(this.tbUserService);
            this.pnUserLoginSystem.Controls.Add(this.lbUserSys);
            this.pnUserLoginSystem.Controls.Add(this.lbPwSys);
            this.pnUserLoginSystem.Location = new System.Drawing.Point(10, 93);
            this.pnUserLoginSystem.Name = "pnUserLoginSystem";
            this.pnUserLoginSystem.Size = new System.Drawing.Size(300, 48);
            this.pnUserLoginSystem.TabIndex = 20;
            // 
            // tbPassService
            // 
            this.tbPassService.Location = new System.Drawing.Point(153, 18);
            this.tbPassService.Name = "tbPassService";
            this.tbPassService.Size = new System.Drawing.Size(131, 20);
            this.tbPassService.TabIndex = 22;
            this.tbPassService.UseSystemPasswordChar = true;
            // 
            // tbUserService
            // 
            this.tbUserService.Location = new System.Drawing.Point(5, 19);
            this.tbUserService.Name = "tbUserService";
            this.tbUserService.Size = new System.Drawing.Size(131, 20);
            this.tbUserService.TabIndex = 21;
            // 
            // lbUserSys
            // 
            this.lbUserSys.AutoSize = true;
            this.lbUserSys.Location = new System.Drawing.Point(4, 3);
            this.lbUserSys.Name = "lbUserSys";
            this.lbUserSys.Size = new System.Drawing.Size(49, 13);
            this.lbUserSys.TabIndex = 7;
            this.lbUserSys.Text = "Benutzer";
            // 
            // lbPwSys
            // 
            this.lbPwSys.AutoSize = true;
            this.lbPwSys.Location = new System.Drawing.Point(151, 2);
            this.lbPwSys.Name = "lbPwSys";
            this.lbPwSys.Size = new System.Drawing.Size(50, 13);
            this.lbPwSys.TabIndex = 9;
            this.lbPwSys.Text = "Passwort";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(38, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Server";
            // 
            // tbServerService
            // 
            this.tbServerService.Location = new System.Drawing.Point(13, 38);
            this.tbServerService.Name = "tbServerService";
            this.tbServerService.Size = new System.Drawing.Size(224, 20);
            this.tbServerService.TabIndex = 16;
            // 
            // MSSQLSystemConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbSystemConnection);
            this.Name = "MSSQLSystemConnection";
            this.Padding = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.Size = new System.Drawing.Size(343, 258);
            this.gbSystemConnection.ResumeLayout(false);
            this.gbSystemConnection.PerformLayout();
            this.pnUserLoginSystem.ResumeLayout(false);
            this.pnUserLoginSystem.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

    }
}
