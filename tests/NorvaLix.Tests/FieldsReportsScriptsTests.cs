using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Extensions;
using DRAROTIA.Core.Models;
using Newtonsoft.Json.Linq;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomElements;
using NorvaLix.src.CustomerData;
using NorvaLix.src.Database;
using NorvaLix.src.LayoutEditor;
using NorvaLix.src.Logging;
using NorvaLix.src.ReleaseNotes.Controllers;
using NorvaLix.src.ReleaseNotes.Models;
using NorvaLix.src.ReleaseNotes.Views;
using NorvaLix.src.Settings;
using Xunit;

namespace NorvaLix.Tests
{
    /// <summary>
    /// Administration (data fields, receipt reports, script buttons), the own password, connection
    /// profiles, release notes and the database settings, on a customer table of their own.
    /// </summary>
    [Collection("System database")]
    public class FieldsReportsScriptsTests : IClassFixture<CustomerTableFixture>
    {
        private readonly CustomerTableFixture fixture;
        private readonly DatabaseWrapper db;

        static FieldsReportsScriptsTests()
        {
            // The main window starts the error log before anything can log; a logged error then
            // goes to a file in a temporary folder instead of a message box.
            string roaming = frmMainApp.softwareBrand.RoamingDirectory;
            frmMainApp.softwareBrand.RoamingDirectory = Path.Combine(Path.GetTempPath(), "NorvaLixTestLog");
            new ErrorLog();
            frmMainApp.softwareBrand.RoamingDirectory = roaming;
        }

        public FieldsReportsScriptsTests(CustomerTableFixture fixture)
        {
            this.fixture = fixture;
            db = fixture.Use();
            Screens.UseProgramConfig(fixture.config, fixture.table);
        }

        private static string Unique(string name)
        {
            return name + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        #region H1 data fields

        /// <summary>The data field window after loading, as "Verwaltung → Datenfelder" opens it.</summary>
        private static frmFieldConfig LoadedFieldConfig()
        {
            frmFieldConfig form = new frmFieldConfig();
            Screens.Call(form, "InitWorker_DoWork", form, new DoWorkEventArgs(null));
            Screens.Call(form, "InitGDV");
            return form;
        }

        private static DataGridViewRow Row(frmFieldConfig form, string name)
        {
            return Screens.Get<DataGridView>(form, "dgvFields").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["FName"].Value == name);
        }

        /// <summary>The save button, up to the end of its worker (whose completion closes the window).</summary>
        private static void SaveFields(frmFieldConfig form)
        {
            RunWorkerCompletedEventArgs done = Screens.RunWorker(() => Screens.Call(form, "btnSave_Click", form, EventArgs.Empty), true);
            Assert.Null(done.Error);
        }

        private ColumnConfiguration StoredConfig(string name)
        {
            return db.GetColumnConfigurations().SingleOrDefault(c => c.name == name);
        }

        // H1
        [Fact]
        public void NewDataField_IsAddedToTheCustomerTable_AndTheFieldSettingsAreSavedAndShownAgain()
        {
            string name = Unique("Abteilung");
            using (frmFieldConfig form = LoadedFieldConfig())
            {
                DataGridView grid = Screens.Get<DataGridView>(form, "dgvFields");
                Screens.Call(form, "btnAddNew_Click", form, EventArgs.Empty);
                grid.EndEdit();
                DataGridViewRow added = grid.Rows[grid.Rows.Count - 1];
                added.Cells["FName"].Value = name;
                added.Cells["FRequired"].Value = true;
                DataGridViewRow first = Row(form, "Vorname");
                first.Cells["FAlias"].Value = "Rufname";
                first.Cells["FVisible"].Value = false;
                SaveFields(form);
            }

            CustomerField column = db.GetCustomerColumns(fixture.table).Single(c => c.name == name);
            Assert.Equal(DB_DataType.NVARCHAR, column.type);
            Assert.Equal("250", column.maxLen);
            Assert.True(StoredConfig(name).isRequired);
            using (frmFieldConfig form = LoadedFieldConfig())
            {
                Assert.Equal(true, Row(form, name).Cells["FRequired"].Value);
                Assert.Equal(true, Row(form, name).Cells["FVisible"].Value);
                Assert.Equal("Rufname", Row(form, "Vorname").Cells["FAlias"].Value);
                Assert.Equal(false, Row(form, "Vorname").Cells["FVisible"].Value);
            }
        }

        // H1: system fields are kept under their own name, their mapping to a customer column too.
        [Fact]
        public void SystemFieldMappedToACustomerColumn_KeepsItsMapping()
        {
            string mailRow;
            using (frmFieldConfig form = LoadedFieldConfig())
            {
                mailRow = db.GetSystemFields().Single(f => f.systemField == ESystemField.sys_mail).localeName + " (System)";
                Row(form, mailRow).Cells["FMapping"].Value = "Name";
                SaveFields(form);
            }

            Assert.Equal("Name", StoredConfig(ESystemField.sys_mail.ToString()).mapToColumn);
            using (frmFieldConfig form = LoadedFieldConfig())
            {
                Assert.Equal("Name", Row(form, mailRow).Cells["FMapping"].Value);
            }
        }

        // H1: a deleted field leaves the table and its settings, so a new field of that name starts
        // anew; as the auto-number field it leaves that setting too.
        [Fact]
        public void DeletedDataField_LeavesTheTableAndItsSettings()
        {
            string name = Unique("Zimmer");
            db.CreateNewColumn(name, "NVARCHAR(250)", fixture.table);
            db.Connect();
            db.SaveColumnConfigurations(new List<ColumnConfiguration> { new ColumnConfiguration { name = name, isRequired = true, isVisible = true } });
            db.Disconnect();
            Assert.True(StoredConfig(name).isRequired);
            SystemConfiguration settings = db.GetSystemConfiguration();
            settings.autoNumCol = name;
            db.SaveSystemConfig(settings);

            // As the delete button does once confirmed.
            DatabaseWrapper customerDB = new DatabaseWrapper(ConfigWrapper.GetConfigData().customerDBConfig);
            customerDB.DeleteColumn(name, ConfigWrapper.GetConfigData().customerTable);
            new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig).DeleteCustomerColFromSys(name);

            Assert.DoesNotContain(db.GetCustomerColumns(fixture.table), c => c.name == name);
            Assert.Null(StoredConfig(name));
            Assert.True(string.IsNullOrEmpty(db.GetSystemConfiguration().autoNumCol));
        }

        // H1: the "Liste" cell opens the picklist of the clicked field, whichever row was selected.
        [Fact]
        public void ListCell_OpensThePicklistOfTheClickedField()
        {
            string edited = null;
            using (frmFieldConfig form = LoadedFieldConfig())
            {
                DataGridView grid = Screens.Get<DataGridView>(form, "dgvFields");
                Row(form, "Name").Selected = true;
                DataGridViewCellEventArgs click = new DataGridViewCellEventArgs(grid.Columns["FListButton"].Index, Row(form, "Vorname").Index);
                Assert.Empty(ProductionTests.Watching(() => Screens.Call(form, "dgvFields_CellClick", grid, click), f =>
                {
                    if (!(f is frmEditPreDef))
                        return false;
                    edited = Screens.Get<CustomerField>(f, "field").name;
                    f.Close();
                    return true;
                }));
            }
            Assert.Equal("Vorname", edited);
        }

        #endregion

        #region H2 receipt reports

        /// <summary>
        /// Runs a report window action that reloads the list, then the reload's completion as the
        /// window's message loop would.
        /// </summary>
        private static void Reload(frmManageReports form, string handler)
        {
            RunWorkerCompletedEventArgs done = Screens.RunWorker(() => Screens.Call(form, handler, form, EventArgs.Empty), true);
            Assert.Null(done.Error);
            Screens.Call(form, "DbFieldWorker_RunWorkerCompleted", form, done);
        }

        /// <summary>A new report as CreateNewReport stores it: the blank layout the designer starts with.</summary>
        private bool AddReport(frmManageReports form, string name)
        {
            FastReportWrapper.InitDatatablePrintReport(Screens.Get<List<object>>(form, "dBFieldObjects"), "");
            return new DatabaseWrapper(fixture.config).SaveNewPrintReport(FastReportWrapper.layoutString, name);
        }

        private static List<string> ReportNames(frmManageReports form)
        {
            return Screens.Get<ComboBox>(form, "cbReportNames").Items.Cast<string>().ToList();
        }

        // H2
        [Fact]
        public void Report_IsAdded_ItsOptionsAreSavedAndShownAgain_AndItIsDeleted()
        {
            string name = Unique("Quittung");
            using (frmManageReports form = new frmManageReports())
            {
                Reload(form, "frmManageReports_Load");
                Assert.True(AddReport(form, name));
                Screens.Set(form, "currentSelectedLayout", name);
                Reload(form, "button2_Click");
                Assert.Equal(name, Screens.Get<ComboBox>(form, "cbReportNames").SelectedItem);
                Assert.True(Screens.Get<CheckBox>(form, "chbAutoPrint").Checked);

                Screens.Call(form, "btnEdit_Click", form, EventArgs.Empty);
                Screens.Get<TextBox>(form, "tbReportName").Text = name + "B";
                Screens.Get<CheckBox>(form, "chbAutoPrint").Checked = false;
                Screens.Get<CheckBox>(form, "chbSignatureActive").Checked = true;
                Reload(form, "button3_Click");

                Assert.Equal(name + "B", Screens.Get<ComboBox>(form, "cbReportNames").SelectedItem);
                Assert.False(Screens.Get<CheckBox>(form, "chbAutoPrint").Checked);
                Assert.True(Screens.Get<CheckBox>(form, "chbSignatureActive").Checked);
                PrintReport saved = db.GetPrintReports().Single(r => r.name == name + "B");
                Assert.False(saved.options.TriggerOnPrintProcess);
                Assert.Contains("<", db.GetReportFile(saved.id));

                // As the delete button does once confirmed.
                db.DeletePrintReport(saved.id);
                Reload(form, "button2_Click");
                Assert.DoesNotContain(name + "B", ReportNames(form));
            }
        }

        // H2: report names are unique.
        [Fact]
        public void ReportWithANameInUse_IsNotStoredAgain()
        {
            string name = Unique("Beleg");
            using (frmManageReports form = new frmManageReports())
            {
                Reload(form, "frmManageReports_Load");
                Assert.True(AddReport(form, name));
                Assert.False(AddReport(form, name));
                Reload(form, "button2_Click");
                Assert.Single(ReportNames(form), n => n == name);
            }
        }

        #endregion

        #region H3 script buttons

        /// <summary>A saved record with a name, as the editor's save stores a new one.</summary>
        private string NewRecord(string name)
        {
            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
            CCustomerData cData = db.InitCustomerDataObject(sysConfig);
            foreach (CustomerField column in db.GetCustomerColumns(sysConfig.customerTable, false, ""))
            {
                cData.customerDataList.Add(new CustomerDBData { column = column, value = column.name == "Name" ? name : null });
            }
            DatabaseWrapper.SetCreated(frmMainApp.GetCurrentUser(), DateTime.Now, ref cData);
            db.CreateNewCustomerEntry(ref cData);
            db.InsertCustomerSystemData(cData, true, false, false);
            return cData.primaryKeyValue;
        }

        /// <summary>A record as the editor shows it (ShowCustomerData).</summary>
        private CCustomerData EditorRecord(string id)
        {
            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
            CCustomerData cData = db.InitCustomerDataObject(sysConfig, db.GetSystemFields());
            DatabaseWrapper.MatchSystemColumnConfigs(db.GetColumnConfigurations(), ref cData.systemDataList);
            cData.primaryKeyValue = id;
            foreach (CustomerField column in db.GetCustomerColumns(sysConfig.customerTable, false, ""))
            {
                cData.customerDataList.Add(new CustomerDBData { column = column });
            }
            db.GetCustomerEntryData(ref cData);
            db.GetSystemEntryData(ref cData);
            DatabaseWrapper.MapCustomerValuesToSystem(ref cData, db.GetLayouts(true, false, false), db.GetUsers());
            return cData;
        }

        private static object Value(CCustomerData data, string column)
        {
            return data.customerDataList.Single(c => c.column.name == column).value;
        }

        /// <summary>
        /// The editor's script button worker for the shown record; returns success, message,
        /// button, record and title as its completion receives them.
        /// </summary>
        private object[] RunScriptButton(ScriptButtonConfig button, CCustomerData record)
        {
            using (ucAddNewCustomer editor = new ucAddNewCustomer())
            {
                DoWorkEventArgs args = new DoWorkEventArgs(new object[] { button, "Button1 - " + button.buttonText, new List<string> { record.primaryKeyValue }, record });
                Screens.Call(editor, "WorkScript_DoWork", editor, args);
                return (object[])args.Result;
            }
        }

        private ScriptButtonConfig UpperNameButton(string outputFields)
        {
            return new ScriptButtonConfig
            {
                showButton = true,
                buttonText = "Gross",
                scriptText = "SELECT UPPER(Name) FROM dbo." + fixture.table + " WHERE ID = %ID%",
                outputFields = outputFields,
                useSelectedRecords = true,
                updateRecordOnClick = true
            };
        }

        // H3 (C15)
        [Fact]
        public void ScriptButton_RunsItsSqlForTheRecord_AndWritesTheResultIntoIt()
        {
            string name = Unique("Meier");
            string id = NewRecord(name);

            object[] result = RunScriptButton(UpperNameButton("Vorname"), EditorRecord(id));

            Assert.True((bool)result[0], (string)result[1]);
            Assert.Equal(name.ToUpper(), Value((CCustomerData)result[3], "Vorname"));
            Assert.Equal(name.ToUpper(), Value(EditorRecord(id), "Vorname"));
            Assert.Equal(name, Value(EditorRecord(id), "Name"));
        }

        // H3: results and output fields are matched by position; a different count writes nothing.
        [Fact]
        public void ScriptButton_WithMoreOutputFieldsThanResults_WritesNothing()
        {
            string name = Unique("Schulz");
            string id = NewRecord(name);

            object[] result = RunScriptButton(UpperNameButton("Vorname;Name"), EditorRecord(id));

            Assert.False((bool)result[0]);
            Assert.Contains("2 <> 1", (string)result[1]);
            Assert.Null(Value(EditorRecord(id), "Vorname"));
        }

        #endregion

        // A5
        [Fact]
        public void ChangedOwnPassword_IsTheOneTheLoginTakes()
        {
            IDO360_User user = new IDO360_User { userName = Unique("lena"), displayedName = "Lena", pw = "alt", roleId = 1 };
            db.InsertNewUser(ref user);
            frmMainApp.currentUser = db.GetUser(user.userName);

            using (frmUserDetail form = new frmUserDetail(frmMainApp.GetCurrentUser()))
            {
                Screens.Call(form, "frmUserDetail_Load", form, EventArgs.Empty);
                Screens.Get<ucTextbox>(form, "tbOldPW").SetText("alt");
                Screens.Get<ucTextbox>(form, "tbNew").SetText("neu-1");
                Screens.Get<ucTextbox>(form, "tbNew2").SetText("neu-1");
                Assert.Null(Screens.RunWorker(() => Screens.Call(form, "btnSave_Click", form, EventArgs.Empty), true).Error);
            }

            using (ucLogin login = new ucLogin())
            {
                Assert.Equal(0, LoginTests.Login(login, user.userName, "neu-1"));
                Assert.Equal(2, LoginTests.Login(login, user.userName, "alt"));
            }
        }

        #region A4 connection profiles

        private static System.Configuration.ApplicationSettingsBase UserSettings()
        {
            return (System.Configuration.ApplicationSettingsBase)typeof(frmMainApp).Assembly.GetType("NorvaLix.Properties.Settings")
                .GetProperty("Default").GetValue(null);
        }

        private static string ConfigFile(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lib", "internal", "config", name + ".json");
        }

        /// <summary>
        /// Runs the action and puts the chosen configuration, its name and the remembered file
        /// back as they were, deleting the given configuration files.
        /// </summary>
        private static void KeepingProfile(Action action, params string[] files)
        {
            string name = ConfigWrapper.currentConfigName;
            IDO360_DBConfig config = ConfigWrapper.GetConfigData();
            object location = UserSettings()["ConfigFileLocation"];
            try
            {
                action();
            }
            finally
            {
                foreach (string file in files)
                {
                    File.Delete(ConfigFile(file));
                }
                ConfigWrapper.SetConfigFromFile(config, name);
                UserSettings()["ConfigFileLocation"] = location;
                UserSettings().Save();
            }
        }

        // A4
        [Fact]
        public void ConnectionProfile_IsListedAtLogin_AndChoosingItSwitchesTheDatabase()
        {
            DBConfiguration otherDB = TestSystemDatabase.Config("NorvaLixProfile");
            TestSystemDatabase.KeepingConfigFile(() => TestSystemDatabase.Create(otherDB));
            IDO360_User user = new IDO360_User { userName = Unique("filiale"), pw = "f", roleId = 1 };
            new DatabaseWrapper(otherDB).InsertNewUser(ref user);
            string main = Unique("Zentrale");
            string branch = Unique("Filiale");

            KeepingProfile(() =>
            {
                ConfigWrapper.WriteFileConfig(new IDO360_DBConfig { systemDBConfig = fixture.config }, main);
                ConfigWrapper.WriteFileConfig(new IDO360_DBConfig { systemDBConfig = otherDB }, branch);
                using (ucLogin login = new ucLogin())
                {
                    Assert.Equal(3, LoginTests.Login(login, user.userName, "f"));

                    // The login's connection list, then logging in with the chosen profile.
                    login.LoadConfiguration(null, null, true);
                    ComboBox connections = Screens.Get<ComboBox>(Screens.Get<ucCombobox>(login, "cbConnection"), "cbSelection");
                    Assert.Contains(main, connections.Items.Cast<string>());
                    Assert.Contains(branch, connections.Items.Cast<string>());
                    ConfigurationFile chosen = ConfigWrapper.GetConfigurationFiles().Single(f => f.configName == branch);
                    ConfigWrapper.SetConfigFromFile(chosen.config, chosen.configName);

                    Assert.Equal(otherDB.dbName, ConfigWrapper.GetConfigData().systemDBConfig.dbName);
                    Assert.Equal(0, LoginTests.Login(login, user.userName, "f"));
                }
                // The next start takes the same profile.
                Assert.Equal(otherDB.dbName, ConfigWrapper.GetConfigData(true).systemDBConfig.dbName);
                Assert.Equal(branch, ConfigWrapper.currentConfigName);
            }, main, branch);
        }

        // A4: a file in the folder that holds no configuration is not offered.
        [Fact]
        public void FileWithoutAConfiguration_IsNotListedAsAProfile()
        {
            string broken = Unique("Kaputt");
            KeepingProfile(() =>
            {
                File.WriteAllText(ConfigFile(broken), "null");
                Assert.DoesNotContain(ConfigWrapper.GetConfigurationFiles(), f => f.configName == broken);
            }, broken);
        }

        #endregion

        // A8
        [Fact]
        public void ReleaseNotes_GiveTheShippedNotes_AndTheWindowShowsOne()
        {
            // The program runs in its own folder, as the start command runs it.
            string folder = Path.GetDirectoryName(typeof(frmMainApp).Assembly.Location);
            string before = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            ReleaseNoteHandler handler;
            try
            {
                handler = new ReleaseNoteHandler();
            }
            finally
            {
                Environment.CurrentDirectory = before;
            }

            JArray notes = JArray.Parse(File.ReadAllText(Path.Combine(folder, "lib", "internal", "version", "ReleaseNotes.json")));
            Assert.Equal(notes.Select(n => (string)n["Version"]), handler.Notes.Select(n => n.Version));
            ReleaseNote note = handler.GetByVersion((string)notes[0]["Version"]);
            using (frmReleaseNotes form = new frmReleaseNotes(note))
            {
                Screens.Call(form, "frmReleaseNotes_Load", form, EventArgs.Empty);
                Assert.Equal("Release Notes: " + note.Version + " (" + note.Date.ToString("dd.MM.yyyy") + ")", form.Text);
                Assert.Contains((string)notes[0]["Contents"]["DE"]["NeueFeatures"], Screens.Get<RichTextBox>(form, "richTextBox1").Text);
            }
        }

        #region I1 database settings

        private static void SetText(Control page, string box, string text)
        {
            Screens.Get<TextBox>(page, box).Text = text;
        }

        // I1
        [Fact]
        public void DatabaseSettings_EnteredOnAFirstStart_AreWhatTheNextStartReads_WithThePasswordEncrypted()
        {
            string password = Environment.GetEnvironmentVariable("NORVALIX_TEST_SQL_PASSWORD");
            string err = "";
            Assert.True(new DatabaseWrapper(fixture.config).TryMasterConnection(ref err), err);

            TestSystemDatabase.KeepingConfigFile(() =>
            {
                ConfigWrapper.WriteFileConfig(new IDO360_DBConfig(), ConfigWrapper.currentConfigName);
                using (MSSQLSystemConnection system = new MSSQLSystemConnection())
                using (MSSQLConnection page = new MSSQLConnection())
                {
                    system.InitSettings();
                    page.InitSettings(system);
                    SetText(page, "tbServerCust", "127.0.0.1");
                    SetText(page, "tbPortCust", fixture.config.port);
                    SetText(page, "tbUserCust", "sa");
                    SetText(page, "tbPassCust", password);
                    Screens.Call(page, "btnTest_Click", page, EventArgs.Empty);
                    Screens.Get<ComboBox>(page, "cbDbCust").SelectedItem = fixture.config.dbName;
                    Screens.Get<ComboBox>(page, "cbTableCust").SelectedItem = fixture.table;
                    Assert.Equal(fixture.table, Screens.Get<ComboBox>(page, "cbTableCust").SelectedItem);
                    Assert.Equal("ID", Screens.Get<ComboBox>(page, "cbPKMSSQL").SelectedItem);

                    Assert.True(page.SaveSettings());
                }

                string file = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lib", "internal", "config", ConfigWrapper.currentConfigName + ".json"));
                Assert.DoesNotContain(password, file);
                IDO360_DBConfig next = ConfigWrapper.GetConfigData(true);
                Assert.Equal(DB_TYPE.MSSQL, next.customerDBConfig.dbType);
                Assert.Equal("127.0.0.1", next.customerDBConfig.server);
                Assert.Equal(fixture.config.port, next.customerDBConfig.port);
                Assert.Equal(fixture.config.dbName, next.customerDBConfig.dbName);
                Assert.Equal(fixture.table, next.customerTable);
                Assert.Equal(password, EncryptHelper.Decrypt(next.customerDBConfig.password));
                // The system data lives in the same database.
                Assert.Equal(1, next.systemUseCustomerConnection);
                Assert.Equal(fixture.config.dbName, next.systemDBConfig.dbName);
                Assert.Equal(next.customerDBConfig.password, next.systemDBConfig.password);
            });
        }

        // I1: closing the settings asks to save when only the separate system connection changed.
        [Fact]
        public void DatabaseSettings_ChangedSystemConnection_CountsAsAChange()
        {
            IDO360_DBConfig config = new IDO360_DBConfig { customerDBConfig = fixture.config, systemDBConfig = fixture.config, customerTable = fixture.table, systemUseCustomerConnection = 0 };
            TestSystemDatabase.KeepingConfigFile(() =>
            {
                ConfigWrapper.WriteFileConfig(config, ConfigWrapper.currentConfigName);
                using (MSSQLSystemConnection system = new MSSQLSystemConnection())
                using (MSSQLConnection page = new MSSQLConnection())
                {
                    system.InitSettings();
                    page.InitSettings(system);
                    Assert.False(page.SettingsChanged());

                    SetText(system, "tbSystemSchema", "kasse");
                    Assert.True(page.SettingsChanged());
                }
            });
        }

        #endregion
    }
}
