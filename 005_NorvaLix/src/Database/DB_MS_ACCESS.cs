using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using NorvaLix.src.Configuration;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using SystemConfiguration = DRAROTIA.Core.Models.SystemConfiguration;

namespace NorvaLix.src.Database
{
    /// <summary>
    /// Back end for Microsoft Access database files (.accdb/.mdb) in the folder named by the
    /// configuration's server; dbName is the file, .accdb when it names no extension. The files
    /// are opened with the ACE OleDb provider and new files are made with the ADOX catalog.
    /// DatabaseWrapper creates it for DB_TYPE.MDB, the Access value, so DBBase and DatabaseWrapper
    /// build their statements in the Access dialect. The statements written here take their
    /// values as positional OleDb parameters (?), in the order they stand in the text.
    /// </summary>
    public class DB_MS_ACCESS : DBBase
    {
        private OleDbConnection oleDbConnection;
        private string connectError;

        public DB_MS_ACCESS(DBConfiguration dbConfig) : base(dbConfig)
        {
        }

        private string GetDatabaseFile(string dbName)
        {
            string file = Path.Combine(databaseConfiguration.server, dbName);
            return string.IsNullOrEmpty(Path.GetExtension(file)) ? file + ".accdb" : file;
        }

        /// <summary>
        /// The connection string is built before any connection object exists, so a missing OleDb
        /// provider fails here already.
        /// </summary>
        private string GetConnectionString(string dbName)
        {
            OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
            builder.Provider = "Microsoft.ACE.OLEDB.12.0";
            builder.DataSource = GetDatabaseFile(dbName);
            return builder.ConnectionString;
        }

        /// <summary>
        /// Access has no server to log on to: the folder of the database files stands for it.
        /// </summary>
        public override void ConnectToMasterDB()
        {
            if (!Directory.Exists(databaseConfiguration.server))
            {
                throw new DirectoryNotFoundException("Could not find the folder '" + databaseConfiguration.server + "'.");
            }
        }

        public override void Connect()
        {
            connectError = null;
            try
            {
                oleDbConnection = new OleDbConnection(GetConnectionString(databaseConfiguration.dbName));
                oleDbConnection.Open();
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Access Connect", ex.Message, LogType.ERROR);
                connectError = ex.Message;
                oleDbConnection = null;
            }
        }

        /// <summary>
        /// The open connection. Without one, the error of the failed open is thrown, so that the
        /// callers show the provider's error rather than a null reference.
        /// </summary>
        private OleDbConnection Connection
        {
            get
            {
                if (oleDbConnection == null)
                {
                    throw new InvalidOperationException(connectError ?? "The Access database is not connected.");
                }
                return oleDbConnection;
            }
        }

        public override void Disconnect()
        {
            if (oleDbConnection != null)
            {
                if (oleDbConnection.State == ConnectionState.Open)
                {
                    oleDbConnection.Close();
                }
                oleDbConnection = null;
            }
        }

        public override bool isConnected()
        {
            return oleDbConnection != null && oleDbConnection.State == ConnectionState.Open;
        }

        /// <summary>
        /// Creates the database file through the ADOX catalog, late bound, as Windows offers it
        /// without a reference. The connection the catalog opens is closed again at once.
        /// </summary>
        private void CreateDatabaseFile(string dbName)
        {
            string connectionString = GetConnectionString(dbName);
            Type catalogType = Type.GetTypeFromProgID("ADOX.Catalog", true);
            object catalog = Activator.CreateInstance(catalogType);
            try
            {
                object connection = catalogType.InvokeMember("Create", BindingFlags.InvokeMethod, null, catalog, new object[] { connectionString });
                connection?.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, connection, null);
            }
            finally
            {
                Marshal.ReleaseComObject(catalog);
            }
        }

        public override void CreateSystemDatabase()
        {
            CreateDatabaseFile(sysDbName);
        }

        public override void CreateDatabase(string name)
        {
            CreateDatabaseFile(name);
        }

        public override bool DatabaseExists(string dbName)
        {
            try
            {
                return File.Exists(GetDatabaseFile(dbName));
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The database files in the configured folder.
        /// </summary>
        public override List<string> GetSystemDatabases()
        {
            List<string> dbList = new List<string>();

            try
            {
                foreach (string file in Directory.GetFiles(databaseConfiguration.server))
                {
                    string extension = Path.GetExtension(file).ToLowerInvariant();
                    if (extension == ".accdb" || extension == ".mdb")
                    {
                        dbList.Add(Path.GetFileName(file));
                    }
                }
            }
            catch (Exception)
            {
            }

            return dbList;
        }

        /// <summary>
        /// The user tables of the open database file; Access's own tables are left out.
        /// </summary>
        public override List<string> GetDatabaseTables(string databaseName)
        {
            List<string> tableList = new List<string>();

            try
            {
                DataTable tables = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                foreach (DataRow row in tables.Rows)
                {
                    tableList.Add(row["TABLE_NAME"].ToString());
                }
            }
            catch (Exception)
            {
            }

            return tableList;
        }

        public override bool TableExists(string tableName)
        {
            try
            {
                DataTable tables = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, tableName, "TABLE" });
                return tables.Rows.Count > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Access runs one statement per command, so a batch is split at the semicolons that stand
        /// outside quoted text.
        /// </summary>
        private static List<string> SplitStatements(string batch)
        {
            List<string> statements = new List<string>();
            StringBuilder current = new StringBuilder();
            bool quoted = false;
            foreach (char c in batch ?? "")
            {
                if (c == '\'')
                {
                    quoted = !quoted;
                }
                if (c == ';' && !quoted)
                {
                    if (current.ToString().Trim().Length > 0)
                    {
                        statements.Add(current.ToString());
                    }
                    current.Clear();
                    continue;
                }
                current.Append(c);
            }
            if (current.ToString().Trim().Length > 0)
            {
                statements.Add(current.ToString());
            }
            return statements;
        }

        private OleDbCommand CreateCommand(string query, params object[] values)
        {
            OleDbCommand command = Connection.CreateCommand();
            command.CommandText = query;
            foreach (object item in values)
            {
                // OleDb knows no BigInteger (card numbers); it goes as a decimal number.
                object value = (item is BigInteger number) ? (decimal)number : item;
                OleDbParameter parameter = command.Parameters.AddWithValue("?", value ?? DBNull.Value);
                // Access takes dates without fractions of a second, long text as memo and binary
                // data as OLE object.
                if (value is DateTime)
                {
                    parameter.OleDbType = OleDbType.Date;
                }
                else if (value is string text && text.Length > 255)
                {
                    parameter.OleDbType = OleDbType.LongVarWChar;
                }
                else if (value is byte[])
                {
                    parameter.OleDbType = OleDbType.LongVarBinary;
                }
            }
            return command;
        }

        private static List<List<object>> ReadRows(OleDbCommand command, bool firstRowOnly = false)
        {
            List<List<object>> rows = new List<List<object>>();
            using (OleDbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    List<object> items = new List<object>();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        items.Add(reader.IsDBNull(i) ? null : reader.GetValue(i));
                    }
                    rows.Add(items);
                    if (firstRowOnly)
                    {
                        break;
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// Runs one statement with its values in its own transaction. A failure is rolled back
        /// and, when errorText is given, logged after it.
        /// </summary>
        private void ExecuteWithParams(string errorText, string query, params object[] values)
        {
            OleDbTransaction transaction = Connection.BeginTransaction();
            try
            {
                OleDbCommand command = CreateCommand(query, values);
                command.Transaction = transaction;
                command.ExecuteNonQuery();
                transaction.Commit();
            }
            catch (Exception ex)
            {
                try
                {
                    transaction.Rollback();
                }
                catch (Exception)
                {
                    // Ignored
                }
                if (errorText != null)
                {
                    ErrorLog.CreateEntry("DB", errorText + ex.Message, LogType.ERROR);
                }
            }
        }

        /// <summary>
        /// Inserts one row in its own transaction and returns the AutoNumber value Access gave it.
        /// A failure is rolled back and thrown on.
        /// </summary>
        private object InsertWithParams(string query, params object[] values)
        {
            OleDbTransaction transaction = Connection.BeginTransaction();
            try
            {
                OleDbCommand command = CreateCommand(query, values);
                command.Transaction = transaction;
                command.ExecuteNonQuery();

                command.Parameters.Clear();
                command.CommandText = "SELECT @@IDENTITY;";
                object id = command.ExecuteScalar();

                transaction.Commit();
                return id;
            }
            catch (Exception)
            {
                try
                {
                    transaction.Rollback();
                }
                catch (Exception)
                {
                    // Ignored
                }
                throw;
            }
        }

        public override List<List<object>> Select(string selectStatement)
        {
            try
            {
                return ReadRows(CreateCommand(selectStatement));
            }
            catch (Exception)
            {
                return new List<List<object>>();
            }
        }

        public override List<object> SingleSelect(string selectStatement)
        {
            try
            {
                List<List<object>> rows = ReadRows(CreateCommand(selectStatement), true);
                return rows.Count > 0 ? rows[0] : new List<object>();
            }
            catch (Exception)
            {
                return new List<object>();
            }
        }

        public override void ExecuteSQLQuery(string query)
        {
            ExecQueryWithRes(query);
        }

        public override bool ExecQueryWithRes(string query)
        {
            OleDbTransaction transaction = Connection.BeginTransaction();
            try
            {
                OleDbCommand command = Connection.CreateCommand();
                command.Transaction = transaction;
                foreach (string statement in SplitStatements(query))
                {
                    command.CommandText = statement;
                    command.ExecuteNonQuery();
                }
                transaction.Commit();
            }
            catch (Exception)
            {
                try
                {
                    transaction.Rollback();
                }
                catch (Exception)
                {
                    // Ignored
                }
                return false;
            }
            return true;
        }

        public override int InsertIntoTable(string insertStatement)
        {
            try
            {
                return Convert.ToInt32(InsertWithParams(insertStatement));
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Creates every system table that is missing, with its first rows. Tables already there
        /// stay as they are.
        /// </summary>
        public override void CreateSystemDBTables()
        {
            OleDbCommand command = Connection.CreateCommand();

            foreach (DB_Tables table in Enum.GetValues(typeof(DB_Tables)))
            {
                if (table == DB_Tables.USER_SETTINGS)
                    continue;
                try
                {
                    if (!TableExists(table.ToString()))
                    {
                        string createStatement = GetCreateTableStatement(table);
                        if (string.IsNullOrEmpty(createStatement))
                        {
                            continue;
                        }
                        command.CommandText = createStatement;
                        command.ExecuteNonQuery();

                        foreach (string initInsertStatement in SplitStatements(GetInitInsertStatement(table)))
                        {
                            command.CommandText = initInsertStatement;
                            command.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new IDO_ERROR(ex.Message, IDO_ERR_ENUM.DB_CREATE_TABLE);
                }
            }
        }

        public override void CreateNewCustomerTable(string tableName, string primaryKey, string schema)
        {
            string query = GetCreateTableStatementCustomerTable(tableName, primaryKey, schema);
            CreateCommand(query).ExecuteNonQuery();
        }

        public override List<CustomerField> GetCustomerColums(string customerTable, string schema)
        {
            List<CustomerField> columns = new List<CustomerField>();

            try
            {
                DataTable schemaColumns = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, customerTable, null });

                foreach (DataRow item in schemaColumns.Select("", "ORDINAL_POSITION"))
                {
                    CustomerField field = new CustomerField();
                    field.name = item["COLUMN_NAME"].ToString();

                    // Column types the system does not work with keep their name in unknownType
                    // and are treated as text, as on SQL Server.
                    OleDbType selectedType = (OleDbType)Convert.ToInt32(item["DATA_TYPE"]);
                    switch (selectedType)
                    {
                        case OleDbType.WChar:
                            field.type = DB_DataType.WString;
                            break;
                        case OleDbType.Integer:
                            field.type = DB_DataType.Integer;
                            break;
                        case OleDbType.Binary:
                            field.type = DB_DataType.Bytearray;
                            break;
                        case OleDbType.Date:
                            field.type = DB_DataType.DateTime;
                            break;
                        case OleDbType.BigInt:
                            field.type = DB_DataType.Bigint;
                            break;
                        case OleDbType.Boolean:
                            field.type = DB_DataType.Bool;
                            break;
                        case OleDbType.Guid:
                            field.type = DB_DataType.GUID;
                            break;
                        default:
                            field.unknownType = selectedType.ToString();
                            field.type = DB_DataType.String;
                            break;
                    }

                    // Long text (MEMO) and OLE objects have no maximum, written -1 as SQL Server
                    // writes it for MAX.
                    if ((Convert.ToInt64(item["COLUMN_FLAGS"]) & 0x80) != 0)
                    {
                        field.maxLen = "-1";
                    }
                    else if (item["CHARACTER_MAXIMUM_LENGTH"] != DBNull.Value)
                    {
                        field.maxLen = string.Format("{0}", Convert.ToInt64(item["CHARACTER_MAXIMUM_LENGTH"]));
                    }

                    columns.Add(field);
                }
            }
            catch (Exception)
            {
            }

            return columns;
        }

        public override void AddUserConstraint()
        {
            CreateCommand($"ALTER TABLE {DB_Tables.USER_SETTINGS} " +
                $"ADD CONSTRAINT [UQ_UserSettings_UserId_ConfigProfile] " +
                $"UNIQUE ([{UserSettingsColumns.USER_ID}], [{UserSettingsColumns.CONFIG_TYPE}]);").ExecuteNonQuery();
        }

        /// <summary>
        /// Makes the customer reference text: the unique index over customer reference and mapping
        /// is dropped, the column changed and the index made again under a name of its own.
        /// </summary>
        public override void ChangeCustomerReference()
        {
            string tableName = DB_Tables.CUSTOMER_DATA.ToString();
            string column1Name = CustomerTableReference.CUSTOMER_TABLE_ID.ToString();
            string column2Name = CustomerTableReference.CUSTOMER_MAPPING_ID.ToString();

            // Access names the index of an unnamed UNIQUE itself; it is the unique index that
            // holds both columns.
            DataTable indexes = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Indexes, new object[] { null, null, null, null, tableName });
            string constraintName = indexes.Rows.Cast<DataRow>()
                .Where(row => Convert.ToBoolean(row["UNIQUE"]) && !Convert.ToBoolean(row["PRIMARY_KEY"]))
                .Where(row => row["COLUMN_NAME"].ToString() == column1Name || row["COLUMN_NAME"].ToString() == column2Name)
                .GroupBy(row => row["INDEX_NAME"].ToString())
                .Where(group => group.Count() == 2)
                .Select(group => group.Key)
                .FirstOrDefault();

            CreateCommand($"DROP INDEX [{constraintName}] ON {tableName};").ExecuteNonQuery();
            CreateCommand($"ALTER TABLE {tableName} ALTER COLUMN [{column1Name}] TEXT(250) NOT NULL;").ExecuteNonQuery();
            CreateCommand($"ALTER TABLE {tableName} ADD CONSTRAINT [CustomerIDMappingID] UNIQUE ([{column1Name}], [{column2Name}]);").ExecuteNonQuery();
        }

        public override List<IDO360_CardType> GetCardTypes(bool withoutXMLs)
        {
            List<IDO360_CardType> cardtypes = new List<IDO360_CardType>();

            try
            {
                string query = string.Format("SELECT {0},{1},{2},{3}", DB_ColumnNames.CARDTYPE_ID, DB_ColumnNames.NAME, DB_ColumnNames.CARD_CATEGORY_ID, ECardtypeSettings.CARD_JSON) +
                    string.Format(" FROM {0};", DB_Tables.CARDTYPE);

                foreach (var item in Select(query))
                {
                    IDO360_CardType type = (IDO360_CardType)Newtonsoft.Json.JsonConvert.DeserializeObject(item[3] as string, typeof(IDO360_CardType));
                    type.cardTypeId = Convert.ToInt32(item[0]);
                    type.name = item[1] as string;
                    type.catId = Convert.ToInt32(item[2]);

                    cardtypes.Add(type);
                }

                for (int i = 0; i < cardtypes.Count; i++)
                {
                    string subQuery = string.Format("SELECT TOP 1 {0},{1},{2} ", DB_ColumnNames.VERSION, DB_ColumnNames.LAYOUT_FRONT, DB_ColumnNames.LAYOUT_BACK) +
                        string.Format("FROM {0} WHERE {1}=? ", DB_Tables.CARDTYPE_VERSION, DB_ColumnNames.CARDTYPE_ID) +
                        string.Format("ORDER BY {0} DESC;", DB_ColumnNames.VERSION);

                    if (withoutXMLs)
                    {
                        subQuery = string.Format("SELECT TOP 1 {0} ", DB_ColumnNames.VERSION) +
                            string.Format("FROM {0} WHERE {1}=? ", DB_Tables.CARDTYPE_VERSION, DB_ColumnNames.CARDTYPE_ID) +
                            string.Format("ORDER BY {0} DESC;", DB_ColumnNames.VERSION);
                    }

                    IDO360_CardType cardtype = cardtypes[i];
                    try
                    {
                        List<object> queryData = ReadRows(CreateCommand(subQuery, cardtype.cardTypeId), true)[0];
                        cardtype.versionNumber = Convert.ToInt32(queryData[0]);

                        if (withoutXMLs)
                        {
                            cardtype.layoutFront = "";
                            cardtype.layoutBack = "";
                        }
                        else
                        {
                            cardtype.layoutFront = queryData[1] as string ?? "";
                            cardtype.layoutBack = queryData[2] as string ?? "";
                        }
                    }
                    catch (Exception)
                    {
                        cardtype.versionNumber = 0;
                        cardtype.layoutFront = "";
                        cardtype.layoutBack = "";
                    }
                    cardtypes[i] = cardtype;
                }
            }
            catch (Exception)
            {
            }

            return cardtypes;
        }

        public override bool CardTypeExists(string cardType)
        {
            string query = string.Format("SELECT {0} FROM {1} WHERE {0}=?;", DB_ColumnNames.NAME, DB_Tables.CARDTYPE);

            try
            {
                return ReadRows(CreateCommand(query, cardType)).Count > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override void InsertNewCardType(ref IDO360_CardType cardType)
        {
            string jsonConfig = Newtonsoft.Json.JsonConvert.SerializeObject(cardType);

            string query = string.Format("INSERT INTO {0} ", DB_Tables.CARDTYPE) +
                string.Format("({0},{1},{2}) ", DB_ColumnNames.NAME, DB_ColumnNames.CARD_CATEGORY_ID, ECardtypeSettings.CARD_JSON) +
                "VALUES (?,?,?);";

            int cardTypeId = 0;
            try
            {
                cardTypeId = Convert.ToInt32(InsertWithParams(query, cardType.name, cardType.catId, jsonConfig));
            }
            catch (Exception)
            {
            }

            cardType.cardTypeId = cardTypeId;
        }

        public override void UpdateCardType(IDO360_CardType cardType)
        {
            string jsonConfig = Newtonsoft.Json.JsonConvert.SerializeObject(cardType);

            string query = string.Format("UPDATE {0} SET ", DB_Tables.CARDTYPE) +
                string.Format("{0}=?,{1}=?,{2}=? ", DB_ColumnNames.NAME, DB_ColumnNames.CARD_CATEGORY_ID, ECardtypeSettings.CARD_JSON) +
                string.Format("WHERE {0}=?;", DB_ColumnNames.CARDTYPE_ID);

            ExecuteWithParams(null, query, cardType.name, cardType.catId, jsonConfig, cardType.cardTypeId);
        }

        public override void UpdateCardTypeVersion(IDO360_CardType cardType, bool updateStringOnly = false)
        {
            string layoutFront = cardType.layoutFront ?? "";
            string layoutBack = cardType.layoutBack ?? "";

            if (updateStringOnly)
            {
                string query = string.Format("UPDATE {0} SET {1}=?,{2}=? ", DB_Tables.CARDTYPE_VERSION, DB_ColumnNames.LAYOUT_FRONT, DB_ColumnNames.LAYOUT_BACK) +
                    string.Format("WHERE ({0}=? AND {1}=?);", DB_ColumnNames.CARDTYPE_ID, DB_ColumnNames.VERSION);
                ExecuteWithParams("Saving cardtype ver failed: ", query, layoutFront, layoutBack, cardType.cardTypeId, cardType.versionNumber);
            }
            else if (cardType.versionNumber == 0)
            {
                string query = string.Format("INSERT INTO {0} ", DB_Tables.CARDTYPE_VERSION) +
                    string.Format("({0},{1},{2},{3}) ", DB_ColumnNames.CARDTYPE_ID, DB_ColumnNames.VERSION, DB_ColumnNames.LAYOUT_FRONT, DB_ColumnNames.LAYOUT_BACK) +
                    "VALUES (?,?,?,?);";
                ExecuteWithParams("Saving cardtype ver failed: ", query, cardType.cardTypeId, cardType.versionNumber, layoutFront, layoutBack);
            }
            else
            {
                string query = string.Format("UPDATE {0} SET {1}=?,{2}=?,{3}=? ", DB_Tables.CARDTYPE_VERSION, DB_ColumnNames.VERSION, DB_ColumnNames.LAYOUT_FRONT, DB_ColumnNames.LAYOUT_BACK) +
                    string.Format("WHERE ({0}=? AND {1}=?);", DB_ColumnNames.CARDTYPE_ID, DB_ColumnNames.VERSION);
                ExecuteWithParams("Saving cardtype ver failed: ", query, cardType.versionNumber, layoutFront, layoutBack, cardType.cardTypeId, cardType.versionNumber - 1);
            }
        }

        public override IDO360_CardType GetCardtype(int id, bool withVer = false, int ver = 0, bool withXML = true)
        {
            IDO360_CardType type = new IDO360_CardType();

            string query = string.Format("SELECT {0},{1},{2},{3} ", DB_ColumnNames.CARDTYPE_ID, DB_ColumnNames.NAME, DB_ColumnNames.CARD_CATEGORY_ID, ECardtypeSettings.CARD_JSON) +
                string.Format("FROM {0} WHERE {1}=?;", DB_Tables.CARDTYPE, DB_ColumnNames.CARDTYPE_ID);

            try
            {
                List<object> queryData = ReadRows(CreateCommand(query, id), true)[0];

                type = (IDO360_CardType)Newtonsoft.Json.JsonConvert.DeserializeObject(queryData[3] as string, typeof(IDO360_CardType));
                type.cardTypeId = Convert.ToInt32(queryData[0]);
                type.name = queryData[1] as string;
                type.catId = Convert.ToInt32(queryData[2]);

                type.versionNumber = 0;
                type.layoutFront = "";
                type.layoutBack = "";

                if (withXML)
                {
                    // The newest version, or the asked one.
                    OleDbCommand command = CreateCommand(string.Format("SELECT TOP 1 {0},{1},{2} ", DB_ColumnNames.VERSION, DB_ColumnNames.LAYOUT_FRONT, DB_ColumnNames.LAYOUT_BACK) +
                        string.Format("FROM {0} WHERE {1}=? ", DB_Tables.CARDTYPE_VERSION, DB_ColumnNames.CARDTYPE_ID) +
                        string.Format("ORDER BY {0} DESC;", DB_ColumnNames.VERSION), type.cardTypeId);
                    if (withVer)
                    {
                        command = CreateCommand(string.Format("SELECT {0},{1},{2} ", DB_ColumnNames.VERSION, DB_ColumnNames.LAYOUT_FRONT, DB_ColumnNames.LAYOUT_BACK) +
                            string.Format("FROM {0} WHERE {1}=? AND {2}=?;", DB_Tables.CARDTYPE_VERSION, DB_ColumnNames.CARDTYPE_ID, DB_ColumnNames.VERSION), type.cardTypeId, ver);
                    }

                    try
                    {
                        queryData = ReadRows(command, true)[0];
                        type.versionNumber = Convert.ToInt32(queryData[0]);
                        type.layoutFront = queryData[1] as string ?? "";
                        type.layoutBack = queryData[2] as string ?? "";
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

            return type;
        }

        public override void InsertNewCustomerEntry(ref CCustomerData entry)
        {
            string columns = "";
            string values = "";
            List<object> parameters = new List<object>();

            foreach (var param in entry.customerDataList)
            {
                if (param.column.name.Equals(entry.primaryKeyColumn) || !string.IsNullOrEmpty(param.column.unknownType) ||
                    !DatabaseWrapper.CheckColumnEnabled(param.column.name, param.column.configuration.isBlocked, false, false))
                    continue;

                if (param.value == null)
                {
                    // An empty GUID column gets a new GUID, as NEWID() gives it on SQL Server.
                    if (param.column.type == DB_DataType.GUID)
                    {
                        columns += "[" + param.column.name + "],";
                        values += "?,";
                        parameters.Add(Guid.NewGuid());
                    }
                    continue;
                }
                else if (param.column.type == DB_DataType.GUID)
                {
                    // A GUID that is there already is not written again.
                    continue;
                }

                columns += "[" + param.column.name + "],";
                values += "?,";
                parameters.Add(param.value);
            }

            // Access has no DEFAULT VALUES: with no column to write the key column gets Null, for
            // which the AutoNumber gives the next number.
            string query = string.IsNullOrEmpty(columns)
                ? "INSERT INTO [" + entry.customerTable + "] ([" + entry.primaryKeyColumn + "]) VALUES (NULL);"
                : "INSERT INTO [" + entry.customerTable + "] (" + columns.TrimEnd(',') + ") VALUES (" + values.TrimEnd(',') + ");";

            try
            {
                object ID = InsertWithParams(query, parameters.ToArray());
                if (ID != null && ID != DBNull.Value)
                {
                    entry.primaryKeyValue = ID.ToString();
                }
            }
            catch (Exception exc)
            {
                ErrorLog.CreateEntry("DB Save New Entry", exc.Message, LogType.ERROR);
            }
        }

        public override void UpdateCustomerEntry(CCustomerData entry)
        {
            string updateValues = "";
            List<object> parameters = new List<object>();

            foreach (var param in entry.customerDataList)
            {
                if (param.column.name.Equals(entry.primaryKeyColumn) || param.column.type == DB_DataType.GUID ||
                    !string.IsNullOrEmpty(param.column.unknownType) || !DatabaseWrapper.CheckColumnEnabled(param.column.name, param.column.configuration.isBlocked, false, false))
                    continue;

                if (param.value == null)
                {
                    updateValues += "[" + param.column.name + "]=NULL,";
                }
                else
                {
                    updateValues += "[" + param.column.name + "]=?,";
                    parameters.Add(param.value);
                }
            }

            if (string.IsNullOrEmpty(updateValues))
            {
                return;
            }

            parameters.Add(entry.primaryKeyValue);
            string query = "UPDATE [" + entry.customerTable + "] SET " + updateValues.TrimEnd(',') + " WHERE [" + entry.primaryKeyColumn + "]=?;";

            ExecuteWithParams("Update entry failed: ", query, parameters.ToArray());
        }

        public override void GetCustomerEntry(ref CCustomerData customerData)
        {
            if (customerData.customerDataList.Count == 0)
            {
                return;
            }

            string columns = "";
            foreach (var column in customerData.customerDataList)
            {
                columns += "[" + column.column.name + "],";
            }

            string selectStatement = "SELECT " + columns.TrimEnd(',') + " FROM [" + customerData.customerTable + "] WHERE [" + customerData.primaryKeyColumn + "]=?" + DatabaseWrapper.GetObsaviaString() + ";";

            try
            {
                List<List<object>> rows = ReadRows(CreateCommand(selectStatement, customerData.primaryKeyValue), true);
                if (rows.Count > 0)
                {
                    for (int i = 0; i < customerData.customerDataList.Count; i++)
                    {
                        customerData.customerDataList[i].value = rows[0][i];
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("DB Get Entry", ex.Message, LogType.ERROR);
            }
        }

        public override void InsertProtocolEntry(ref SkyProtocolEntry entry, string insertVals = "")
        {
            int dbVersion = GetDBVersion();

            string desc;
            switch (entry.desc)
            {
                default:
                    desc = entry.desc.ToString();
                    break;
                case ProtocolDesc.None:
                    desc = "";
                    if (!string.IsNullOrEmpty(entry.additionalDesc))
                    {
                        desc = entry.additionalDesc;
                    }
                    break;
                case ProtocolDesc.User_Settings:
                case ProtocolDesc.Coding_FAIL:
                    desc = entry.additionalDesc;
                    break;
                case ProtocolDesc.Coding_OK:
                    desc = entry.desc.ToString();
                    if (!string.IsNullOrEmpty(entry.additionalDesc))
                    {
                        desc = entry.additionalDesc;
                    }
                    break;
            }

            // The description column holds 250 characters.
            desc = desc?.Length > 250 ? desc.Substring(0, 250) : desc;

            List<object> parameters = new List<object>
            {
                (int)entry.userAction, entry.userId, entry.result, desc ?? "", Convert.ToString(entry.customerId) ?? "", entry.swVersion ?? "", dbVersion
            };
            string values = "?,?,Now(),?,?,?,?,?,";
            if (entry.cardtype == 0)
            {
                values += "NULL,NULL,NULL,";
            }
            else
            {
                values += "?,?,?,";
                parameters.Add(entry.cardtype);
                parameters.Add(entry.cardtypeVer);
                parameters.Add(entry.cardtypeName ?? "");
            }
            if (entry.mappingID == 0)
            {
                values += "NULL,";
            }
            else
            {
                values += "?,";
                parameters.Add(entry.mappingID);
            }
            values += "?";
            parameters.Add(insertVals ?? "");

            string query = string.Format("INSERT INTO {0} ", DB_Tables.PROTOCOL) +
                string.Format("({0},{1},{2},{3},{4},{5},{6},", Col_Protocol.ACTION_ID, Col_Protocol.USER_ID, Col_Protocol.ACTION_TIME, Col_Protocol.SUCCESS, Col_Protocol.MESSAGE, Col_Protocol.REFERENCE, Col_Protocol.CLIENT_NAME) +
                string.Format("{0},{1},{2},{3},{4},{5}) ", Col_Protocol.ENTRY_ID, Col_ProtocolCardtype.CARDTYPE_ID, Col_ProtocolCardtype.CARDTYPE_VERSION, Col_ProtocolCardtype.CARDTYPE_NAME, Col_Protocol.MAPPING_ID, Col_Protocol.DYNAMIC_DATA) +
                "VALUES (" + values + ");";

            try
            {
                entry.entryId = (BigInteger)Convert.ToInt64(InsertWithParams(query, parameters.ToArray()));
            }
            catch (Exception)
            {
            }
        }

        public override void InsertNewLicense(IDOLicense license)
        {
            string query = string.Format("INSERT INTO {0} ", DB_Tables.LICENSE) +
                string.Format("({0},{1},{2},{3},{4}) ", LicenseTable.DONGLE_ID, LicenseTable.REG_KEY, LicenseTable.EXPDATE, LicenseTable.SERIAL_NR, LicenseTable.COMMISSION_NAME) +
                "VALUES (?,?,?,?,?);";

            ExecuteWithParams(null, query, license.physicalAddr, license.regKey, DateTime.Now, license.serialNumber, license.commissionName);
        }

        public override void UpdateLicense(IDOLicense license)
        {
            string query = string.Format("UPDATE {0} SET ", DB_Tables.LICENSE) +
                string.Format("{0}=?,{1}=?,{2}=?,{3}=?,{4}=? ", LicenseTable.DONGLE_ID, LicenseTable.REG_KEY, LicenseTable.LAST_SEEN, LicenseTable.SERIAL_NR, LicenseTable.COMMISSION_NAME) +
                string.Format("WHERE {0}=?;", LicenseTable.LICENSE_ID);

            ExecuteWithParams(null, query, license.physicalAddr, license.regKey, DateTime.Now, license.serialNumber, license.commissionName, license.id);
        }

        public override void InsertLockTime(ClientLock lockTime)
        {
            string query = string.Format("UPDATE {0} SET {1}=?,{2}=? WHERE {3}=?;", DB_Tables.CLIENT_LOCK, ClientLockTable.CUSTOMER_IDS, ClientLockTable.LOCK_TIME, ClientLockTable.ENTRY_ID);

            ExecuteWithParams(null, query, lockTime.physAddr ?? "", DateTime.Now, lockTime.clientLockID);
        }

        public override void RemoveClientLock(ClientLock clientLock)
        {
            string query = string.Format("DELETE FROM {0} WHERE {1}=?;", DB_Tables.CLIENT_LOCK, ClientLockTable.ENTRY_ID);

            ExecuteWithParams(null, query, clientLock.clientLockID);
        }

        public override void CreateClientLock(ref ClientLock clientLock)
        {
            if (clientLock.clientLockID != 0)
            {
                InsertLockTime(clientLock);
                return;
            }

            string query = string.Format("INSERT INTO {0} ({1},{2},{3}) VALUES (?,?,?);", DB_Tables.CLIENT_LOCK, ClientLockTable.CUSTOMER_IDS, ClientLockTable.LOCK_TIME, ClientLockTable.softwareUser);

            try
            {
                string user = frmMainApp.GetCurrentUser().userName;
                string displayedUser = frmMainApp.GetCurrentUser().displayedName;
                if (!string.IsNullOrEmpty(displayedUser))
                {
                    user += " (" + displayedUser + ")";
                }

                if (string.IsNullOrEmpty(user))
                {
                    user = "UNKNOWN (Err getting username)";
                }

                clientLock.clientLockID = Convert.ToInt32(InsertWithParams(query, clientLock.physAddr ?? "", DateTime.Now, user));
            }
            catch (Exception)
            {
            }
        }

        public override void InsertCustomerReferenceData(CCustomerData entry, bool isMatchingInit = false)
        {
            string customerReference = entry.primaryKeyValue?.ToString() ?? "";

            string query = string.Format("SELECT {0} FROM {1} ", CustomerTableReference.CUSTOMER_REF_ID, DB_Tables.CUSTOMER_DATA) +
                string.Format("WHERE {0}=? AND {1}=?;", CustomerTableReference.CUSTOMER_MAPPING_ID, CustomerTableReference.CUSTOMER_TABLE_ID);

            List<List<object>> res;
            try
            {
                res = ReadRows(CreateCommand(query, entry.mappingID, customerReference), true);
            }
            catch (Exception)
            {
                return;
            }

            if (res.Count > 0 && isMatchingInit)
            {
                return;
            }

            // Each system field gets its value as a parameter, or NULL; a new row gets no update
            // date or user.
            List<string> columns = new List<string>();
            List<string> values = new List<string>();
            List<object> parameters = new List<object>();
            foreach (var item in entry.systemDataList)
            {
                object value = item.value;
                switch (item.column.systemField)
                {
                    case ESystemField.sys_cardTypeId:
                        value = (entry.cardtype == 0) ? null : (object)entry.cardtype;
                        break;
                    case ESystemField.sys_pictureData:
                        value = (item.value == null) ? null : GetPictureData((byte[])item.value);
                        break;
                    case ESystemField.sys_UID1:
                    case ESystemField.sys_UID2:
                    case ESystemField.sys_mail:
                        value = item.value?.ToString();
                        break;
                    case ESystemField.sys_updateDate:
                    case ESystemField.sys_updateUserId:
                        if (res.Count == 0)
                        {
                            value = null;
                        }
                        break;
                }

                columns.Add(item.column.systemFieldName);
                values.Add(value == null ? "NULL" : "?");
                if (value != null)
                {
                    parameters.Add(value);
                }
            }

            if (res.Count == 0)
            {
                query = string.Format("INSERT INTO {0} ({1},{2}", DB_Tables.CUSTOMER_DATA, CustomerTableReference.CUSTOMER_MAPPING_ID, CustomerTableReference.CUSTOMER_TABLE_ID) +
                    string.Concat(columns.Select(column => "," + column)) +
                    ") VALUES (?,?" + string.Concat(values.Select(value => "," + value)) + ");";
                parameters.InsertRange(0, new object[] { entry.mappingID, customerReference });
            }
            else
            {
                query = string.Format("UPDATE {0} SET ", DB_Tables.CUSTOMER_DATA) +
                    string.Join(",", columns.Select((column, i) => column + "=" + values[i])) +
                    string.Format(" WHERE {0}=?;", CustomerTableReference.CUSTOMER_REF_ID);
                parameters.Add((int)res[0][0]);
            }

            ExecuteWithParams(null, query, parameters.ToArray());
        }

        /// <summary>
        /// Takes the next free card number above the highest one of the card types without a
        /// number range of their own and sets it on the record. Access has no table lock hints;
        /// the transaction holds the read and the write together.
        /// </summary>
        public override bool GetGlobalMaxNumber(List<IDO360_CardType> layouts, ref CCustomerData customerData, BigInteger from, BigInteger to)
        {
            bool nextFree = true;
            int activeTableID = frmMainApp.GetSysConfig().activeTableID;

            using (OleDbTransaction transaction = Connection.BeginTransaction())
            {
                try
                {
                    string query = $"SELECT MAX([{RequiredCustomerFields.CARD_ID}]),[{RequiredCustomerFields.CATEGORY_FIELD}] " +
                        $"FROM [{DB_Tables.CUSTOMER_DATA}] " +
                        $"WHERE [{CustomerTableReference.CUSTOMER_MAPPING_ID}]=? " +
                        $"GROUP BY [{RequiredCustomerFields.CATEGORY_FIELD}];";

                    OleDbCommand command = CreateCommand(query, activeTableID);
                    command.Transaction = transaction;
                    List<List<object>> res = ReadRows(command);

                    List<BigInteger> cardIDData = new List<BigInteger>();
                    foreach (var row in res)
                    {
                        int cardTypeId = (row[1] == null) ? 0 : Convert.ToInt32(row[1]);
                        BigInteger cardID = (row[0] == null) ? 0 : BigInteger.Parse(row[0].ToString());
                        bool inList = false;
                        foreach (var layout in layouts)
                        {
                            if (layout.autoNum && layout.cardTypeId == cardTypeId)
                            {
                                inList = true;
                                break;
                            }
                        }
                        if (!inList)
                            cardIDData.Add(cardID);
                    }

                    BigInteger newMax = 0;
                    if (cardIDData.Count > 0)
                        newMax = cardIDData.Max();
                    nextFree = TakeNextCardId(transaction, newMax, from, to, ref customerData, activeTableID);

                    transaction.Commit();
                }
                catch (Exception)
                {
                    nextFree = false;
                    transaction.Rollback();
                }
            }

            return nextFree;
        }

        /// <summary>
        /// Takes the number after newMax, the highest in use, within the card type's range (from
        /// itself when the highest lies below it) and writes it on the record's system data row;
        /// false when the range is used up or the record has no such row.
        /// </summary>
        private bool TakeNextCardId(OleDbTransaction transaction, BigInteger newMax, BigInteger from, BigInteger to, ref CCustomerData customerData, int activeTableID)
        {
            if (newMax < to && newMax >= from)
            {
                newMax++;
            }
            else if (newMax < from)
            {
                newMax = from;
            }
            else
            {
                return false;
            }
            DatabaseWrapper.SetCardId(newMax, ref customerData);

            OleDbCommand command = CreateCommand($"SELECT {CustomerTableReference.CUSTOMER_REF_ID} FROM {DB_Tables.CUSTOMER_DATA} " +
                $"WHERE {CustomerTableReference.CUSTOMER_MAPPING_ID}=? AND {CustomerTableReference.CUSTOMER_TABLE_ID}=?;",
                activeTableID, customerData.primaryKeyValue?.ToString() ?? "");
            command.Transaction = transaction;
            object uidRaw = command.ExecuteScalar();
            int uid = (uidRaw != DBNull.Value) ? Convert.ToInt32(uidRaw) : 0;
            if (uid <= 0)
            {
                return false;
            }

            command = CreateCommand($"UPDATE {DB_Tables.CUSTOMER_DATA} SET {RequiredCustomerFields.CARD_ID}=? WHERE {CustomerTableReference.CUSTOMER_REF_ID}=?;",
                newMax, uid);
            command.Transaction = transaction;
            command.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Takes the next free card number of the card type's range and sets it on the record.
        /// </summary>
        public override bool GetMaxCardnumber(int cardTypeId, ref CCustomerData customerData, BigInteger from, BigInteger to)
        {
            bool nextFree = true;
            int activeTableID = frmMainApp.GetSysConfig().activeTableID;

            using (OleDbTransaction transaction = Connection.BeginTransaction())
            {
                try
                {
                    string query = $"SELECT MAX([{RequiredCustomerFields.CARD_ID}]) FROM [{DB_Tables.CUSTOMER_DATA}] " +
                        $"WHERE [{RequiredCustomerFields.CATEGORY_FIELD}]=? AND [{CustomerTableReference.CUSTOMER_MAPPING_ID}]=?;";

                    OleDbCommand command = CreateCommand(query, cardTypeId, activeTableID);
                    command.Transaction = transaction;
                    object res = command.ExecuteScalar();

                    BigInteger newMax = (res != null && res != DBNull.Value) ? BigInteger.Parse(res.ToString()) : 0;
                    nextFree = TakeNextCardId(transaction, newMax, from, to, ref customerData, activeTableID);
                    transaction.Commit();
                }
                catch (Exception)
                {
                    nextFree = false;
                    transaction.Rollback();
                }
            }

            return nextFree;
        }

        public override void UpdatePrintReport(PrintReport report)
        {
            string query = string.Format("UPDATE {0} SET {1}=?,{2}=?,{3}=? WHERE {4}=?;", DB_Tables.REPORT,
                TableReport.REPORT_NAME, TableReport.REPORT_CONTENT, TableReport.REPORT_EXTRA_CONFIG, TableReport.REPORT_ID);

            ExecuteWithParams("Updating print report failed: ", query,
                report.name, report.content ?? "", Newtonsoft.Json.JsonConvert.SerializeObject(report.options), report.id);
        }

        public override void SaveNewPrintReport(string content, string name)
        {
            string query = string.Format("INSERT INTO {0} ({1},{2}) VALUES (?,?);", DB_Tables.REPORT, TableReport.REPORT_NAME, TableReport.REPORT_CONTENT);

            ExecuteWithParams("Saving print report failed: ", query, name, content ?? "");
        }

        /// <summary>
        /// The statement names its one value (paramName); Access takes such a name as a parameter
        /// and binds the value to it by position.
        /// </summary>
        public override void SaveWithStrParam(string statement, string paramValue, string paramName)
        {
            ExecuteWithParams("Saving with param failed: ", statement, paramValue);
        }

        public override void InsertAutoExportValues(ExportAction action, int cardtypeId, int mappingId, string oldData, string newData)
        {
            string query = "INSERT INTO " + AutoExportLibrary.autoExportTable + " (" +
                string.Format("{0},{1},{2},{3},{4}", AutoExportTable.action, AutoExportTable.cardtypeId, AutoExportTable.mappingId, AutoExportTable.oldData, AutoExportTable.newData) +
                ") VALUES (?,?,?,?,?);";

            ExecuteWithParams("Saving into auto export failed: ", query, (int)action, cardtypeId, mappingId, oldData, newData);
        }

        public override string GetPrimaryKey(string tableName, string schema)
        {
            string pk = "";

            try
            {
                DataTable keys = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys, new object[] { null, null, tableName });
                pk = keys.Rows[0]["COLUMN_NAME"].ToString();
            }
            catch (Exception)
            {
            }

            return pk;
        }

        public override Dictionary<int, int> GetCustomerCounterFromTable(CustomerField cardtypeField, List<IDO360_CardType> cardTypes, string tableName)
        {
            Dictionary<int, int> ret = new Dictionary<int, int>();

            string query = "SELECT COUNT([" + cardtypeField.name + "]),[" + cardtypeField.name + "] FROM [" + tableName + "]"
                            + " WHERE [" + cardtypeField.name + "] IS NOT NULL" + DatabaseWrapper.GetObsaviaString() + " GROUP BY [" + cardtypeField.name + "];";

            foreach (var item in Select(query))
            {
                if (cardtypeField.type == DB_DataType.Integer || cardtypeField.type == DB_DataType.Bigint) // card type id
                {
                    ret.Add(Convert.ToInt32(item[1]), Convert.ToInt32(item[0]));
                }
                else // card type name
                {
                    IDO360_CardType type = cardTypes.FirstOrDefault(x => x.name.Equals(item[1] as string));
                    if (type != null && !ret.ContainsKey(type.cardTypeId))
                    {
                        ret.Add(type.cardTypeId, Convert.ToInt32(item[0]));
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// The first value of the record's row, as text; "" when there is none.
        /// </summary>
        private string SelectText(string query, object value)
        {
            try
            {
                List<List<object>> rows = ReadRows(CreateCommand(query, value), true);
                if (rows.Count > 0)
                {
                    return Convert.ToString(rows[0][0]);
                }
            }
            catch (Exception)
            {
                // ignored
            }
            return "";
        }

        public override string GetCustomerCardtypeFromTable(string customerID, string columnName)
        {
            string query = "SELECT " + columnName + " FROM [" + frmMainApp.GetSysConfig().customerTable + "]"
                            + " WHERE " + frmMainApp.GetSysConfig().customerPrimaryKey + "=?" + DatabaseWrapper.GetObsaviaString() + ";";
            return SelectText(query, customerID);
        }

        public override string GetCustomerIDFromCustomerTable(CustomerField column, object value, string customerTable, string pk)
        {
            string query = "SELECT [" + pk + "] FROM [" + customerTable + "] WHERE [" + column.name + "]=?;";
            return SelectText(query, value);
        }

        public override string GetPictureNameFromCustomerTable(string customerID, PictureConfiguration config)
        {
            string query = "SELECT [" + config.pictureField + "] FROM [" + frmMainApp.GetSysConfig().customerTable + "] WHERE [" + frmMainApp.GetSysConfig().customerPrimaryKey + "]=?;";
            return SelectText(query, customerID);
        }

        public override void UpdatePictureNameInCustomerTable(string Id, string column, string value)
        {
            string query = "UPDATE [" + frmMainApp.GetSysConfig().customerTable + "] SET " + column + "=? WHERE " + frmMainApp.GetSysConfig().customerPrimaryKey + "=?;";
            ExecuteWithParams(null, query, value ?? "", Id);
        }

        public override List<string> SelectValues(List<string> colums, string customerId, bool customerTable)
        {
            List<string> values = new List<string>();

            if (colums.Count == 0)
            {
                return values;
            }

            // Columns may come in array style, "[name]" or "[name],...": only the name is used.
            List<string> names = new List<string>();
            foreach (var col in colums)
            {
                names.Add(col.Replace("[", "").Replace("]", "").Split(',').First());
            }
            if (!customerTable)
            {
                names = names.Select(name => name.Replace("sys_", "")).ToList();
            }

            OleDbCommand command;
            if (customerTable)
                command = CreateCommand("SELECT " + string.Join(",", names) + " FROM [" + frmMainApp.GetSysConfig().customerTable + "] WHERE [" + frmMainApp.GetSysConfig().customerPrimaryKey + "]=?;", customerId);
            else
                command = CreateCommand("SELECT " + string.Join(",", names) + " FROM " + DB_Tables.CUSTOMER_DATA + " WHERE " + CustomerTableReference.CUSTOMER_TABLE_ID + "=?" +
                    $" AND {CustomerTableReference.CUSTOMER_MAPPING_ID}=?;", customerId, frmMainApp.GetSysConfig().activeTableID);

            using (OleDbDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    foreach (string name in names)
                    {
                        values.Add(Convert.ToString(reader[name.Replace("sys_", "")]));
                    }
                }
            }

            return values;
        }

        public override bool CustomerTableContainsCardtype(string customerId, string cardtypeColumn)
        {
            string query = "SELECT " + cardtypeColumn + " FROM [" + frmMainApp.GetSysConfig().customerTable + "]"
                            + " WHERE [" + frmMainApp.GetSysConfig().customerPrimaryKey + "]=?" + DatabaseWrapper.GetObsaviaString() + ";";
            try
            {
                List<List<object>> rows = ReadRows(CreateCommand(query, customerId), true);
                if (rows.Count > 0 && string.IsNullOrEmpty(Convert.ToString(rows[0][0])))
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // ignored
            }

            return true;
        }

        /// <summary>
        /// The first column of every row as text, without empty ones and repeats.
        /// </summary>
        private List<string> ReadIDs(OleDbCommand command)
        {
            return ReadRows(command).Select(row => Convert.ToString(row[0])).Where(id => !string.IsNullOrEmpty(id)).Distinct().ToList();
        }

        public override List<string> SearchCustomerData(SystemConfiguration sysConfig, DbSearchRequest searchData, List<string> filteredIDs)
        {
            List<string> customerIDs = new List<string>();

            if (filteredIDs.Count == 0)
            {
                return customerIDs;
            }

            if (string.IsNullOrEmpty(searchData.searchTerm))
            {
                return filteredIDs;
            }

            // Access compares text without regard to case; through OleDb LIKE takes % as its
            // wildcard.
            List<string> conditions = new List<string>();
            foreach (object field in searchData.searchColumns)
            {
                if (field is CustomerField customerField && customerField.type != DB_DataType.Bytearray)
                {
                    conditions.Add("[" + sysConfig.customerTable + "].[" + customerField.name + "] LIKE ?");
                }
            }

            if (conditions.Count > 0)
            {
                string selectSearch = "SELECT [" + sysConfig.customerTable + "].[" + sysConfig.customerPrimaryKey + "] FROM [" + sysConfig.customerTable + "]" +
                                    " WHERE (" + string.Join(" OR ", conditions) + ")" + DatabaseWrapper.GetObsaviaString() + ";";

                try
                {
                    object[] values = Enumerable.Repeat<object>("%" + searchData.searchTerm + "%", conditions.Count).ToArray();
                    customerIDs = ReadIDs(CreateCommand(selectSearch, values));

                    if (customerIDs.Count > 0)
                    {
                        customerIDs = filteredIDs.Intersect(customerIDs).ToList();
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog.CreateEntry("Database", ex.Message, LogType.ERROR);
                }
            }
            return customerIDs;
        }

        public override List<string> GetAllCustomerIDs(SystemConfiguration sysConfig)
        {
            try
            {
                return ReadIDs(CreateCommand("SELECT [" + sysConfig.customerPrimaryKey + "] FROM [" + sysConfig.customerTable + "];"));
            }
            catch (Exception)
            {
                return new List<string>();
            }
        }

        public override List<string> FilterCustomerData(SystemConfiguration sysConfig, DbSearchRequest searchData, List<DbFilterElement> filterRequests, ref bool sortBySystem, string orderBy = "", bool asc = true)
        {
            List<string> customerIDs = new List<string>();

            UserPreFilter userFilter = frmMainApp.GetCurrentUser().preFilter;

            // The values in the order their ? stand in the statement.
            List<object> parameters = new List<object>();

            string orderStatement = "ORDER BY [" + sysConfig.customerTable + "].[" + sysConfig.customerPrimaryKey + "] ASC";
            if (!string.IsNullOrEmpty(orderBy))
            {
                foreach (var item in searchData.searchColumns)
                {
                    if (item is CustomerField field && field.name.Equals(orderBy))
                    {
                        sortBySystem = false;
                        orderStatement = "ORDER BY [" + sysConfig.customerTable + "].[" + orderBy + "] " + ((asc) ? "ASC" : "DESC");
                        break;
                    }
                }
            }

            string selectSearch = "SELECT [" + sysConfig.customerTable + "].[" + sysConfig.customerPrimaryKey + "] FROM [" + sysConfig.customerTable + "]";

            string filterPart = "";
            foreach (DbFilterElement filterRequest in filterRequests)
            {
                if (filterRequest == null || filterRequest.customerColumn == null || (userFilter.isSet &&
                                                                                      filterRequest.customerColumn.name.Equals(userFilter.CustomerColumnName,
                                                                                         StringComparison.OrdinalIgnoreCase)))
                    continue;

                string column = "[" + sysConfig.customerTable + "].[" + filterRequest.customerColumn.name + "]";
                string statement = "";
                switch (filterRequest.filterType)
                {
                    case DbFilterElementType.DATETIME_BASIC:
                        statement = column + ((filterRequest.condition == DbFilterCondition.NULL) ? " IS NULL" : " IS NOT NULL");
                        break;

                    case DbFilterElementType.DATETIME_SPECIFIC:
                        statement = column + " >= ? AND " + column + " < ?";
                        parameters.Add(filterRequest.specificDate.Date);
                        parameters.Add(filterRequest.specificDate.Date.AddDays(1));
                        break;

                    case DbFilterElementType.DATETIME_FROM:
                        statement = column + " >= ?";
                        parameters.Add(filterRequest.dateFrom.Date);
                        break;

                    case DbFilterElementType.DATETIME_TO:
                        statement = column + " < ?";
                        parameters.Add(filterRequest.dateTo.Date.AddDays(1));
                        break;

                    case DbFilterElementType.DATETIME_FROM_TO:
                        statement = column + " >= ? AND " + column + " < ?";
                        parameters.Add(filterRequest.dateFrom.Date);
                        parameters.Add(filterRequest.dateTo.Date.AddDays(1));
                        break;

                    case DbFilterElementType.OTHER:
                        if (filterRequest.condition == DbFilterCondition.NULL)
                        {
                            statement = column + " IS NULL";
                        }
                        else if (filterRequest.condition == DbFilterCondition.NOT_IN)
                        {
                            List<string> notInValues = DB_MS_SQL.SplitValueList(filterRequest.notNullValue ?? "");
                            statement = column + " NOT IN (" + string.Join(",", notInValues.Select(x => "?")) + ") OR " + column + " IS NULL";
                            parameters.AddRange(notInValues);
                        }
                        else if (string.IsNullOrEmpty(filterRequest.notNullValue))
                        {
                            statement = column + " IS NOT NULL";
                        }
                        else
                        {
                            statement = column + "=?";
                            parameters.Add(filterRequest.notNullValue);
                        }
                        break;
                }

                if (!string.IsNullOrEmpty(statement))
                {
                    filterPart += "(" + statement + ") AND ";
                }
            }

            if (userFilter.isSet)
            {
                string column = "[" + sysConfig.customerTable + "].[" + userFilter.CustomerColumnName + "]";
                string userFilterValue = userFilter.CustomerColumnValue.Trim();
                if (userFilterValue.Contains("-"))
                {
                    filterPart += "(" + column + " BETWEEN ? AND ?) AND ";
                    parameters.Add(userFilterValue.Split('-')[0]);
                    parameters.Add(userFilterValue.Split('-')[1]);
                }
                else if (userFilter.CustomerColumnValue.Equals("null", StringComparison.OrdinalIgnoreCase))
                {
                    filterPart += "(" + column + " IS NULL) AND ";
                }
                else
                {
                    filterPart += "(" + column + "=?) AND ";
                    parameters.Add(userFilterValue);
                }
            }

            if (filterPart.EndsWith(" AND "))
            {
                filterPart = filterPart.Substring(0, filterPart.Length - 5);
            }

            if (!string.IsNullOrEmpty(filterPart))
            {
                selectSearch += " WHERE " + filterPart + DatabaseWrapper.GetObsaviaString();
            }
            else if (!string.IsNullOrEmpty(DatabaseWrapper.GetObsaviaString()))
            {
                selectSearch += " WHERE " + DatabaseWrapper.GetObsaviaStatement();
            }

            selectSearch += " " + orderStatement + ";";

            try
            {
                customerIDs = ReadIDs(CreateCommand(selectSearch, parameters.ToArray()));
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Database", ex.Message, LogType.ERROR);
            }
            return customerIDs;
        }

        public override bool DeleteCustomerEntry(string id)
        {
            string statement = "DELETE FROM [" + frmMainApp.GetSysConfig().customerTable + "] WHERE [" + frmMainApp.GetSysConfig().customerPrimaryKey + "]=?" + DatabaseWrapper.GetObsaviaString() + ";";
            try
            {
                CreateCommand(statement, id).ExecuteNonQuery();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public override int GetCustomerEntriesCount(string customerTable)
        {
            try
            {
                return Convert.ToInt32(CreateCommand("SELECT COUNT(*) FROM [" + customerTable + "];").ExecuteScalar());
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public override List<List<object>> GetCustomerEntryList(List<string> IDs, List<CustomerField> fields)
        {
            List<List<object>> ret = new List<List<object>>();

            if (IDs.Count == 0)
            {
                return ret;
            }

            string selectStatement = "SELECT [" + frmMainApp.GetSysConfig().customerPrimaryKey + "]";
            foreach (var field in fields)
            {
                selectStatement += ",[" + field.name + "]";
            }
            selectStatement += " FROM [" + frmMainApp.GetSysConfig().customerTable + "]"
                            + " WHERE [" + frmMainApp.GetSysConfig().customerPrimaryKey + "] IN (" + string.Join(",", IDs.Select(x => "?")) + ")" + DatabaseWrapper.GetObsaviaString() + ";";

            try
            {
                foreach (List<object> row in ReadRows(CreateCommand(selectStatement, IDs.ToArray())))
                {
                    ToDisplayedValues(row, fields);
                    ret.Add(row);
                }
            }
            catch (Exception)
            {
            }

            // The rows in the order of the IDs asked for.
            return ret.OrderBy(row => IDs.IndexOf(row[0].ToString())).ToList();
        }

        public override List<string> GetDBDropdownValues(ref CustomerField field)
        {
            try
            {
                return ReadIDs(CreateCommand("SELECT DISTINCT [" + field.name + "] FROM [" + frmMainApp.GetSysConfig().customerTable + "];"));
            }
            catch (Exception)
            {
                return new List<string>();
            }
        }

        public override List<List<object>> GetSystemEntryList(List<string> IDs,
            List<SystemField> fields, List<IDO360_CardType> cards, List<IDO360_User> users)
        {
            List<List<object>> ret = new List<List<object>>();

            if (IDs.Count == 0)
            {
                return ret;
            }

            string selectStatement = $"SELECT {CustomerTableReference.CUSTOMER_TABLE_ID}" + string.Concat(fields.Select(field => "," + field.systemFieldName)) +
                $" FROM {DB_Tables.CUSTOMER_DATA} WHERE {CustomerTableReference.CUSTOMER_TABLE_ID} IN ({string.Join(",", IDs.Select(x => "?"))})" +
                $" AND {CustomerTableReference.CUSTOMER_MAPPING_ID}=?;";

            List<List<object>> rows = new List<List<object>>();
            try
            {
                rows = ReadRows(CreateCommand(selectStatement, IDs.Select(id => (object)(id ?? "")).Concat(new object[] { frmMainApp.GetSysConfig().activeTableID }).ToArray()));
            }
            catch (Exception)
            {
            }

            // One row for every ID asked for, in their order; an ID without system data gets
            // empty fields, as the outer join gives them on SQL Server.
            foreach (string id in IDs)
            {
                List<object> row = rows.FirstOrDefault(x => Convert.ToString(x[0]) == id);
                if (row == null)
                {
                    row = new List<object> { id };
                    row.AddRange(new object[fields.Count]);
                }
                ret.Add(new List<object>(row));
            }

            ToSystemValues(ret, fields, cards, users);
            return ret;
        }
    }
}
