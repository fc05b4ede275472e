using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using NorvaLix;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomerData;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.ImgProc;
using Xunit;

namespace NorvaLix.Tests
{
    /// <summary>
    /// A system database with a customer table in the same database, set up the way the database
    /// settings do on a first start: the table with its key (MSSQLConnection "new table"), two
    /// text columns (field management), the table's mapping row (MSSQLSystemConnection) read back
    /// as at login, and one card type of the administrator's group.
    /// </summary>
    public class CustomerTableFixture
    {
        public readonly DBConfiguration config = TestSystemDatabase.Config("NorvaLixRecords");
        public readonly string table = "Kunden";
        public readonly SystemConfiguration sysConfig;
        public readonly IDO360_CardType card = new IDO360_CardType { name = "Mitarbeiter" };

        public CustomerTableFixture()
        {
            // The program's configuration names the same database for customers and system data.
            IDO360_DBConfig programConfig = new IDO360_DBConfig();
            programConfig.systemDBConfig = config;
            programConfig.customerDBConfig = config;
            programConfig.customerTable = table;
            TestSystemDatabase.KeepingConfigFile(() =>
            {
                ConfigWrapper.WriteFileConfig(programConfig, ConfigWrapper.currentConfigName);
                TestSystemDatabase.Create(config);
            });

            DatabaseWrapper db = new DatabaseWrapper(config);
            sysConfig = db.GetSystemConfiguration();
            sysConfig.customerTable = table;
            sysConfig.customerPrimaryKey = "ID";
            sysConfig.extraTableConfig.schemaName = "dbo";
            frmMainApp.SetSysConfig(sysConfig);
            frmMainApp.currentUser = db.GetUser("admin");

            db.CreateNewTable(table, "ID", "dbo.");
            db.CreateNewColumn("Name", "NVARCHAR(250)", table);
            db.CreateNewColumn("Vorname", "NVARCHAR(250)", table);
            db.SaveCustomerMappingValues(sysConfig);
            // As at login: the table's mapping id becomes the active table.
            SystemConfiguration loggedIn = sysConfig;
            db.GetMappingForSysCon(table, ref loggedIn);

            IDO360_CardType newCard = card;
            db.CreateNewCardType(ref newCard);
        }

        /// <summary>
        /// Puts the program's shared state back to this database: other tests of the collection
        /// change it.
        /// </summary>
        public DatabaseWrapper Use()
        {
            frmMainApp.SetSysConfig(sysConfig);
            DatabaseWrapper db = new DatabaseWrapper(config);
            frmMainApp.currentUser = db.GetUser("admin");
            return db;
        }
    }

    [Collection("System database")]
    public class CustomerRecordsTests : IClassFixture<CustomerTableFixture>
    {
        private readonly CustomerTableFixture fixture;
        private readonly DatabaseWrapper db;

        public CustomerRecordsTests(CustomerTableFixture fixture)
        {
            this.fixture = fixture;
            db = fixture.Use();
        }

        /// <summary>
        /// Saves a new record as the editor's save button does in create mode and returns its key.
        /// </summary>
        private string Save(string name, string mail, long cardId, int cardtype, string cardtypeName, string picture = "")
        {
            return Save(db, name, mail, cardId, cardtype, cardtypeName, picture);
        }

        internal static string Save(DatabaseWrapper db, string name, string mail, long cardId, int cardtype, string cardtypeName, string picture = "")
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
            DatabaseWrapper.SetPicture(picture, ref cData);
            DatabaseWrapper.SetSignature("", ref cData);
            DatabaseWrapper.SetCardtype(cardtype, ref cData, cardtypeName);
            DatabaseWrapper.MapCustomerToSystemAtUpdate(ref cData);

            db.CreateNewCustomerEntry(ref cData);
            Assert.False(string.IsNullOrEmpty(cData.primaryKeyValue));
            db.InsertCustomerSystemData(cData, true, false, false);
            return cData.primaryKeyValue;
        }

        /// <summary>
        /// The ids the record list shows, found as the list's loader finds them.
        /// </summary>
        private List<string> ListIds(DbSearchRequest search, List<DbFilterElement> filterList)
        {
            return ListIds(new DatabaseWrapper(fixture.config), db, search, filterList);
        }

        /// <summary>
        /// As the list's loader finds them, with the customer table in customerDB and the system
        /// table in systemDB (two wrappers, as the loader has, even over the same database).
        /// </summary>
        internal static List<string> ListIds(DatabaseWrapper customerDB, DatabaseWrapper systemDB, DbSearchRequest search, List<DbFilterElement> filterList)
        {
            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
            bool stop = false;
            string term = search.searchTerm;
            search.searchTerm = "";
            systemDB.Connect();
            customerDB.Connect();
            List<string> customerIDs = customerDB.FilterCustomerData(sysConfig, search, filterList, ref stop, "", true);
            List<string> systemIDs = systemDB.FilterSystemData(sysConfig, search, filterList, ref stop, "", true);
            List<string> finalList = DatabaseWrapper.GetFinalSearchResult(systemIDs, customerIDs, filterList, stop,
                customerDB.GetAllCustomerIDs(sysConfig), systemDB.GetAllSystemIDs(sysConfig), false);
            search.searchTerm = term;
            List<string> ids = customerDB.SearchCustomerData(sysConfig, search, finalList).Union(systemDB.SearchSystemData(search, finalList)).ToList();
            systemDB.Disconnect();
            customerDB.Disconnect();
            return ids;
        }

        private static SystemDBData Field(CCustomerData data, ESystemField field)
        {
            return data.systemDataList.Single(d => d.column.systemField == field);
        }

        [Fact]
        public void NewRecord_IsSavedWithItsSystemData_AndReadBack()
        {
            string photo;
            using (Bitmap bitmap = new Bitmap(4, 6))
            {
                photo = ImgProcWrapper.GetImageString(bitmap, "");
            }
            string id = Save("Mustermann", "erika@example.org", 4711, fixture.card.cardTypeId, fixture.card.name, photo);

            // Read back as the editor shows a record.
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

            Assert.Equal("Mustermann", cData.customerDataList.Single(c => c.column.name == "Name").value);
            Assert.Equal("erika@example.org", Field(cData, ESystemField.sys_mail).value);
            Assert.Equal("4711", Convert.ToString(Field(cData, ESystemField.sys_cardId).value));
            Assert.Equal(fixture.card.cardTypeId, cData.cardtype);
            Assert.Equal(fixture.card.name, Field(cData, ESystemField.sys_cardTypeId).displayValue);
            Assert.Equal("admin", Field(cData, ESystemField.sys_createUserId).displayValue);
            Assert.NotNull(Field(cData, ESystemField.sys_createDate).value);
            using (Image saved = Image.FromStream(new MemoryStream((byte[])Field(cData, ESystemField.sys_pictureData).value)))
            {
                Assert.Equal(6, saved.Height);
            }
            Assert.Null(Field(cData, ESystemField.sys_printDateTime).value);
        }

        [Fact]
        public void RecordList_ShowsSavedRecords_AndTheCardTypeFilterAndTheSearchNarrowIt()
        {
            string withCard = Save("Listig", "a@example.org", 100, fixture.card.cardTypeId, fixture.card.name);
            string without = Save("Ohnekarte", "b@example.org", 0, 0, "");

            List<string> all = ListIds(new DbSearchRequest { searchTerm = "" }, new List<DbFilterElement>());
            Assert.Contains(withCard, all);
            Assert.Contains(without, all);

            DbFilterElement cardFilter = new DbFilterElement
            {
                systemColumn = db.GetSystemFields().Single(f => f.systemField == ESystemField.sys_cardTypeId),
                filterType = DbFilterElementType.CARDTYPE,
                condition = DbFilterCondition.VALUE,
                cardTypeIds = new List<int> { fixture.card.cardTypeId }
            };
            List<string> filtered = ListIds(new DbSearchRequest { searchTerm = "" }, new List<DbFilterElement> { cardFilter });
            Assert.Contains(withCard, filtered);
            Assert.DoesNotContain(without, filtered);

            // The search box runs over the shown columns, the e-mail system field among them.
            DbSearchRequest search = new DbSearchRequest { searchTerm = "a@example" };
            search.searchColumns.AddRange(db.GetCustomerColumns(frmMainApp.GetSysConfig().customerTable, false, ""));
            search.searchColumns.AddRange(db.GetSystemFields());
            List<string> found = ListIds(search, new List<DbFilterElement>());
            Assert.Contains(withCard, found);
            Assert.DoesNotContain(without, found);

            // The page's rows, as the grid fetches them for the shown columns.
            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
            List<SystemField> systemColumns = db.GetSystemFields().Where(f => f.systemField == ESystemField.sys_cardTypeId || f.systemField == ESystemField.sys_mail || f.systemField == ESystemField.sys_cardId).ToList();
            List<CustomerField> customerColumns = db.GetCustomerColumns(sysConfig.customerTable, false, "");
            db.Connect();
            List<List<object>> systemRows = db.GetSystemEntryList(new List<string> { withCard }, systemColumns, db.GetLayouts(true, false, true), db.GetUsers());
            List<List<object>> customerRows = db.GetCustomerEntryList(new List<string> { withCard }, customerColumns);
            db.Disconnect();

            Assert.Equal(withCard, Convert.ToString(systemRows.Single()[0]));
            Assert.Equal(fixture.card.name, systemRows.Single()[1 + systemColumns.FindIndex(f => f.systemField == ESystemField.sys_cardTypeId)]);
            Assert.Equal("a@example.org", systemRows.Single()[1 + systemColumns.FindIndex(f => f.systemField == ESystemField.sys_mail)]);
            Assert.Equal("100", Convert.ToString(systemRows.Single()[1 + systemColumns.FindIndex(f => f.systemField == ESystemField.sys_cardId)]));
            Assert.Contains("Listig", customerRows.Single());
        }

        // B1: records saved while the list showed a short page, e.g. in the editor, are all
        // loaded when the list comes back and reloads its ids.
        [Fact]
        public void RecordList_ReloadedWithMoreRecords_LoadsEveryRowItCounts()
        {
            IDO360_CardType card = new IDO360_CardType { name = "Zeilen" + Guid.NewGuid().ToString("N").Substring(0, 6) };
            db.CreateNewCardType(ref card);
            Save("Zeile", "z@example.org", 0, card.cardTypeId, card.name);
            DbFilterElement onlyThese = new DbFilterElement
            {
                systemColumn = db.GetSystemFields().Single(f => f.systemField == ESystemField.sys_cardTypeId),
                filterType = DbFilterElementType.CARDTYPE,
                condition = DbFilterCondition.VALUE,
                cardTypeIds = new List<int> { card.cardTypeId }
            };
            using (ucCustomerData grid = new ucCustomerData())
            {
                // As the list view configures the grid; a load finds the ids, then fetches a page.
                grid.LoadConfiguration(null, new List<DbFilterElement> { onlyThese });
                Screens.Set(grid, "search", new DbSearchRequest { searchTerm = "" });
                Screens.Set(grid, "currentShownElements", new List<object>(db.GetSystemFields()));
                Func<bool, int> load = clearList =>
                {
                    Screens.Call(grid, "getCustomerData_DoWork", grid, new DoWorkEventArgs(new List<object> { "", clearList }));
                    RunWorkerCompletedEventArgs page = Screens.RunWorker(() => Screens.Call(grid, "getCustomerData_RunWorkerCompleted", grid, new RunWorkerCompletedEventArgs(clearList, null, false)));
                    return ((List<List<object>>)page.Result).Count;
                };
                Assert.Equal(1, load(true));

                Save("Zeile", "z@example.org", 0, card.cardTypeId, card.name);
                Save("Zeile", "z@example.org", 0, card.cardTypeId, card.name);
                Assert.Equal(3, load(false));
            }
        }

        [Fact]
        public void DeletedRecord_LeavesTheCustomerTableAndTheSystemTable()
        {
            string id = Save("Weg", "weg@example.org", 200, fixture.card.cardTypeId, fixture.card.name);

            // As the list's delete action does, after its protocol entry.
            db.Connect();
            db.DeleteCustomerEntry(id);
            db.DeleteSystemReference(id);
            db.Disconnect();

            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
            db.Connect();
            Assert.DoesNotContain(id, db.GetAllCustomerIDs(sysConfig));
            Assert.DoesNotContain(id, db.GetAllSystemIDs(sysConfig));
            db.Disconnect();
            Assert.DoesNotContain(id, ListIds(new DbSearchRequest { searchTerm = "" }, new List<DbFilterElement>()));
        }

        // Records loaded together each get their own values, whatever order they are asked in.
        [Fact]
        public void RecordsLoadedTogether_EachGetTheirOwnValues()
        {
            string first = Save("Erster", "e@example.org", 0, 0, "");
            string second = Save("Zweiter", "z@example.org", 0, 0, "");
            CustomerField name = db.GetCustomerColumns(fixture.table).Single(c => c.name == "Name");
            List<CCustomerData> records = new[] { second, first }.Select(id => new CCustomerData
            {
                primaryKeyValue = id,
                primaryKeyColumn = "ID",
                customerTable = fixture.table,
                customerDataList = new List<CustomerDBData> { new CustomerDBData { column = name } }
            }).ToList();

            DB_MS_SQL database = new DB_MS_SQL(fixture.config);
            database.Connect();
            database.GetCustomerEntries(ref records);
            database.Disconnect();

            Assert.Equal(new object[] { "Zweiter", "Erster" }, records.Select(r => r.customerDataList[0].value));
        }
    }
}
