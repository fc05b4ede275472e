using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Extensions;
using DRAROTIA.Core.Models;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Logging;
using Oracle.ManagedDataAccess.Client;
using Xunit;

namespace NorvaLix.Tests
{
    /// <summary>
    /// Customer data in Oracle, system data on SQL Server, configured as the Oracle settings page
    /// saves it: the customer connection (data source, user, encrypted password), the table as
    /// "OWNER.TABLE" from the table list with its key column, and the table's mapping row in the
    /// system database. The program makes no Oracle tables and inserts no Oracle rows, so the table
    /// and its rows are made with plain SQL, as an existing Oracle table would be there.
    /// </summary>
    public class OracleCustomerTableFixture : IDisposable
    {
        public readonly DBConfiguration systemConfig = TestSystemDatabase.Config("NorvaLixOracle");
        public readonly DBConfiguration customerConfig = new DBConfiguration();
        public readonly string table = "NORVALIX.KUNDEN";
        public readonly SystemConfiguration sysConfig;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "NorvaLixOracle_" + Guid.NewGuid().ToString("N").Substring(0, 8));

        public OracleCustomerTableFixture()
        {
            // The Oracle back end logs its errors; the log goes to a temporary folder.
            string roaming = frmMainApp.softwareBrand.RoamingDirectory;
            frmMainApp.softwareBrand.RoamingDirectory = Path.Combine(Path.GetTempPath(), "NorvaLixTestLog");
            new ErrorLog();
            frmMainApp.softwareBrand.RoamingDirectory = roaming;

            // The Oracle database: it exists before anyone connects, and its table belongs to the
            // user that logs in.
            Directory.CreateDirectory(folder);
            customerConfig.dbType = DB_TYPE.ORACLE;
            customerConfig.server = Path.Combine(folder, "kunden.db");
            customerConfig.user = "norvalix";
            customerConfig.password = "Geheim-1".Encrypt();
            File.WriteAllBytes(customerConfig.server, new byte[0]);
            Run("CREATE TABLE KUNDEN (ID NUMBER(9) PRIMARY KEY, NAME VARCHAR2(100), ORT VARCHAR2(100), GEBURTSTAG DATE, NUMMER NUMBER(9), GEAENDERT TIMESTAMP, BETRAG NUMBER(9,2))");

            IDO360_DBConfig programConfig = new IDO360_DBConfig { systemDBConfig = systemConfig, customerDBConfig = customerConfig, customerTable = table };
            TestSystemDatabase.KeepingConfigFile(() =>
            {
                ConfigWrapper.WriteFileConfig(programConfig, ConfigWrapper.currentConfigName);
                TestSystemDatabase.Create(systemConfig);
            });

            DatabaseWrapper systemDB = new DatabaseWrapper(systemConfig);
            sysConfig = systemDB.GetSystemConfiguration();
            frmMainApp.SetSysConfig(sysConfig);
            // The page offers the tables and then the chosen table's columns for the key.
            DatabaseWrapper customerDB = new DatabaseWrapper(customerConfig);
            Assert.Contains(table, customerDB.GetAvailableTables());
            sysConfig.customerTable = table;
            sysConfig.customerPrimaryKey = customerDB.GetCustomerColumns(table).First().name;
            sysConfig.extraTableConfig.schemaName = "dbo";
            systemDB.SaveCustomerMappingValues(sysConfig);
            // As at login: the table's mapping id becomes the active table.
            SystemConfiguration loggedIn = sysConfig;
            systemDB.GetMappingForSysCon(table, ref loggedIn);
        }

        /// <summary>Runs plain SQL on the Oracle database as its owner.</summary>
        public void Run(string sql, params object[] values)
        {
            using (OracleConnection connection = new OracleConnection($"User Id={customerConfig.user};Password=Geheim-1;Data Source={customerConfig.server}"))
            {
                connection.Open();
                using (OracleCommand command = new OracleCommand(sql, connection))
                {
                    foreach (object value in values)
                    {
                        command.Parameters.Add("p", value is DateTime ? OracleDbType.Date : value is int ? OracleDbType.Int64 : OracleDbType.Varchar2).Value = value;
                    }
                    command.ExecuteNonQuery();
                }
            }
        }

        public void Insert(int id, string name, string ort, DateTime? geburtstag = null)
        {
            Run("INSERT INTO NORVALIX.KUNDEN (ID, NAME, ORT, GEBURTSTAG) VALUES (:id, :name, :ort, :geburtstag)", id, name, ort, (object)geburtstag ?? DBNull.Value);
        }

        /// <summary>
        /// Puts the program's shared state back to these databases: other tests of the collection
        /// change it.
        /// </summary>
        public void Use()
        {
            frmMainApp.SetSysConfig(sysConfig);
            frmMainApp.currentUser = new DatabaseWrapper(systemConfig).GetUser("admin");
            IDO360_DBConfig programConfig = new IDO360_DBConfig { systemDBConfig = systemConfig, customerDBConfig = customerConfig, customerTable = table };
            TestSystemDatabase.KeepingConfigFile(() => ConfigWrapper.WriteFileConfig(programConfig, ConfigWrapper.currentConfigName));
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }
    }

    [Collection("System database")]
    public class OracleCustomerDataTests : IClassFixture<OracleCustomerTableFixture>
    {
        private readonly OracleCustomerTableFixture fixture;
        private readonly DatabaseWrapper customerDB;
        private readonly DatabaseWrapper systemDB;

        public OracleCustomerDataTests(OracleCustomerTableFixture fixture)
        {
            this.fixture = fixture;
            fixture.Use();
            customerDB = new DatabaseWrapper(fixture.customerConfig);
            systemDB = new DatabaseWrapper(fixture.systemConfig);
        }

        private List<string> ListIds(DbSearchRequest search, params DbFilterElement[] filters)
        {
            return CustomerRecordsTests.ListIds(customerDB, systemDB, search, filters.ToList());
        }

        private DbFilterElement Filter(string column, DbFilterElementType type, DbFilterCondition condition)
        {
            return new DbFilterElement { customerColumn = customerDB.GetCustomerColumns(fixture.table).Single(c => c.name == column), filterType = type, condition = condition };
        }

        /// <summary>A record as the editor loads it: customer values from Oracle, system values from SQL Server.</summary>
        private CCustomerData Load(string id)
        {
            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
            CCustomerData cData = systemDB.InitCustomerDataObject(sysConfig, systemDB.GetSystemFields());
            DatabaseWrapper.MatchSystemColumnConfigs(systemDB.GetColumnConfigurations(), ref cData.systemDataList);
            cData.primaryKeyValue = id;
            customerDB.AddCustomerColumns(customerDB.GetCustomerColumns(sysConfig.customerTable), ref cData);
            customerDB.GetCustomerEntryData(ref cData);
            systemDB.GetSystemEntryData(ref cData);
            return cData;
        }

        private static object Value(CCustomerData data, string column)
        {
            return data.customerDataList.Single(c => c.column.name == column).value;
        }

        [Fact]
        public void RecordList_ShowsTheOracleRecords_AndAFilterAndTheSearchNarrowIt()
        {
            fixture.Insert(1, "Müller", "Berlin");
            fixture.Insert(2, "Schmidt", "Hamburg");

            List<string> all = ListIds(new DbSearchRequest { searchTerm = "" });
            Assert.Contains("1", all);
            Assert.Contains("2", all);

            // A field filter compares without regard to case.
            DbFilterElement ort = Filter("ORT", DbFilterElementType.OTHER, DbFilterCondition.VALUE);
            ort.notNullValue = "BERLIN";
            List<string> filtered = ListIds(new DbSearchRequest { searchTerm = "" }, ort);
            Assert.Contains("1", filtered);
            Assert.DoesNotContain("2", filtered);

            // A not-in filter (the list's one for card types outside the user's role) keeps out
            // each value it lists.
            DbFilterElement notIn = Filter("ORT", DbFilterElementType.OTHER, DbFilterCondition.NOT_IN);
            notIn.notNullValue = "'Berlin','Hamburg'";
            List<string> kept = ListIds(new DbSearchRequest { searchTerm = "" }, notIn);
            Assert.DoesNotContain("1", kept);
            Assert.DoesNotContain("2", kept);

            // The search box finds a part of a shown column, whatever its case.
            DbSearchRequest search = new DbSearchRequest { searchTerm = "mül" };
            search.searchColumns.AddRange(customerDB.GetCustomerColumns(fixture.table));
            List<string> found = ListIds(search);
            Assert.Contains("1", found);
            Assert.DoesNotContain("2", found);

            // The page's rows, as the grid fetches them for the shown columns, in the list's order.
            List<CustomerField> columns = customerDB.GetCustomerColumns(fixture.table).Where(c => c.name == "NAME" || c.name == "ORT").ToList();
            customerDB.Connect();
            List<List<object>> rows = customerDB.GetCustomerEntryList(new List<string> { "2", "1" }, columns);
            customerDB.Disconnect();
            Assert.Equal(new[] { "2", "1" }, rows.Select(r => (string)r[0]));
            Assert.Equal(new object[] { "1", "Müller", "Berlin" }, rows[1]);
        }

        [Fact]
        public void EditedRecord_KeepsItsCustomerValuesInOracle_AndItsSystemValuesInTheSystemDatabase()
        {
            fixture.Insert(10, "Alt", "Altstadt");
            fixture.Run("UPDATE NORVALIX.KUNDEN SET BETRAG = 12.5 WHERE ID = 10");

            // As the editor's save button does in edit mode; the place was cleared. The amount
            // with decimals is shown and kept as it is.
            CCustomerData cData = Load("10");
            cData.customerDataList.Single(c => c.column.name == "NAME").value = "Neumann";
            cData.customerDataList.Single(c => c.column.name == "ORT").value = null;
            cData.customerDataList.Single(c => c.column.name == "GEBURTSTAG").value = new DateTime(1980, 5, 17);
            cData.customerDataList.Single(c => c.column.name == "NUMMER").value = 4711;
            cData.customerDataList.Single(c => c.column.name == "GEAENDERT").value = new DateTime(2024, 3, 1, 8, 30, 0);
            DatabaseWrapper.SetMail("neumann@example.org", ref cData);
            DatabaseWrapper.SetCardId(815, ref cData);
            DatabaseWrapper.SetUpdated(frmMainApp.GetCurrentUser(), DateTime.Now, ref cData);
            DatabaseWrapper.MapCustomerToSystemAtUpdate(ref cData);
            customerDB.UpdateCustomerEntry(cData);
            systemDB.InsertCustomerSystemData(cData, false, false, false);

            CCustomerData saved = Load("10");
            Assert.Equal("Neumann", Value(saved, "NAME"));
            Assert.Null(Value(saved, "ORT"));
            Assert.Equal(new DateTime(1980, 5, 17), Convert.ToDateTime(Value(saved, "GEBURTSTAG")));
            Assert.Equal(4711, Convert.ToInt32(Value(saved, "NUMMER")));
            Assert.Equal(new DateTime(2024, 3, 1, 8, 30, 0), Convert.ToDateTime(Value(saved, "GEAENDERT")));
            Assert.Equal(12.5m, Convert.ToDecimal(Value(saved, "BETRAG")));
            Assert.Equal("neumann@example.org", saved.systemDataList.Single(d => d.column.systemField == ESystemField.sys_mail).value);
            Assert.Equal("815", Convert.ToString(saved.systemDataList.Single(d => d.column.systemField == ESystemField.sys_cardId).value));
        }

        [Fact]
        public void UserPreFilter_AndAFieldFilter_EachMatchTheirOwnColumn()
        {
            fixture.Insert(20, "Weber", "Köln");
            fixture.Insert(21, "Weber", "Bonn");
            // The user sees only records of one place; the field filter comes on top of it.
            frmMainApp.currentUser.preFilter = new UserPreFilter { isSet = true, CustomerColumnName = "ORT", CustomerColumnValue = "Köln" };
            DbFilterElement name = Filter("NAME", DbFilterElementType.OTHER, DbFilterCondition.VALUE);
            name.notNullValue = "weber";

            List<string> found;
            try
            {
                found = ListIds(new DbSearchRequest { searchTerm = "" }, name);
            }
            finally
            {
                frmMainApp.currentUser.preFilter = new UserPreFilter();
            }
            Assert.Contains("20", found);
            Assert.DoesNotContain("21", found);
        }

        [Fact]
        public void DateFilter_MatchesTheWholeDay()
        {
            fixture.Insert(30, "Datum", "Essen", new DateTime(1975, 3, 9, 14, 30, 0));
            fixture.Insert(31, "Datum", "Essen", new DateTime(1975, 3, 10));
            DbFilterElement day = Filter("GEBURTSTAG", DbFilterElementType.DATETIME_SPECIFIC, DbFilterCondition.VALUE);
            day.specificDate = new DateTime(1975, 3, 9);

            List<string> found = ListIds(new DbSearchRequest { searchTerm = "" }, day);
            Assert.Contains("30", found);
            Assert.DoesNotContain("31", found);
        }

        [Fact]
        public void SavingARecordThatIsGone_Fails()
        {
            // Another user deleted it while the editor had it open.
            CCustomerData cData = Load("99");
            cData.customerDataList.Single(c => c.column.name == "NAME").value = "Niemand";

            Assert.ThrowsAny<Exception>(() => customerDB.UpdateCustomerEntry(cData));
        }
    }
}
