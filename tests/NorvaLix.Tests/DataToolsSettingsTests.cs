using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using NorvaLix;
using NorvaLix.src;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomElements;
using NorvaLix.src.CustomerData;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.Licensing;
using NorvaLix.src.Logging;
using NorvaLix.src.Printing;
using NorvaLix.src.Settings;
using OnlineServicesLib;
using Xunit;

namespace NorvaLix.Tests
{
    /// <summary>
    /// Reaches the private members the screens' handlers use, so the tests run the screens' own
    /// code without showing them.
    /// </summary>
    internal static class Screens
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Get<T>(object screen, string field)
        {
            return (T)screen.GetType().GetField(field, Private).GetValue(screen);
        }

        public static void Set(object screen, string field, object value)
        {
            screen.GetType().GetField(field, Private).SetValue(screen, value);
        }

        public static object Call(object screen, string method, params object[] args)
        {
            try
            {
                return screen.GetType().GetMethod(method, Private).Invoke(screen, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>A grid's rows as the user reads them: column header text → cell text.</summary>
        public static List<Dictionary<string, string>> ByHeader(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => grid.Columns.Cast<DataGridViewColumn>().ToDictionary(c => c.HeaderText, c => Convert.ToString(r.Cells[c.Index].Value))).ToList();
        }

        /// <summary>
        /// Makes the configuration in memory name this database for customers and system data,
        /// as the login does with a connection profile.
        /// </summary>
        public static void UseProgramConfig(DBConfiguration config, string customerTable)
        {
            IDO360_DBConfig programConfig = new IDO360_DBConfig { systemDBConfig = config, customerDBConfig = config, customerTable = customerTable };
            TestSystemDatabase.KeepingConfigFile(() => ConfigWrapper.WriteFileConfig(programConfig, ConfigWrapper.currentConfigName));
        }

        /// <summary>
        /// Runs a screen action that starts a BackgroundWorker and returns the worker's completion
        /// once its work is done, without running the completion handler. Without anyResult a
        /// completion counts only with a result or an error.
        /// </summary>
        public static RunWorkerCompletedEventArgs RunWorker(Action start, bool anyResult = false)
        {
            SynchronizationContext before = SynchronizationContext.Current;
            PostedWork posted = new PostedWork();
            SynchronizationContext.SetSynchronizationContext(posted);
            try
            {
                start();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(before);
            }
            RunWorkerCompletedEventArgs completed;
            while (posted.completed.TryTake(out completed, TimeSpan.FromSeconds(60)))
            {
                if (anyResult || completed.Error != null || completed.Result != null)
                    return completed;
            }
            throw new TimeoutException("The worker did not complete.");
        }

        private class PostedWork : SynchronizationContext
        {
            public readonly BlockingCollection<RunWorkerCompletedEventArgs> completed = new BlockingCollection<RunWorkerCompletedEventArgs>();

            public override void Post(SendOrPostCallback d, object state)
            {
                if (state is RunWorkerCompletedEventArgs)
                    completed.Add((RunWorkerCompletedEventArgs)state);
            }
        }
    }

    /// <summary>
    /// Data tools (menu "Daten" and "Verbindung"): import, export, generated records and the
    /// system database cleanup, on a customer table of their own.
    /// </summary>
    [Collection("System database")]
    public class DataToolsTests : IClassFixture<CustomerTableFixture>
    {
        private readonly CustomerTableFixture fixture;
        private readonly DatabaseWrapper db;

        public DataToolsTests(CustomerTableFixture fixture)
        {
            this.fixture = fixture;
            db = fixture.Use();
            Screens.UseProgramConfig(fixture.config, fixture.table);
        }

        /// <summary>
        /// Saves a new record as the editor's save button does in create mode and returns its key.
        /// </summary>
        private string Save(string name, string mail, long cardId)
        {
            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
            CCustomerData cData = db.InitCustomerDataObject(sysConfig);
            DatabaseWrapper.MatchSystemColumnConfigs(db.GetColumnConfigurations(), ref cData.systemDataList);
            foreach (CustomerField column in db.GetCustomerColumns(sysConfig.customerTable, false, ""))
            {
                cData.customerDataList.Add(new CustomerDBData { column = column, value = column.name == "Name" ? name : column.name == "Vorname" ? "Erika" : null });
            }
            DatabaseWrapper.SetMail(mail, ref cData);
            DatabaseWrapper.SetCardId(cardId, ref cData);
            DatabaseWrapper.SetCreated(frmMainApp.GetCurrentUser(), DateTime.Now, ref cData);
            DatabaseWrapper.SetCardtype(fixture.card.cardTypeId, ref cData, fixture.card.name);
            DatabaseWrapper.MapCustomerToSystemAtUpdate(ref cData);
            db.CreateNewCustomerEntry(ref cData);
            db.InsertCustomerSystemData(cData, true, false, false);
            return cData.primaryKeyValue;
        }

        /// <summary>
        /// A record read as the export and the editor read it.
        /// </summary>
        private CCustomerData Read(string id)
        {
            return Read(db, id);
        }

        internal static CCustomerData Read(DatabaseWrapper db, string id)
        {
            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
            CCustomerData data = db.InitCustomerDataObject(sysConfig, db.GetSystemFields());
            data.primaryKeyValue = id;
            foreach (CustomerField column in db.GetCustomerColumns(sysConfig.customerTable, false, ""))
            {
                data.customerDataList.Add(new CustomerDBData { column = column });
            }
            db.GetCustomerEntryData(ref data);
            db.GetSystemEntryData(ref data);
            DatabaseWrapper.MapCustomerValuesToSystem(ref data, db.GetLayouts(true, false, true), db.GetUsers());
            return data;
        }

        private static object Value(CCustomerData data, string column)
        {
            return data.customerDataList.Single(c => c.column.name == column).value;
        }

        private static SystemDBData Field(CCustomerData data, ESystemField field)
        {
            return data.systemDataList.Single(d => d.column.systemField == field);
        }

        private string FindByName(string name)
        {
            CustomerField nameColumn = db.GetCustomerColumns(fixture.table, false, "").Single(c => c.name == "Name");
            return db.GetCustomerIDFromCustomerTable(nameColumn, name, fixture.table, "ID");
        }

        private List<string> CustomerIds()
        {
            db.Connect();
            List<string> ids = db.GetAllCustomerIDs(frmMainApp.GetSysConfig());
            db.Disconnect();
            return ids;
        }

        /// <summary>
        /// The import dialog with the lines of a file (as its browse button reads them): the file's
        /// columns are mapped to the fields of the same name, then the worker of the test or the
        /// import button runs to its end. Returns the dialog's OK and error counts and its error
        /// list.
        /// </summary>
        private Tuple<int, int, List<string>> Import(bool import, string keyField, params string[] lines)
        {
            using (frmImport form = new frmImport())
            {
                Screens.Set(form, "fileLines", lines.ToList());
                Screens.Call(form, "InitMappingColumns");
                Screens.Get<ComboBox>(form, "cbKeyField").SelectedItem = keyField;
                // The worker hands its messages to the dialog at once rather than through the
                // message loop.
                SynchronizationContext before = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
                try
                {
                    Screens.Call(form, "StartWorker", import);
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(before);
                }
                ImportWorker worker = Screens.Get<ImportWorker>(form, "worker");
                while (!worker.IsStopped())
                {
                    Thread.Sleep(20);
                }
                // As the dialog's timer does once the worker has stopped.
                Screens.Set(form, "worker", null);
                List<string> errors = Screens.Get<ListBox>(form, "lbErrors").Items.Cast<string>().ToList();
                return Tuple.Create(Screens.Get<int>(form, "okCount"), Screens.Get<int>(form, "failCount"), errors);
            }
        }

        private string MailHeader()
        {
            return db.GetSystemFields().Single(f => f.systemField == ESystemField.sys_mail).localeName;
        }

        [Fact]
        public void Import_WritesEveryCompleteLine_AsANewRecord_AndReportsTheIncompleteOne()
        {
            string name = "Imp" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var result = Import(true, "",
                "Name;Vorname;" + MailHeader(),
                name + "1;Anna;anna@example.org",
                name + "2;Bert;",
                name + "3;Carla");

            Assert.Equal(2, result.Item1);
            Assert.Equal(1, result.Item2);
            Assert.Contains(result.Item3, e => e.StartsWith("FAIL@4") && e.EndsWith(name + "3;Carla"));
            CCustomerData first = Read(FindByName(name + "1"));
            Assert.Equal("Anna", Value(first, "Vorname"));
            Assert.Equal("anna@example.org", Field(first, ESystemField.sys_mail).value);
            Assert.Equal("admin", Field(first, ESystemField.sys_createUserId).displayValue);
            Assert.Equal("Bert", Value(Read(FindByName(name + "2")), "Vorname"));
            Assert.Equal("", FindByName(name + "3"));

            // A read-only customer table takes no new record, and the line is reported as failed.
            frmMainApp.GetSysConfig().customerTableReadOnly = true;
            try
            {
                result = Import(true, "", "Name;Vorname", name + "4;Dora");
            }
            finally
            {
                frmMainApp.GetSysConfig().customerTableReadOnly = false;
            }
            Assert.Equal(0, result.Item1);
            Assert.Equal(1, result.Item2);
        }

        [Fact]
        public void ImportTestRun_ChecksTheLines_ButWritesNothing()
        {
            string name = "Probe" + Guid.NewGuid().ToString("N").Substring(0, 6);
            int before = CustomerIds().Count;

            var result = Import(false, "", "Name;Vorname", name + ";Anna", name + "x;Bert;zuviel");

            Assert.Equal(1, result.Item1);
            Assert.Equal(1, result.Item2);
            Assert.Equal(before, CustomerIds().Count);
            Assert.Equal("", FindByName(name));
        }

        [Fact]
        public void ImportWithAKeyField_UpdatesTheRecordWithThatKey_InsteadOfAddingOne()
        {
            string name = "Key" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string id = Save(name, "alt@example.org", 0);
            int before = CustomerIds().Count;

            var result = Import(true, "Name", "Name;Vorname;" + MailHeader(), name + ";Neu;neu@example.org");

            Assert.Equal(1, result.Item1);
            Assert.Equal(before, CustomerIds().Count);
            CCustomerData updated = Read(id);
            Assert.Equal("Neu", Value(updated, "Vorname"));
            Assert.Equal("neu@example.org", Field(updated, ESystemField.sys_mail).value);
        }

        [Fact]
        public void ImportProfile_IsStoredPerUser_AndASecondSaveReplacesIt()
        {
            int userId = frmMainApp.GetCurrentUser().userId;
            db.SaveFileImportSettings(userId, new List<src.Import.Models.FileImportSettings> { new src.Import.Models.FileImportSettings { ImportName = "Erst", Delimiter = "," } });
            db.SaveFileImportSettings(userId, new List<src.Import.Models.FileImportSettings> { new src.Import.Models.FileImportSettings { ImportName = "Mitarbeiter", Delimiter = "|" } });

            var saved = db.GetFileImportSettings(userId);
            Assert.Equal("Mitarbeiter", saved.Single().ImportName);
            Assert.Equal("|", saved.Single().Delimiter);
            Assert.Empty(db.GetFileImportSettings(userId + 1000));
        }

        /// <summary>
        /// The export dialog with only the given columns ticked and a file name entered; its
        /// export button runs the export to its end. Returns the file's lines.
        /// </summary>
        private static string[] Export(frmExport form, int expectedCount, params string[] captions)
        {
            string file = Path.Combine(Path.GetTempPath(), "NorvaLixExport_" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                CheckedListBox columns = Screens.Get<CheckedListBox>(form, "clbColumns");
                for (int i = 0; i < columns.Items.Count; i++)
                {
                    columns.SetItemChecked(i, captions.Contains(columns.Items[i].ToString()));
                }
                Screens.Get<TextBox>(form, "tbFileName").Text = file;

                RunWorkerCompletedEventArgs done = Screens.RunWorker(() => Screens.Call(form, "btnExport_Click", form, EventArgs.Empty));

                Assert.Null(done.Error);
                Assert.Equal(expectedCount, (int)done.Result);
                return File.ReadAllLines(file);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Export_WritesAHeaderAndOneLinePerRecord_WithTheTickedColumns()
        {
            string name = "Exp" + Guid.NewGuid().ToString("N").Substring(0, 6);
            List<string> ids = new List<string> { Save(name + "1", "a@example.org", 0), Save(name + "2", "b@example.org", 0) };
            SystemField mail = db.GetSystemFields().Single(f => f.systemField == ESystemField.sys_mail);
            SystemField cardtype = db.GetSystemFields().Single(f => f.systemField == ESystemField.sys_cardTypeId);

            using (frmExport form = new frmExport(true, ids, null))
            {
                string[] lines = Export(form, 2, "Name", mail.localeName, cardtype.localeName);

                Assert.Equal(new[] {
                    "Name;" + mail.localeName + ";" + cardtype.localeName,
                    name + "1;a@example.org;" + fixture.card.name,
                    name + "2;b@example.org;" + fixture.card.name }, lines);
            }
        }

        [Fact]
        public void Export_WritesThePhotoAsBLOB_NotItsData()
        {
            string id = Save("Foto" + Guid.NewGuid().ToString("N").Substring(0, 6), "f@example.org", 0);
            CCustomerData data = Read(id);
            using (System.Drawing.Bitmap photo = new System.Drawing.Bitmap(4, 4))
            using (MemoryStream png = new MemoryStream())
            {
                photo.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                DatabaseWrapper.SetPicture(Convert.ToBase64String(png.ToArray()), ref data);
            }
            db.InsertCustomerSystemData(data, false, false, false);
            SystemField picture = db.GetSystemFields().Single(f => f.systemField == ESystemField.sys_pictureData);

            using (frmExport form = new frmExport(true, new List<string> { id }, null))
            {
                string[] lines = Export(form, 1, "Name", picture.localeName);

                Assert.EndsWith(";BLOB", lines[1]);
            }
        }

        [Fact]
        public void ProtocolExport_WritesTheTickedColumns_FromTheirPlacesInTheRow()
        {
            // Rows as the protocol view holds them.
            List<List<object>> rows = new List<List<object>> {
                new List<object> { "", 7, "Besucher", "2", "Druck", "admin", "01.02.2024 10:00:00", "OK", "", "42", "1.0", "12" } };

            using (frmExport form = new frmExport(false, new List<string>(), rows))
            {
                string[] lines = Export(form, 1, "USER", "RESULT", "CUSTOMERID");

                Assert.Equal(new[] { "USER;RESULT;CUSTOMERID", "admin;OK;42" }, lines);
            }
        }

        /// <summary>
        /// The generate dialog after loading, with the template of its "OK" button: the card type
        /// and a Name built from a placeholder.
        /// </summary>
        private List<string> Generate(string nameTemplate, int count)
        {
            using (frmGenerateData form = new frmGenerateData())
            {
                Screens.Call(form, "Worker_DoWork", form, new DoWorkEventArgs(null));
                DatabaseWrapper systemDB = Screens.Get<DatabaseWrapper>(form, "systemDB");
                CCustomerData sample = systemDB.InitCustomerDataObject(frmMainApp.GetSysConfig());
                DatabaseWrapper.SetCardtype(fixture.card.cardTypeId, ref sample, fixture.card.name);
                CustomerField nameColumn = Screens.Get<List<CustomerField>>(form, "customerFields").Single(c => c.name == "Name");
                sample.customerDataList.Add(new CustomerDBData { column = nameColumn, value = nameTemplate });

                List<string> before = CustomerIds();
                DoWorkEventArgs args = new DoWorkEventArgs(new List<object> { sample, count });
                Screens.Call(form, "GenerateData_DoWork", new BackgroundWorker { WorkerReportsProgress = true }, args);
                Assert.Equal("", args.Result);
                return CustomerIds().Except(before).ToList();
            }
        }

        [Fact]
        public void GenerateData_CreatesTheRequestedNumberOfRecords_WithTheTemplate()
        {
            string name = "Gen" + Guid.NewGuid().ToString("N").Substring(0, 6);

            List<string> created = Generate(name, 3);

            Assert.Equal(3, created.Count);
            foreach (string id in created)
            {
                CCustomerData data = Read(id);
                Assert.Equal(name, Value(data, "Name"));
                Assert.Equal(fixture.card.cardTypeId, data.cardtype);
                Assert.Equal("admin", Field(data, ESystemField.sys_createUserId).displayValue);
            }
        }

        [Fact]
        public void GenerateData_FillsAPlaceholder_WithTheSystemValuePadded()
        {
            string cardtypeCaption = db.GetSystemFields().Single(f => f.systemField == ESystemField.sys_cardTypeId).localeName;

            string id = Generate("Gast-[" + cardtypeCaption + ",5 0]", 1).Single();

            Assert.Equal("Gast-" + fixture.card.cardTypeId.ToString().PadLeft(5, '0'), Value(Read(id), "Name"));
        }

        // A placeholder without length and filler, and one whose system value is empty, take
        // nothing from the placeholder before them.
        [Fact]
        public void GenerateData_FillsEachPlaceholder_WithItsOwnValueAndLength()
        {
            string cardtypeCaption = db.GetSystemFields().Single(f => f.systemField == ESystemField.sys_cardTypeId).localeName;
            string mailCaption = db.GetSystemFields().Single(f => f.systemField == ESystemField.sys_mail).localeName;

            string id = Generate("Gast-[" + cardtypeCaption + ",5 0]-[" + cardtypeCaption + "]-[" + mailCaption + "]", 1).Single();

            Assert.Equal("Gast-" + fixture.card.cardTypeId.ToString().PadLeft(5, '0') + "-" + fixture.card.cardTypeId + "-", Value(Read(id), "Name"));
        }

        [Fact]
        public void SystemDbCleanup_DeletesOnlyTheSystemRowsWithoutARecord()
        {
            string kept = Save("Bleibt" + Guid.NewGuid().ToString("N").Substring(0, 6), "k@example.org", 0);
            string orphan = Save("Verwaist" + Guid.NewGuid().ToString("N").Substring(0, 6), "o@example.org", 0);
            db.Connect();
            db.DeleteCustomerEntry(orphan);
            db.Disconnect();

            // As "Verbindung → System DB Cleanup" does.
            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
            db.Connect();
            List<string> idDiff = db.GetAllSystemIDs(sysConfig).Except(db.GetAllCustomerIDs(sysConfig)).ToList();
            foreach (string id in idDiff)
            {
                db.DeleteSystemReference(id);
            }
            List<string> systemIds = db.GetAllSystemIDs(sysConfig);
            db.Disconnect();

            Assert.Contains(orphan, idDiff);
            Assert.DoesNotContain(kept, idDiff);
            Assert.DoesNotContain(orphan, systemIds);
            Assert.Contains(kept, systemIds);
        }
    }

    /// <summary>
    /// Settings screens, the legacy configuration file, the language switch and the licence
    /// check, on a system database of their own.
    /// </summary>
    [Collection("System database")]
    public class SettingsToolsTests : IClassFixture<SystemDatabaseFixture>
    {
        private readonly DBConfiguration config;
        private readonly DatabaseWrapper db;

        public SettingsToolsTests(SystemDatabaseFixture fixture)
        {
            config = fixture.config;
            db = new DatabaseWrapper(config);
            Screens.UseProgramConfig(config, "");
            frmMainApp.SetSysConfig(db.GetSystemConfiguration());
            frmMainApp.currentUser = db.GetUser("admin");
        }

        /// <summary>
        /// The card-type options page after loading, as the settings window shows it.
        /// </summary>
        private static ucCardtypesSettings LoadedCardtypePage()
        {
            ucCardtypesSettings page = new ucCardtypesSettings();
            Screens.Call(page, "Load_DoWork", page, new DoWorkEventArgs(null));
            Screens.Call(page, "Load_RunWorkerCompleted", page, new RunWorkerCompletedEventArgs(null, null, false));
            return page;
        }

        private static void SetAutoNum(ucCardtypesSettings page, string from, string to)
        {
            Screens.Get<CheckBox>(page, "swAutoNum").Checked = true;
            Screens.Get<ucTextbox>(page, "ucFrom").SetText(from);
            Screens.Get<ucTextbox>(page, "ucTo").SetText(to);
        }

        [Fact]
        public void CardtypeOptions_AreSavedToTheSystemDatabase()
        {
            using (ucCardtypesSettings page = LoadedCardtypePage())
            {
                // A switch turned and turned back leaves the other edit pending.
                CheckBox duplicates = Screens.Get<CheckBox>(page, "chbDuplicate");
                duplicates.Checked = !duplicates.Checked;
                CheckBox autoNum = Screens.Get<CheckBox>(page, "swAutoNum");
                for (int i = 0; i < 2; i++)
                {
                    // Mono raises no CheckStateChanged when Checked is set; a click raises it.
                    autoNum.Checked = !autoNum.Checked;
                    Screens.Call(page, "swAutoNum_CheckStateChanged", autoNum, EventArgs.Empty);
                }
                Assert.True(page.isInEdit());

                SetAutoNum(page, "900000", "999999");
                Screens.Get<RadioButton>(page, "rbPrint").Checked = true;
                Screens.Get<CheckBox>(page, "chbDuplicate").Checked = true;

                RunWorkerCompletedEventArgs saved = Screens.RunWorker(page.SaveSettings);

                Assert.Null(saved.Error);
                Assert.True((bool)saved.Result);
            }
            SystemConfiguration stored = db.GetSystemConfiguration();
            Assert.True(stored.globalAutoNum);
            Assert.Equal(900000, (int)stored.autoNumFrom);
            Assert.Equal(999999, (int)stored.autoNumTo);
            Assert.Equal(AutoNumTrigger.PRINT, stored.autoNumTrigger);
            Assert.True(stored.allowDuplicates);
        }

        [Fact]
        public void CardtypeOptions_AGlobalRangeOverlappingACardtypeRange_IsNotSaved()
        {
            IDO360_CardType card = new IDO360_CardType { name = "Nummern " + Guid.NewGuid().ToString("N").Substring(0, 6), autoNum = true, numFrom = 100, numTo = 199 };
            db.CreateNewCardType(ref card);
            Assert.Contains(db.GetLayouts(true, false, false), c => c.cardTypeId == card.cardTypeId && c.autoNum && c.numTo == 199);
            SystemConfiguration before = db.GetSystemConfiguration();

            using (ucCardtypesSettings page = LoadedCardtypePage())
            {
                SetAutoNum(page, "150", "250");

                RunWorkerCompletedEventArgs saved = Screens.RunWorker(page.SaveSettings);

                Assert.False((bool)saved.Result);
                Assert.True(page.isInEdit());
            }
            Assert.Equal(before.autoNumFrom, db.GetSystemConfiguration().autoNumFrom);
        }

        [Fact]
        public void HardwarePage_SavesThePrinterType_AndKeepsTheOtherHardwareSettings()
        {
            // The file lies in the common documents folder plus the brand's folder. Mono has no
            // common documents folder, so the brand's folder alone puts it in a temporary place.
            Assert.Equal("", Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments));
            string before = frmMainApp.softwareBrand.CommonDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "NorvaLixHardware_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            frmMainApp.softwareBrand.CommonDirectory = dir;
            try
            {
                HardwareSettings settings = new HardwareConfig().GetHardwareSettings();
                settings.printerName = "Kartendrucker 1";
                settings.ipCamAddr = "http://127.0.0.1:8080/cam";
                settings.SignPadConfig.penWidth = 4;
                new HardwareConfig().SaveHardwareSettings(settings);

                using (ucHardwareSettings page = new ucHardwareSettings())
                {
                    page.LoadConfiguration(null);
                    Assert.Equal("Kartendrucker 1", Screens.Get<ComboBox>(page, "cbPrinterName").SelectedItem);
                    Screens.Get<ComboBox>(page, "cbPrinterType").SelectedItem = PrinterType.Garderio_DTC;
                    page.SaveSettings();
                }

                HardwareSettings saved = new HardwareConfig().GetHardwareSettings();
                Assert.Equal((int)PrinterType.Garderio_DTC, saved.printerType);
                Assert.Equal("Kartendrucker 1", saved.printerName);
                Assert.Equal("http://127.0.0.1:8080/cam", saved.ipCamAddr);
                Assert.Equal(4, saved.SignPadConfig.penWidth);
                Assert.True(File.Exists(Path.Combine(dir, "hardware.json")));
            }
            finally
            {
                frmMainApp.softwareBrand.CommonDirectory = before;
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Opens "Pflichtfelder" as the database settings' button does (its load, then the dialog
        /// shown by the settings window), notes the key field it shows, chooses the given one and
        /// presses OK.
        /// </summary>
        private string ReqFieldsKey(string table, string choose)
        {
            string shown = null;
            using (frmDatabaseSettings settings = new frmDatabaseSettings())
            using (frmReqFields form = new frmReqFields(config, config, table))
            {
                RunWorkerCompletedEventArgs loaded = Screens.RunWorker(() => form.Sub(settings), true);
                Assert.Empty(ProductionTests.Watching(() => Screens.Call(form, "Worker_RunWorkerCompleted", form, loaded), f =>
                {
                    if (f != form)
                        return false;
                    ComboBox key = Screens.Get<ComboBox>(f, "cbPK");
                    shown = (string)key.SelectedItem;
                    key.SelectedItem = choose;
                    Assert.Null(Screens.RunWorker(() => Screens.Call(f, "btnOK_Click", f, EventArgs.Empty), true).Error);
                    f.Close();
                    return true;
                }));
            }
            return shown;
        }

        [Fact]
        public void RequiredFields_KeyFieldIsKept_AndShownAgain()
        {
            string table = "Pflicht" + Guid.NewGuid().ToString("N").Substring(0, 6);
            db.CreateNewTable(table, "ID", "dbo.");
            db.CreateNewColumn("Ausweisnummer", "NVARCHAR(50)", table);
            // A table of that name is there already: the settings page is told so.
            Assert.ThrowsAny<Exception>(() => db.CreateNewTable(table, "ID", "dbo."));

            Assert.Equal("ID", ReqFieldsKey(table, "Ausweisnummer"));
            Assert.Equal("Ausweisnummer", ReqFieldsKey(table, "Ausweisnummer"));
            SystemConfiguration mapping = new SystemConfiguration();
            db.GetMappingForSysCon(table, ref mapping);
            Assert.Equal("Ausweisnummer", mapping.customerPrimaryKey);
        }

        [Fact]
        public void CloudServiceSettings_AreSavedToTheSystemDatabase()
        {
            // The service table is made by the database service (or at start-up on Access) the way
            // the connector makes it.
            DatabaseConnector connector = new DatabaseConnector(0, config.server, config.port, config.dbName, config.schema, config.user, OnlineServicesLib.EncryptWrapper.Decrypt(config.password));
            connector.CreateServiceConfiguration();
            connector.InitServiceConfiguration();
            connector.UpdateServiceConfiguration();

            using (frmOnlineServicesConfig form = new frmOnlineServicesConfig())
            {
                Screens.Call(form, "frmOnlineServicesConfig_Load", form, EventArgs.Empty);
                OnlineServicesConfig page = Screens.Get<OnlineServicesConfig>(form, "onlineServicesConfig1");
                ucWalletSettings wallet = Screens.Get<ucWalletSettings>(page, "ucWalletSettings1");
                ucOnlinePicture picture = Screens.Get<ucOnlinePicture>(page, "ucOnlinePicture1");
                Screens.Get<TextBox>(wallet, "tbWalletName").Text = "Mitarbeiterausweis";
                Screens.Get<CheckBox>(wallet, "chbUseOnlinePictureService").Checked = true;
                Screens.Get<TextBox>(picture, "tbSubject").Text = "Ihr Foto";

                // As on closing with changes: the pages take over their values, then Save.
                Assert.True(page.ConfigChanged());
                Screens.Call(form, "Save", false);
            }

            WalletConfiguration savedWallet = connector.GetWalletConfiguration();
            Assert.Equal("Mitarbeiterausweis", savedWallet.walletName);
            Assert.True(savedWallet.useFeature);
            Assert.Equal("Ihr Foto", connector.GetOnlinePictureConfiguration().mailSubject);
        }

        [Fact]
        public void ConvertConfigToLegacy_WritesTheConnection_AndKeepsTheFilesOtherKeys()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lib", "internal", "config", "config.ini");
            string before = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllLines(file, new[] { "systemServer=altserver", "useCategory=1" });

                ConfigWrapper.ConvertToOldFormat();

                Dictionary<string, string> legacy = ConfigWrapper.GetAllConfigParams();
                Assert.Equal("127.0.0.1", legacy["systemServer"]);
                Assert.Equal(config.port, legacy["systemPort"]);
                Assert.Equal(((int)DB_TYPE.MsSql).ToString(), legacy["systemDBType"]);
                Assert.Equal(config.password, legacy["systemPassword"]);
                Assert.Equal("1", legacy["useCategory"]);
                Assert.Equal("systemServer=127.0.0.1", File.ReadAllLines(file).Single(l => l.StartsWith("systemServer=")));
            }
            finally
            {
                if (before == null)
                    File.Delete(file);
                else
                    File.WriteAllText(file, before);
            }
        }

        /// <summary>
        /// The program's user settings (Properties.Settings.Default).
        /// </summary>
        internal static ApplicationSettingsBase UserSettings()
        {
            return (ApplicationSettingsBase)typeof(frmMainApp).Assembly.GetType("NorvaLix.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
        }

        [Fact]
        public void LanguageSwitch_IsStored_AndTextsComeInThatLanguage()
        {
            ApplicationSettingsBase settings = UserSettings();
            object before = settings["ApplicationLanguage"];
            try
            {
                LocaleWrapper.SaveAppLanguage(LANG.EN);
                settings.Reload();
                Assert.Equal("EN", settings["ApplicationLanguage"]);
                string english = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);

                LocaleWrapper.SaveAppLanguage(LANG.FR);
                string french = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);
                LocaleWrapper.SaveAppLanguage(LANG.DE);
                string german = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);

                Assert.Equal("Cancel", english);
                Assert.NotEqual(english, french);
                Assert.Equal("Abbrechen", german);
            }
            finally
            {
                settings["ApplicationLanguage"] = before;
                settings.Save();
            }
        }

        // A1
        [Fact]
        public void FirstStart_UpgradeStep_LeavesTheSettingsAtTheirDefaults()
        {
            ApplicationSettingsBase settings = UserSettings();
            Dictionary<string, object> before = settings.Properties.Cast<SettingsProperty>().ToDictionary(p => p.Name, p => settings[p.Name]);
            try
            {
                // Nothing stored yet, as on a first start, where the main window's closing saves
                // the settings before the splash's upgrade step runs.
                foreach (SettingsProperty property in settings.Properties)
                {
                    settings.PropertyValues.Remove(property.Name);
                    settings.PropertyValues.Add(new SettingsPropertyValue(property));
                }
                settings.Save();
                using (frmSplashScreen splash = new frmSplashScreen(true))
                {
                    Screens.Call(splash, "UpgradeUserConfig");
                }
                settings.Reload();
                Assert.False((bool)settings["UPGRADE_REQUIRED"]);
                Assert.Equal("DE", settings["ApplicationLanguage"]);
            }
            finally
            {
                foreach (KeyValuePair<string, object> setting in before)
                    settings[setting.Key] = setting.Value;
                settings.Save();
            }
        }

        [Fact]
        public void WithoutALicence_TheProgramStaysInDemoMode()
        {
            // The main window starts the error log before anything can log (a failed licence
            // lookup logs); here its folder is a temporary one.
            string roaming = frmMainApp.softwareBrand.RoamingDirectory;
            frmMainApp.softwareBrand.RoamingDirectory = Path.Combine(Path.GetTempPath(), "NorvaLixTestLog");
            new ErrorLog();
            frmMainApp.softwareBrand.RoamingDirectory = roaming;
            LicenseWrapper.InitLicense();

            bool typeMismatch = false;
            Assert.Null(LicenseWrapper.foundLicense);
            Assert.False(LicenseWrapper.isLicenced(ref typeMismatch));
            Assert.False(typeMismatch);
            Assert.False(LicenseWrapper.OnlineServicesActive());
            Assert.False(LicenseWrapper.WalletActive());
            // No licence server answers: the lookup brings no licence to store.
            Assert.Equal(0, LicenseWrapper.GetLicenseOnline("0000-0000").id);
        }

        [Fact]
        public void WithoutALicence_TheFifthCardtypeReachesTheDemoLimit()
        {
            LicenseWrapper.InitLicense();
            while (db.GetLayoutCount() < 4)
            {
                IDO360_CardType card = new IDO360_CardType { name = "Demo " + Guid.NewGuid().ToString("N").Substring(0, 6) };
                db.CreateNewCardType(ref card);
            }
            Assert.False(LicenseWrapper.isMaxLayoutReached());

            IDO360_CardType fifth = new IDO360_CardType { name = "Demo " + Guid.NewGuid().ToString("N").Substring(0, 6) };
            db.CreateNewCardType(ref fifth);
            Assert.True(LicenseWrapper.isMaxLayoutReached());
        }
    }
}
