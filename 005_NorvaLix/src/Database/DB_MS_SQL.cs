/*
 * Runs the database operations of DBBase against SQL Server through one shared SqlConnection
 * field. Connect or ConnectToMasterDB open that field and Disconnect releases it, and the methods
 * that use it expect it to be open. Queries are T-SQL text built from the configured schema
 * prefix, enum-derived table and column names, and values. Quoted strings go through EscStr, while
 * dates, binary data and long text are bound as SqlParameter values. Many writes run in a local
 * transaction that is committed on success and rolled back on error. Failures are largely
 * swallowed or logged through ErrorLog and show up as empty lists, zero, false or unchanged
 * arguments.
 */
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Extensions;
using DRAROTIA.Core.Models;
using NorvaLix.src.Cardtypes;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomerData;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;
using SystemConfiguration = DRAROTIA.Core.Models.SystemConfiguration;

namespace NorvaLix.src.Database
{
    /// <summary>
    /// The instance keeps one connection reference in sqlConnection for its whole life. The two
    /// TEST card number methods are the exception: each opens its own separate connection from the
    /// same configuration, so their transactions never touch the shared one.
    /// </summary>
    public class DB_MS_SQL : DBBase
    {
        /// <summary>
        /// Shared by every query of the instance. It is null before a successful Connect, after a
        /// failed Connect and after Disconnect. Calls made while it is null throw
        /// NullReferenceException, and many methods catch that and turn it into an empty or default
        /// result.
        /// </summary>
        private SqlConnection sqlConnection;

        /// <summary>
        /// No connection is opened by either constructor. Connect or ConnectToMasterDB must run
        /// before any query method is used.
        /// </summary>
        public DB_MS_SQL(string userName, string password) : base(userName, password)
        {

        }

        public DB_MS_SQL(DBConfiguration dbConfig) : base(dbConfig)
        {

        }

        public override void ConnectToMasterDB()
        {
            // The connection string is built from databaseConfiguration. A non-empty port is
            // appended as server,port. useEncrypt equal to 1 adds Encrypt=true with
            // TrustServerCertificate=false, so the server certificate is validated. useWinAuth
            // equal to 1 selects SSPI and leaves the credentials out; any other value uses a SQL
            // login with the configured user and the Decrypt result of the stored password.
            // Example: server S, port 1444 and both flags 0 give Data Source=S,1444;Initial
            // Catalog=master;Integrated Security=false;User id=...
            string connectionString =
            "Data Source=" + databaseConfiguration.server + ((string.IsNullOrEmpty(databaseConfiguration.port)) ? "" : "," + databaseConfiguration.port) + ";Initial Catalog=master;" +
            ((databaseConfiguration.useEncrypt == 1) ? "Encrypt=true;TrustServerCertificate=false;" : "")
            + "Integrated Security=" + ((databaseConfiguration.useWinAuth == 1) ? "SSPI" : "false") + ";" +
            ((databaseConfiguration.useWinAuth == 1) ? "" : "User id=" + databaseConfiguration.user + ";Password=" + databaseConfiguration.password.Decrypt() + ";");

            sqlConnection = new SqlConnection(connectionString);
            // Unlike Connect, a failure to open is not caught here. The exception reaches the
            // caller, and sqlConnection is left holding the unopened connection object.
            sqlConnection.Open();
        }

        // Die Methode verbindet sich mit einer Microsoft SQL Datenbank.
        public override void Connect()
        {
            // Builds the same string as ConnectToMasterDB, except that Initial Catalog names the
            // configured database. The name is wrapped in apostrophes, and EscStr doubles any
            // apostrophe inside it.
            string connectionString =
            "Data Source=" + databaseConfiguration.server + ((string.IsNullOrEmpty(databaseConfiguration.port)) ? "" : "," + databaseConfiguration.port) + ";Initial Catalog='" + EscStr(databaseConfiguration.dbName) + "';" +
            ((databaseConfiguration.useEncrypt == 1) ? "Encrypt=true;TrustServerCertificate=false;" : "")
            + "Integrated Security=" + ((databaseConfiguration.useWinAuth == 1) ? "SSPI" : "false") + ";" +
            ((databaseConfiguration.useWinAuth == 1) ? "" : "User id=" + databaseConfiguration.user + ";Password=" + databaseConfiguration.password.Decrypt() + ";");

            sqlConnection = new SqlConnection(connectionString);

            try
            {
                // A failed open sets the field to null instead of throwing. Callers therefore
                // learn of the failure only through isConnected, which then reports false.
                sqlConnection.Open();
            }
            catch (Exception)
            {
                sqlConnection = null;
            }
        }

        // Die Methode trennt die Verbindung zwischen Datenbank und System.
        public override void Disconnect()
        {
            // A second call after the field is already null does nothing. A connection in any
            // state other than Open is dropped without calling Close.
            if (sqlConnection != null)
            {
                if (sqlConnection.State == ConnectionState.Open)
                {
                    sqlConnection.Close();
                }
                sqlConnection = null;
            }
        }

        // Die Methode erstellt die neue Datenbank.
        public override void CreateSystemDatabase()
        {
            // Runs with no transaction, because SQL Server rejects CREATE DATABASE inside a user
            // transaction. The name comes from sysDbName in brackets, and any error propagates to
            // the caller.
            string query = "CREATE DATABASE [" + sysDbName + "];";

            SqlCommand sqlCommand = sqlConnection.CreateCommand();
            sqlCommand.CommandText = query;

            sqlCommand.ExecuteNonQuery();
        }

        // Die Methode erstellt eine Tabelle in der Datenbank.
        // Sie dient als Placeholder
        public override void CreateTable(string tableName)
        {
            // The CREATE runs in its own transaction. Any error, including one raised by the
            // statement itself, is rolled back and not reported, so the caller cannot tell whether
            // the table now exists; TableExists answers that.
            SqlTransaction sqlTransaction = sqlConnection.BeginTransaction();

            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.Transaction = sqlTransaction;

                string query = "CREATE TABLE [" + tableName + "];";

                sqlCommand.CommandText = query;
                sqlCommand.ExecuteNonQuery();

                sqlTransaction.Commit();
            }
            catch (Exception)
            {
                try
                {
                    sqlTransaction.Rollback();
                }
                catch (Exception)
                {
                    // Ignored
                }
            }

        }

        // Die Methode überprüft ob eine bestimmte Datenbank existiert.
        public override bool DatabaseExists()
        {
            bool exists = false;

            try
            {
                // Every database in sys.databases has a positive database_id, so any returned id
                // means the database exists. When no row matches, ExecuteScalar returns null and
                // value stays 0. sysDbName is placed between the apostrophes as it is.
                string query = string.Format("SELECT database_id FROM sys.databases WHERE Name = '{0}'", sysDbName);

                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = query;

                object myVal = sqlCommand.ExecuteScalar();

                int value = 0;

                if (myVal != null)
                    int.TryParse(myVal.ToString(), out value);

                exists = (value > 0);
            }
            catch (Exception)
            {
                exists = false;
            }

            return exists;
        }

        // Die Methode überprüft, ob die Datenbank existiert.
        public override bool DatabaseExists(string dbName)
        {
            // Same check for any given name, with the name escaped by EscStr. Connection and query
            // errors also yield false, so false does not distinguish a missing database from an
            // unreachable server.
            bool exists = false;
            try
            {
                string query = string.Format("SELECT database_id FROM sys.databases WHERE Name = '{0}'", EscStr(dbName));

                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = query;

                object myVal = sqlCommand.ExecuteScalar();

                int value = 0;

                if (myVal != null)
                    int.TryParse(myVal.ToString(), out value);

                exists = (value > 0);
            }
            catch (Exception)
            {
                exists = false;
            }

            return exists;
        }

        // Die Methode gibt alle Datensätze, die sich im oben genannten SQL-Query befinden, zurück.
        public override List<List<object>> Select(string selectStatement)
        {
            // Reads every row of the result into a list of column-value lists, turning DBNull into
            // null. The statement runs as given with no transaction attached. SqlClient rejects
            // such a command while a local transaction is open on the same connection, so this
            // cannot be called inside the transactional blocks of the other methods.
            List<List<object>> values = new List<List<object>>();

            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = selectStatement;

                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (reader.FieldCount > 0)
                        {
                            List<object> items = new List<object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                if (reader.IsDBNull(i))
                                {
                                    items.Add(null);
                                }
                                else
                                {
                                    items.Add(reader.GetValue(i));
                                }
                            }
                            values.Add(items);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // On any error the rows gathered so far are returned, usually none. Callers cannot
            // tell an empty result from a failed query.
            return values;
        }

        // Die Methode überprüft, ob die Tabelle existiert.
        public override bool TableExists(string tableName)
        {
            string query = "";

            SqlCommand command = sqlConnection.CreateCommand();

            try
            {
                // OBJECT_ID with type 'U' matches only user tables, so a view with that name
                // reports false. The configured schema prefix is placed directly before the
                // escaped name, with no separator added. The CASE yields an int, which the cast
                // relies on. Any error, including a closed connection, answers false.
                query = "SELECT CASE WHEN OBJECT_ID('" + databaseConfiguration.schema + EscStr(tableName) + "', 'U') IS NOT NULL THEN 1 ELSE 0 END";

                command.CommandText = query;

                return (int)command.ExecuteScalar() == 1;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Die Methode führt eine SQL-Abfrage aus.
        public override void ExecuteSQLQuery(string query)
        {
            // Statements containing CREATE DATABASE bypass the transaction, because SQL Server
            // rejects that statement inside one. Errors on this path propagate, while errors on
            // the transactional path below are rolled back and swallowed. The check is
            // case-sensitive, so lowercase create database takes the transactional path.
            if (query.Contains("CREATE DATABASE"))
            {
                SqlCommand command = sqlConnection.CreateCommand();
                command.CommandText = query;
                command.ExecuteNonQuery();
                return;
            }
            SqlTransaction transaction = sqlConnection.BeginTransaction();
            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                // The command has to carry the transaction. SqlClient refuses to execute a command
                // on a connection with a pending local transaction unless the command's
                // Transaction property is set to it.
                sqlCommand.Transaction = transaction;
                sqlCommand.CommandText = query;

                sqlCommand.ExecuteNonQuery();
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
            }
        }

        // Die Methode gibt TRUE zurück, wenn die Abfrage ohne Fehler durchgeführt wurde,
        // oder FALSE wenn es zu einem Fehler kam.
        public override bool ExecQueryWithRes(string query)
        {
            // Works like the transactional path of ExecuteSQLQuery but reports the outcome. It
            // returns false when executing or committing throws, and true otherwise, even when no
            // rows were affected. BeginTransaction sits outside the try, so a null or closed
            // connection throws to the caller instead of returning false.
            SqlTransaction transaction = sqlConnection.BeginTransaction();
            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.Transaction = transaction;
                sqlCommand.CommandText = query;

                sqlCommand.ExecuteNonQuery();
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

        // Die Methode erstellt alle Tabellen in der Systemdatenbank.
        // Falls die Tabellen bereits vorhanden sind, passiert nichts.
        public override void CreateSystemDBTables()
        {
            string checkQuery = "";

            SqlCommand command = sqlConnection.CreateCommand();

            // Walks every DB_Tables value in declaration order except USER_SETTINGS. A table that
            // already exists is left untouched, and its initial rows are not inserted again. One
            // command object is reused for the check, the create and the insert, with no
            // transaction, so tables created before a failure remain in place.
            foreach (DB_Tables table in Enum.GetValues(typeof(DB_Tables)))
            {
                if (table == DB_Tables.USER_SETTINGS)
                    continue;
                try
                {
                    // The enum name is the table name, with the configured schema prefix directly
                    // in front. For CARDTYPE the check becomes OBJECT_ID('<prefix>CARDTYPE', 'U').
                    checkQuery = string.Format("SELECT CASE WHEN OBJECT_ID('{0}{1}', 'U') IS NOT NULL THEN 1 ELSE 0 END", databaseConfiguration.schema, table);
                    command.CommandText = checkQuery;
                    if ((int)command.ExecuteScalar() != 1)
                    {
                        string createStatement = GetCreateTableStatement(table);
                        command.CommandText = createStatement;
                        // An empty create statement means GetCreateTableStatement has no
                        // definition for this table. The table is then skipped together with its
                        // initial inserts.
                        if (string.IsNullOrEmpty(command.CommandText))
                        {
                            continue;
                        }
                        command.ExecuteNonQuery();

                        string initInsertStatement = GetInitInsertStatement(table);
                        if (!string.IsNullOrEmpty(initInsertStatement))
                        {
                            command.CommandText = initInsertStatement;
                            command.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The first failure ends the loop and is rethrown as IDO_ERROR with
                    // DB_CREATE_TABLE. Only the message of the original exception is carried over.
                    throw new IDO_ERROR(ex.Message, IDO_ERR_ENUM.DB_CREATE_TABLE);
                }
            }
        }

        /// <summary>
        /// Adds nothing specific to SQL Server; the statement text comes unchanged from the base
        /// class.
        /// </summary>
        public override string GetCreateTableStatement(DB_Tables table)
        {
            return base.GetCreateTableStatement(table);
        }

        // Die Methode fügt einen neuen Eintrag der Tabelle hinzu.
        public override int InsertIntoTable(string insertStatement)
        {
            // Returns the first column of the first row the statement produces, so the statement
            // itself must yield the new id, for example with OUTPUT INSERTED or a trailing SELECT.
            // With no row, Convert.ToInt32 of null gives 0, the same value returned after a
            // rolled-back failure.
            SqlTransaction transaction = sqlConnection.BeginTransaction();
            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.Transaction = transaction;
                sqlCommand.CommandText = insertStatement;

                int id = Convert.ToInt32(sqlCommand.ExecuteScalar());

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
                return 0;
            }
        }

        public override List<string> GetSystemDatabases()
        {
            List<string> dbList = new List<string>();

            try
            {
                // sysdatabases is the older compatibility view of all databases on the server, so
                // the list includes system databases such as master. Null and empty names are
                // skipped. Select already swallows its own errors, so a failure shows up as an
                // empty list.
                string query = "SELECT name from sysdatabases;";

                foreach (var item in Select(query))
                {
                    string dbName = item[0] as string;
                    if (!string.IsNullOrEmpty(dbName))
                    {
                        dbList.Add(dbName);
                    }
                }
            }
            catch (Exception)
            {
                return dbList;
            }

            return dbList;
        }

        public override List<string> GetDatabaseTables(string databaseName)
        {
            List<string> tableList = new List<string>();

            try
            {
                // The bracketed database name lets INFORMATION_SCHEMA.TABLES of another database
                // be read without switching the connection's catalog. That view lists views as
                // well as base tables. Names starting with spt_ are left out.
                string query = "SELECT table_name FROM [" + databaseName + "].INFORMATION_SCHEMA.TABLES;";

                foreach (var item in Select(query))
                {
                    string tableName = item[0] as string;
                    if (!string.IsNullOrEmpty(tableName) && !tableName.StartsWith("spt_"))
                    {
                        tableList.Add(tableName);
                    }
                }
            }
            catch (Exception)
            {
                return tableList;
            }

            return tableList;
        }

        public override string GetCreateTableStatementCustomerTable(string tableName, string primaryKey, string schema)
        {
            return base.GetCreateTableStatementCustomerTable(tableName, primaryKey, schema);
        }

        public override void CreateNewCustomerTable(string tableName, string primaryKey, string schema)
        {
            // Runs with neither a transaction nor a catch, so a failing CREATE TABLE propagates to
            // the caller.
            string query = GetCreateTableStatementCustomerTable(tableName, primaryKey, schema);
            new SqlCommand(query, sqlConnection).ExecuteNonQuery();
        }

        public override List<CustomerField> GetCustomerColums(string customerTable, string schema)
        {
            List<CustomerField> columns = new List<CustomerField>();

            // The schema defaults to dbo and has all dots removed. A configured prefix such as
            // dbo. therefore matches the bare TABLE_SCHEMA value dbo.
            if (string.IsNullOrEmpty(schema))
                schema = "dbo";
            schema = schema.Replace(".", "");

            // Columns are returned in whatever order INFORMATION_SCHEMA.COLUMNS delivers them,
            // since no ORDER BY is given. Each result row becomes one CustomerField.
            string query = "select g.COLUMN_NAME,g.DATA_TYPE,g.CHARACTER_MAXIMUM_LENGTH from INFORMATION_SCHEMA.COLUMNS AS g" +
                " WHERE g.TABLE_NAME='" + EscStr(customerTable) + "' AND g.TABLE_SCHEMA='" + EscStr(schema) + "';";

            foreach (var item in Select(query))
            {
                CustomerField field = new CustomerField();

                // Spaltenname
                field.name = item[0] as string;

                /*
                 * Spaltentyp - hier muss eine manuelle überschreibung passieren,
                 * da der DATA_TYPE aus der DB nicht unbedingt dem gewünschten Datentypen entspricht.
                 * Wenn nicht mit den Datentypen weitergearbeitet wird, welche im System unterstützt werden,
                 * so wird 'string' als Fallback Datentyp verwendet.
                 */
                string selectedType = item[1] as string;
                // char maps to WString like nvarchar and nchar, while varchar maps to String.
                // decimal, float, date and every other unlisted type fall into default, which
                // records the raw type name in unknownType. InsertNewCustomerEntry and
                // UpdateCustomerEntry skip any column whose unknownType is set.
                switch (selectedType)
                {
                    case "varchar":
                        field.type = DB_DataType.String;
                        break;
                    case "int":
                        field.type = DB_DataType.Integer;
                        break;
                    case "varbinary":
                    case "image":
                        field.type = DB_DataType.Bytearray;
                        break;
                    case "datetime":
                        field.type = DB_DataType.DateTime;
                        break;
                    case "nvarchar":
                    case "char":
                        field.type = DB_DataType.WString;
                        break;
                    case "bigint":
                        field.type = DB_DataType.Bigint;
                        break;
                    case "bit":
                        field.type = DB_DataType.Bool;
                        break;
                    case "nchar":
                        field.type = DB_DataType.WString;
                        break;
                    case "uniqueidentifier":
                        field.type = DB_DataType.GUID;
                        break;
                    // Nicht untersützter DB Datentyp
                    default:
                        field.unknownType = selectedType;
                        field.type = DB_DataType.String;
                        break;
                }

                // Maximale Länge
                if (item[2] != null)
                {
                    // CHARACTER_MAXIMUM_LENGTH is NULL for non-character types, which leaves
                    // maxLen unset. It is -1 for the max variants. For example, an nvarchar(80)
                    // column yields the string 80.
                    int maxLen = Convert.ToInt32(item[2]);
                    if (maxLen == -1)
                    {
                        field.maxLen = "-1";
                    }
                    else
                    {
                        field.maxLen = string.Format("{0}", maxLen);
                    }
                }

                columns.Add(field);
            }

            return columns;
        }

        public override void ChangeCustomerColumnName(string newName, string oldName, string table)
        {
            // sp_rename takes 'table.column' as the object and the bare new name as the target. No
            // brackets are added. The call has no transaction and no catch, so errors reach the
            // caller.
            string query = "EXEC sp_RENAME '" + table + "." + oldName + "' , '" + newName + "', 'COLUMN'";
            new SqlCommand(query, sqlConnection).ExecuteNonQuery();
        }

        public override void ChangeCustomerColumnType(string columnName, string table, string newType)
        {
            // newType is inserted as raw T-SQL type text, for example NVARCHAR(100) NULL. Table
            // and column are bracketed. Errors propagate, and no transaction is used.
            string query = "ALTER TABLE [" + table + "] ALTER COLUMN [" + columnName + "] " + newType + ";";
            new SqlCommand(query, sqlConnection).ExecuteNonQuery();
        }

        public override void AddUserConstraint()
        {
            // Adds a unique constraint over user id and config type to USER_SETTINGS, so a second
            // row for the same pair is rejected. The constraint name is fixed and errors are not
            // caught, so running this again once the constraint exists throws to the caller.
            using (SqlCommand command = new SqlCommand(
                $@"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.USER_SETTINGS} " +
                $"ADD CONSTRAINT [UQ_UserSettings_UserId_ConfigProfile] " +
                $"UNIQUE ([{UserSettingsColumns.USER_ID}], [{UserSettingsColumns.CONFIG_TYPE}]);", sqlConnection))
            {
                command.ExecuteNonQuery();
            }
        }
        public override void ChangeCustomerReference()
        {
            string tableName = DB_Tables.CUSTOMER_DATA.ToString();
            string column1Name = CustomerTableReference.CUSTOMER_TABLE_ID.ToString();
            string column2Name = CustomerTableReference.CUSTOMER_MAPPING_ID.ToString();

            // Finds the unique constraint on CUSTOMER_DATA whose key includes both reference
            // columns. The IN filter with HAVING COUNT(DISTINCT c.name) = 2 drops constraints that
            // cover only one of them. The three names are bound as parameters.
            string findConstraintQuery = @"SELECT kc.name FROM sys.key_constraints kc
            JOIN sys.index_columns ic ON kc.unique_index_id = ic.index_id AND kc.parent_object_id = ic.object_id
            JOIN sys.columns c ON c.column_id = ic.column_id AND c.object_id = ic.object_id
            JOIN sys.tables t ON t.object_id = kc.parent_object_id
            WHERE kc.type = 'UQ'
            AND t.name = @tableName
            AND c.name IN (@column1, @column2)
            GROUP BY kc.name
            HAVING COUNT(DISTINCT c.name) = 2;";

            string constraintName = null;
            using (SqlCommand command = new SqlCommand(findConstraintQuery, sqlConnection))
            {
                command.Parameters.AddWithValue("@tableName", tableName);
                command.Parameters.AddWithValue("@column1", column1Name);
                command.Parameters.AddWithValue("@column2", column2Name);

                object result = command.ExecuteScalar();
                if (result != null)
                {
                    constraintName = result.ToString();
                }
            }

            // The drop has to come before the column change, because SQL Server will not alter a
            // column that a unique constraint's index depends on. The table id column is then
            // widened to NVARCHAR(250) NOT NULL, and uniqueness over both columns is recreated
            // under the fixed name CustomerIDMappingID. The three statements go to the server as
            // one batch.
            using (SqlCommand command = new SqlCommand($@"
            ALTER TABLE {databaseConfiguration.schema}{tableName} DROP CONSTRAINT [{constraintName}];
            ALTER TABLE {databaseConfiguration.schema}{tableName} ALTER COLUMN [{column1Name}] NVARCHAR(250) NOT NULL;
            ALTER TABLE {databaseConfiguration.schema}{tableName} ADD CONSTRAINT [CustomerIDMappingID] UNIQUE ([{column1Name}], [{column2Name}]);", sqlConnection))
            {
                command.ExecuteNonQuery();
            }
        }

        public override List<IDO360_CardType> GetCardTypes(bool withoutXMLs)
        {
            List<IDO360_CardType> cardtypes = new List<IDO360_CardType>();

            // Loads every card type in two stages. The first query reads the base rows. Then one
            // query per card type fetches its newest version row, ordered by version descending,
            // with SingleSelect keeping only the first row.
            try
            {
                //Kartenformate
                string query = string.Format("SELECT {0},{1},{2}, {3}", DB_ColumnNames.CARDTYPE_ID, DB_ColumnNames.NAME, DB_ColumnNames.CARD_CATEGORY_ID, ECardtypeSettings.CARD_JSON) +
                    string.Format(" FROM {0}{1};", databaseConfiguration.schema, DB_Tables.CARDTYPE);

                foreach (var item in Select(query))
                {
                    // The stored JSON supplies all other properties, and id, name and category are
                    // then overwritten from their own columns. A null JSON value makes
                    // deserialization throw. The outer catch then returns only the card types
                    // added so far, without their version data.
                    IDO360_CardType type = (IDO360_CardType)Newtonsoft.Json.JsonConvert.DeserializeObject(item[3] as string, typeof(IDO360_CardType));
                    type.cardTypeId = Convert.ToInt32(item[0]);
                    type.name = item[1] as string;
                    type.catId = Convert.ToInt32(item[2]);

                    cardtypes.Add(type);
                }

                for (int i = 0; i < cardtypes.Count; i++)
                {
                    string subQuery = string.Format("SELECT {0},{1},{2} ", DB_ColumnNames.VERSION, DB_ColumnNames.LAYOUT_FRONT, DB_ColumnNames.LAYOUT_BACK) +
                    string.Format("FROM {0}{1} WHERE {2}={3} ", databaseConfiguration.schema, DB_Tables.CARDTYPE_VERSION, DB_ColumnNames.CARDTYPE_ID, cardtypes[i].cardTypeId) +
                    string.Format("ORDER BY {0} DESC;", DB_ColumnNames.VERSION);

                    // With withoutXMLs only the version number is fetched and both layouts are set
                    // to empty strings, so the layout columns are never transferred.
                    if (withoutXMLs)
                    {
                        subQuery = string.Format("SELECT {0} ", DB_ColumnNames.VERSION) +
                            string.Format("FROM {0}{1} WHERE {2}={3} ", databaseConfiguration.schema, DB_Tables.CARDTYPE_VERSION, DB_ColumnNames.CARDTYPE_ID, cardtypes[i].cardTypeId) +
                            string.Format("ORDER BY {0} DESC;", DB_ColumnNames.VERSION);
                    }

                    // SingleSelect returns an empty list when a card type has no version row.
                    // queryData[0] then throws, and the catch below keeps the card type with
                    // version 0 and empty layouts instead of dropping it.
                    List<object> queryData = SingleSelect(subQuery);
                    try
                    {
                        IDO360_CardType cardtype = cardtypes[i];
                        cardtype.versionNumber = Convert.ToInt32(queryData[0]);

                        if (withoutXMLs)
                        {
                            cardtype.layoutFront = "";
                            cardtype.layoutBack = "";
                        }
                        else
                        {
                            cardtype.layoutFront = queryData[1] as string;
                            cardtype.layoutBack = queryData[2] as string;
                            if (string.IsNullOrEmpty(cardtype.layoutFront))
                            {
                                cardtype.layoutFront = "";
                            }
                            if (string.IsNullOrEmpty(cardtype.layoutBack))
                            {
                                cardtype.layoutBack = "";
                            }
                        }

                        cardtypes[i] = cardtype;
                    }
                    catch (Exception)
                    {
                        IDO360_CardType cardtype = cardtypes[i];
                        cardtype.versionNumber = 0;
                        cardtype.layoutFront = "";
                        cardtype.layoutBack = "";
                        cardtypes[i] = cardtype;
                    }
                }
            }
            catch (Exception)
            {
            }

            return cardtypes;
        }

        public override bool CardTypeExists(string cardType)
        {
            bool exists = false;

            // Compares names with = inside an escaped literal, so the match follows the column's
            // collation. Any returned row counts as existing. Because Select swallows errors, a
            // failed query reports false.
            string query = string.Format("SELECT {0} FROM {1}{2} WHERE {3}='{4}';", DB_ColumnNames.NAME, databaseConfiguration.schema, DB_Tables.CARDTYPE, DB_ColumnNames.NAME, EscStr(cardType));

            // Antwort vorhanden? -> Exists
            if (Select(query).Count > 0)
            {
                exists = true;
            }

            return exists;
        }

        public override void InsertNewCardType(ref IDO360_CardType cardType)
        {
            SqlTransaction transaction = sqlConnection.BeginTransaction();

            // The whole object is stored as JSON through a parameter, including the cardTypeId it
            // carries before insertion. Name and category are written as literals.
            string jsonConfig = Newtonsoft.Json.JsonConvert.SerializeObject(cardType);

            string query = string.Format("INSERT INTO {0}{1} ", databaseConfiguration.schema, DB_Tables.CARDTYPE) +
                string.Format("({0},{1},{2}) ", DB_ColumnNames.NAME, DB_ColumnNames.CARD_CATEGORY_ID, ECardtypeSettings.CARD_JSON) +
                string.Format("OUTPUT INSERTED.{0} ", DB_ColumnNames.CARDTYPE_ID) +
                "VALUES " +
                string.Format("('{0}',{1},@jsonConfig);", EscStr(cardType.name), cardType.catId);

            int cardTypeId = 0;

            SqlCommand sqlCommand = sqlConnection.CreateCommand();
            sqlCommand.Transaction = transaction;
            sqlCommand.CommandText = query;
            sqlCommand.Parameters.AddWithValue("@jsonConfig", jsonConfig);

            try
            {
                // OUTPUT INSERTED returns the generated CARDTYPE_ID as the scalar result. It is
                // written back through the ref parameter. After a rolled-back failure the ref
                // receives 0.
                cardTypeId = Convert.ToInt32(sqlCommand.ExecuteScalar());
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
            }

            cardType.cardTypeId = cardTypeId;
        }

        public override void UpdateCardType(IDO360_CardType cardType)
        {
            string jsonConfig = Newtonsoft.Json.JsonConvert.SerializeObject(cardType);

            // Rewrites name, category and JSON of the row whose id equals cardType.cardTypeId. A
            // non-matching id updates nothing and raises no error. Failures are rolled back
            // without logging.
            string query = string.Format("UPDATE {0}{1} ", databaseConfiguration.schema, DB_Tables.CARDTYPE) +
                "SET " +
                string.Format("{0}='{1}',", DB_ColumnNames.NAME, EscStr(cardType.name)) +
                string.Format("{0}={1},", DB_ColumnNames.CARD_CATEGORY_ID, cardType.catId) +
                string.Format("{0}=@jsonConfig ", ECardtypeSettings.CARD_JSON) +
                string.Format("WHERE {0}={1};", DB_ColumnNames.CARDTYPE_ID, cardType.cardTypeId);


            SqlTransaction transaction = sqlConnection.BeginTransaction();

            SqlCommand sqlCommand = sqlConnection.CreateCommand();
            sqlCommand.Transaction = transaction;
            sqlCommand.CommandText = query;
            sqlCommand.Parameters.AddWithValue("@jsonConfig", jsonConfig);

            try
            {
                sqlCommand.ExecuteNonQuery();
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
            }

        }

        // Die Methode aktualisiert die neuen Cardtype-Daten in der Datenbank
        public override void UpdateCardTypeVersion(IDO360_CardType cardType, bool updateStringOnly = false)
        {
            // Versions move forward by renumbering the previous row instead of adding one, except
            // for version 0, which is inserted. With updateStringOnly, only the layouts of the row
            // numbered versionNumber are overwritten. Example: versionNumber 3 turns the row for
            // version 2 into version 3 with the new layouts. If no row for 2 exists, nothing is
            // written and no error is raised.
            string query = "";

            if (updateStringOnly)
            {
                query = string.Format("UPDATE {0}{1} ", databaseConfiguration.schema, DB_Tables.CARDTYPE_VERSION) +
                "SET " +
              string.Format("{0}=@p1,", DB_ColumnNames.LAYOUT_FRONT) +
              string.Format("{0}=@p2 ", DB_ColumnNames.LAYOUT_BACK) +
                string.Format("WHERE ({0}={1} AND {2}={3});", DB_ColumnNames.CARDTYPE_ID, cardType.cardTypeId, DB_ColumnNames.VERSION, cardType.versionNumber);
            }
            else if (cardType.versionNumber == 0)
            {
                query = string.Format("INSERT INTO {0}{1} ", databaseConfiguration.schema, DB_Tables.CARDTYPE_VERSION) +
                    string.Format("({0},{1}, {2}, {3}) ", DB_ColumnNames.CARDTYPE_ID, DB_ColumnNames.VERSION, DB_ColumnNames.LAYOUT_FRONT, DB_ColumnNames.LAYOUT_BACK) +
                    "VALUES " +
                    string.Format("({0},{1},", cardType.cardTypeId, cardType.versionNumber) +
                    "@p1,@p2);";
            }
            else
            {
                int previousVersion = cardType.versionNumber - 1;

                query = string.Format("UPDATE {0}{1} ", databaseConfiguration.schema, DB_Tables.CARDTYPE_VERSION) +
             "SET " +
              string.Format("{0}={1},", DB_ColumnNames.VERSION, cardType.versionNumber) +
              string.Format("{0}=@p1,", DB_ColumnNames.LAYOUT_FRONT) +
              string.Format("{0}=@p2 ", DB_ColumnNames.LAYOUT_BACK) +
              string.Format("WHERE ({0}={1} AND {2}={3});", DB_ColumnNames.CARDTYPE_ID, cardType.cardTypeId, DB_ColumnNames.VERSION, previousVersion);
            }

            SqlTransaction transaction = sqlConnection.BeginTransaction();

            SqlCommand sqlCommand = sqlConnection.CreateCommand();
            sqlCommand.Transaction = transaction;
            sqlCommand.CommandText = query;

            // Null and empty layouts are stored as empty strings, never as NULL. Both layouts are
            // bound as parameters on every path, so their text needs no escaping.
            sqlCommand.Parameters.AddWithValue("@p1", (!string.IsNullOrEmpty(cardType.layoutFront)) ? cardType.layoutFront ?? "" : "");
            sqlCommand.Parameters.AddWithValue("@p2", (!string.IsNullOrEmpty(cardType.layoutBack)) ? cardType.layoutBack ?? "" : "");
            try
            {
                sqlCommand.ExecuteNonQuery();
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
                }
                // Unlike InsertNewCardType and UpdateCardType, a failure here is logged with the
                // exception message after the rollback.
                ErrorLog.CreateEntry("DB", "Saving cardtype ver failed: " + ex.Message, LogType.ERROR);
            }
        }

        // Die Methode gibt einen einzelnen Datensatz zurück.
        public override List<object> SingleSelect(string selectStatement)
        {
            // Reads only the first row, converting DBNull to null. No row and any error both give
            // an empty list, so callers that index into the result get an
            // ArgumentOutOfRangeException. As with Select, no transaction is attached to the
            // command.
            List<object> objects = new List<object>();

            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = selectStatement;

                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        if (reader.FieldCount > 0)
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                object obj = new object();

                                if (reader.IsDBNull(i))
                                {
                                    obj = null;
                                }
                                else
                                {
                                    obj = reader.GetValue(i);
                                }

                                objects.Add(obj);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return objects;
        }

        public override void InsertNewCustomerEntry(ref CCustomerData entry)
        {
            string query = "";
            string values = "";

            Dictionary<string, object> parameters = new Dictionary<string, object>();
            int countParam = 1;
            string paramName = string.Format("@p_{0}", countParam);

            // Builds two parallel comma lists: column names in query and SQL values in values. The
            // primary key is skipped because its value is read back after the insert. Columns with
            // an unknown type are skipped, as are columns that CheckColumnEnabled rejects.
            foreach (var param in entry.customerDataList)
            {
                if (param.column.name.Equals(entry.primaryKeyColumn) || !string.IsNullOrEmpty(param.column.unknownType) ||
                    !DatabaseWrapper.CheckColumnEnabled(param.column.name, param.column.configuration.isBlocked, false, false))
                    continue;

                // A null value leaves the column out, so the column default or NULL applies. GUID
                // columns are the exception and receive NEWID(). A non-null GUID is also left out,
                // so the database always generates it.
                if (param.value == null)
                {
                    if (param.column.type == DB_DataType.GUID)
                    {
                        query = query + "[" + param.column.name + "],";
                        values += "NEWID(),";
                    }
                    continue;
                }
                else if (param.column.type == DB_DataType.GUID)
                // Eine vorhandene Guid wird nicht übergeben,
                // neue Werte werden in der SQL-Datenbank generiert.
                {
                    continue;
                }
                else
                {
                    query = query + "[" + param.column.name + "],";

                    switch (param.column.type)
                    {
                        // Bool values are written as quoted text: a bool true becomes 'True',
                        // which SQL Server converts to bit 1. Integer, Bigint and Boolean go in
                        // unquoted as their ToString text.
                        case DB_DataType.Bool:
                            values += string.Format("'{0}',", param.value);
                            break;

                        case DB_DataType.Integer:
                        case DB_DataType.Bigint:
                        case DB_DataType.Boolean:
                            values += string.Format("{0},", param.value);
                            break;

                        // String and Memo become escaped literals. WChar and WString become
                        // N-prefixed literals further down. DateTime and Bytearray are bound as
                        // @p_1, @p_2 and so on, in the order they are met. Example: a String value
                        // it's followed by a DateTime value gives 'it''s',@p_1.
                        case DB_DataType.String:
                        case DB_DataType.Memo:
                            string value = param.value as string;
                            values = values + "'" + EscStr(value) + "',";
                            break;

                        case DB_DataType.DateTime:
                            paramName = string.Format("@p_{0}", countParam);
                            countParam++;
                            parameters.Add(paramName, (DateTime)param.value);
                            values = values + paramName + ",";
                            break;

                        case DB_DataType.Bytearray:
                            paramName = string.Format("@p_{0}", countParam);
                            countParam++;

                            parameters.Add(paramName, (byte[])param.value);
                            values = values + paramName + ",";
                            break;
                        case DB_DataType.WChar:
                        case DB_DataType.WString:
                            string wvalue = param.value as string;
                            values = values + "N'" + EscStr(wvalue) + "',";
                            break;
                    }
                }
            }

            // Drops the trailing comma of each list. When both lists are empty, the insert below
            // uses DEFAULT VALUES.
            if (!string.IsNullOrEmpty(query))
            {
                query = query.Remove(query.Length - 1, 1);
            }
            if (!string.IsNullOrEmpty(values))
            {
                values = values.Remove(values.Length - 1, 1);
            }

            // The new key is captured with OUTPUT ... INTO a table variable and then selected back
            // by joining it to the table, so ExecuteScalar receives the key. OUTPUT INTO is also
            // accepted on tables with enabled triggers, where a plain OUTPUT clause is rejected.
            // The variable's column is int, so the primary key must convert to int.
            string prepStatement = "declare @generated_keys table([" + entry.primaryKeyColumn + "] int)" +
                            ";INSERT INTO [" + DatabaseWrapper.GetShemaName() + "].[" + entry.customerTable + "] " +
                            ((string.IsNullOrEmpty(query)) ? "" : "(" + query + ")") +
                            " OUTPUT INSERTED.[" + entry.primaryKeyColumn + "] INTO @generated_keys" +
                            ((string.IsNullOrEmpty(values)) ? " DEFAULT VALUES" : " VALUES (" + values + ")") + ";" +
                            "SELECT t.[" + entry.primaryKeyColumn + "] FROM @generated_keys AS g" +
                            " INNER JOIN [" + DatabaseWrapper.GetShemaName() + "].[" + entry.customerTable + "] AS t" +
                            " ON g.[" + entry.primaryKeyColumn + "]=t.[" + entry.primaryKeyColumn + "] WHERE @@ROWCOUNT > 0;";

            SqlTransaction transaction = sqlConnection.BeginTransaction();

            SqlCommand sqlCommand = sqlConnection.CreateCommand();
            sqlCommand.Transaction = transaction;
            sqlCommand.CommandText = prepStatement;

            foreach (KeyValuePair<string, object> data in parameters)
            {
                sqlCommand.Parameters.AddWithValue(data.Key, data.Value);
            }

            try
            {
                string primaryID = "";
                // On success the key is stored as a string in primaryKeyValue. When nothing comes
                // back, the entry keeps its previous key value. Failures are rolled back and
                // logged, and the caller gets no other signal.
                object ID = sqlCommand.ExecuteScalar();

                transaction.Commit();
                if (ID != null)
                {
                    primaryID = ID?.ToString() ?? "";
                    entry.primaryKeyValue = primaryID;
                }
            }
            catch (Exception exc)
            {
                try
                {
                    transaction.Rollback();
                }
                catch (Exception)
                {
                    // Ignored
                }
                ErrorLog.CreateEntry("DB Save New Entry", exc.Message, LogType.ERROR);
            }
        }

        public override void UpdateCustomerEntry(CCustomerData entry)
        {
            string updateValues = "";

            bool isTable = false;

            // Asks INFORMATION_SCHEMA.TABLES for the object's type to choose the update strategy.
            // For an unknown object SingleSelect returns an empty list and res[0] throws. The
            // method then logs and returns without updating anything.
            string SQLQuery = "select TABLE_TYPE from INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = '" + DatabaseWrapper.GetShemaName() +
                              "' AND TABLE_NAME = '" + EscStr(entry.customerTable) + "'";

            try
            {
                List<object> res = SingleSelect(SQLQuery);

                // isTable becomes true only when TABLE_TYPE is VIEW. That case issues one UPDATE
                // per column inside one transaction. A BASE TABLE takes the single combined UPDATE
                // in the else branch.
                if (res != null && res[0].ToString().Equals("VIEW"))
                {
                    isTable = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("DB Get Table Type", ex.Message, LogType.ERROR);
                return;
            }

            if (isTable)
            {
                SqlTransaction transaction = sqlConnection.BeginTransaction();

                // Set by the first failing column update. It decides whether the shared
                // transaction is rolled back or committed after the loop.
                bool errorOccurred = false;
                foreach (var param in entry.customerDataList)
                {
                    // Uses the same skip rules as the insert, and in addition GUID columns are
                    // never updated.
                    if (param.column.name.Equals(entry.primaryKeyColumn) || param.column.type == DB_DataType.GUID ||
                        !string.IsNullOrEmpty(param.column.unknownType) || !DatabaseWrapper.CheckColumnEnabled(param.column.name, param.column.configuration.isBlocked, false, false))
                        continue;

                    string setQuery = "[" + param.column.name + "]=";
                    // Each column gets its own command, so the placeholder @p_1 can be reused for
                    // every column. Only this column's DateTime or Bytearray value is bound to it.
                    string paramName = "@p_1";
                    DateTime? sqlTime = null;
                    byte[] imageData = null;

                    if (param.value == null)
                    {
                        setQuery += "NULL";
                    }
                    else
                    {
                        switch (param.column.type)
                        {
                            // In this branch the string kinds are escaped literals. The combined
                            // branch below binds them as parameters instead.
                            case DB_DataType.Integer:
                            case DB_DataType.Bigint:
                            case DB_DataType.Boolean:
                                setQuery += string.Format("{0}", param.value);
                                break;

                            case DB_DataType.String:
                            case DB_DataType.Memo:
                                string sValue = param.value as string;
                                setQuery = setQuery + "'" + EscStr(sValue) + "'";
                                break;

                            case DB_DataType.Bytearray:
                                imageData = (byte[])param.value;
                                setQuery += paramName;
                                break;

                            case DB_DataType.DateTime:
                                sqlTime = (DateTime)param.value;
                                setQuery += paramName;
                                break;

                            case DB_DataType.WChar:
                            case DB_DataType.WString:
                                string wsValue = param.value as string;
                                setQuery = setQuery + "N'" + EscStr(wsValue) + "'";
                                break;

                            case DB_DataType.Bool:
                                setQuery += string.Format("'{0}'", param.value);
                                break;
                        }
                    }

                    string updateQuery = "UPDATE [" + DatabaseWrapper.GetShemaName() + "].[" + entry.customerTable + "] SET " + setQuery + " WHERE [" + entry.primaryKeyColumn + "]=@paramPrimary;";

                    try
                    {
                        SqlCommand sqlCommand = sqlConnection.CreateCommand();
                        sqlCommand.Transaction = transaction;
                        sqlCommand.CommandText = updateQuery;

                        if (sqlTime != null)
                        {
                            sqlCommand.Parameters.AddWithValue(paramName, sqlTime);
                        }

                        if (imageData != null)
                        {
                            sqlCommand.Parameters.AddWithValue(paramName, imageData);
                        }

                        sqlCommand.Parameters.AddWithValue("@paramPrimary", entry.primaryKeyValue);

                        sqlCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // The first failing column ends the loop. The rollback then undoes the
                        // columns already written, so the record is left either fully updated or
                        // unchanged.
                        ErrorLog.CreateEntry("DB Update Entry", ex.Message, LogType.ERROR);
                        errorOccurred = true;
                        break;
                    }
                }

                if (errorOccurred)
                {
                    // Rollback
                    try
                    {
                        transaction.Rollback();
                    }
                    catch (Exception)
                    {
                        ErrorLog.CreateEntry("DB Update Entry", "Rollback failed", LogType.ERROR);
                    }
                }
                else
                {
                    // Transaction
                    try
                    {
                        // A failed commit is logged and followed by a rollback attempt, which is
                        // logged separately if it also fails.
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        ErrorLog.CreateEntry("DB Update Entry", "Transaction failed to commit", LogType.ERROR);
                        try
                        {
                            transaction.Rollback();
                        }
                        catch (Exception)
                        {
                            ErrorLog.CreateEntry("DB Update Entry", "Rollback failed", LogType.ERROR);
                        }
                    }
                }
            }
            else
            {
                // In the combined branch, parameters are numbered only when a value is actually
                // bound. Example: A null, B a String and C a DateTime give
                // [A]=NULL,[B]=@p_1,[C]=@p_2.
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                int countParam = 1;
                string paramName = string.Format("@p_{0}", countParam);

                foreach (var param in entry.customerDataList)
                {
                    if (param.column.name.Equals(entry.primaryKeyColumn) || param.column.type == DB_DataType.GUID ||
                        !string.IsNullOrEmpty(param.column.unknownType) || !DatabaseWrapper.CheckColumnEnabled(param.column.name, param.column.configuration.isBlocked, false, false))
                        continue;

                    updateValues = updateValues + "[" + param.column.name + "]=";

                    // The name is computed before the null check, but countParam only advances
                    // when a parameter is added. A null column therefore does not use up a number.
                    paramName = string.Format("@p_{0}", countParam);

                    if (param.value == null)
                    {
                        updateValues += "NULL,";
                        continue;
                    }

                    switch (param.column.type)
                    {
                        case DB_DataType.Integer:
                        case DB_DataType.Bigint:
                        case DB_DataType.Boolean:
                            updateValues += string.Format("{0},", param.value);
                            break;

                        // Bool is quoted text, as in the insert. All string kinds are bound as
                        // parameters here, and Bytearray and DateTime are bound with their cast
                        // types.
                        case DB_DataType.Bool:
                            updateValues += string.Format("'{0}',", param.value);
                            break;

                        case DB_DataType.String:
                        case DB_DataType.Memo:
                        case DB_DataType.WChar:
                        case DB_DataType.WString:
                            parameters.Add(paramName, param.value);
                            updateValues = updateValues + paramName + ",";
                            countParam++;
                            break;

                        case DB_DataType.Bytearray:
                            parameters.Add(paramName, (byte[])param.value);
                            updateValues = updateValues + paramName + ",";
                            countParam++;
                            break;

                        case DB_DataType.DateTime:
                            parameters.Add(paramName, (DateTime)param.value);
                            updateValues = updateValues + paramName + ",";
                            countParam++;
                            break;
                    }
                }

                if (!string.IsNullOrEmpty(updateValues))
                {
                    updateValues = updateValues.Remove(updateValues.Length - 1, 1);
                }

                string query = "UPDATE [" + DatabaseWrapper.GetShemaName() + "].[" + entry.customerTable + "] SET " +
                            updateValues + " WHERE [" + entry.primaryKeyColumn + "]=@paramPrimary;";

                SqlTransaction transaction = sqlConnection.BeginTransaction();

                try
                {
                    SqlCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.Transaction = transaction;
                    sqlCommand.CommandText = query;

                    foreach (KeyValuePair<string, object> data in parameters)
                    {
                        sqlCommand.Parameters.AddWithValue(data.Key, data.Value);
                    }

                    // The key is always bound as a parameter. If no row matches it, nothing
                    // changes and no error is raised.
                    sqlCommand.Parameters.AddWithValue("@paramPrimary", entry.primaryKeyValue);

                    sqlCommand.ExecuteNonQuery();

                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    ErrorLog.CreateEntry("DB Update Entry", ex.Message, LogType.ERROR);
                    try
                    {
                        transaction.Rollback();
                    }
                    catch (Exception exc)
                    {
                        ErrorLog.CreateEntry("DB Update Entry - Rollback failed", exc.Message, LogType.ERROR);
                    }
                }
            }
        }

        // Die Methode holt alle Datensätze die zu der übergebenen Liste an IDs passt.
        public override void GetCustomerEntries(ref List<CCustomerData> customerData)
        {
            // Fills every field value of every entry with a single SELECT ... IN query. The column
            // list, table and key column come from the first entry only, so all entries must share
            // them and the same column order.
            if (customerData.Count == 0)
            {
                return;
            }

            string pkList = "";
            foreach (var item in customerData)
            {
                // Keys are sent as quoted text literals: keys 5 and a'b give '5','a''b'. On a
                // numeric key column SQL Server converts the literals to the column type.
                pkList += "'" + EscStr(item.primaryKeyValue?.ToString() ?? "") + "',";
            }

            if (!string.IsNullOrEmpty(pkList))
            {
                pkList = pkList.Remove(pkList.Length - 1, 1);
            }

            string dbColumns = "";
            foreach (var col in customerData[0].customerDataList)
            {
                dbColumns += "[" + col.column.name + "],";
            }

            if (!string.IsNullOrEmpty(dbColumns))
            {
                dbColumns = dbColumns.Remove(dbColumns.Length - 1, 1);
            }

            // The key column is appended after the data columns. Its position, last in each row,
            // is what routes a row back to its entry.
            string selectStatement = "SELECT " + dbColumns + ",[" + customerData[0].primaryKeyColumn + "] FROM [" + DatabaseWrapper.GetShemaName() + "].[" + customerData[0].customerTable + "] WHERE [" + customerData[0].primaryKeyColumn + "] IN (" + pkList + ")" + DatabaseWrapper.GetObsaviaString() + ";";

            try
            {
                // In "rows" befinden sich alle vorhandenen Datensätze
                List<List<object>> rows = this.Select(selectStatement);

                // Jeder Datensatz wird über seinen Schlüssel in der letzten Spalte im passenden
                // Objekt gespeichert.
                for (int i = 0; i < rows.Count; i++)
                {
                    // Entries are matched on the last column converted to a string. Values are
                    // copied by position, so customerDataList[j] receives column j of the select
                    // list. Entries with no matching row keep their previous values.
                    CCustomerData entry = customerData.Find(c => c.primaryKeyValue == System.Convert.ToString(rows[i][rows[i].Count - 1]));
                    for (int j = 0; j < entry.customerDataList.Count; j++)
                    {
                        entry.customerDataList[j].value = rows[i][j];
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("DB Get Entry", ex.Message, LogType.ERROR);
            }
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

            if (!string.IsNullOrEmpty(columns))
            {
                columns = columns.Remove(columns.Length - 1, 1);
            }

            // The key is bound as a parameter whose SQL type follows the runtime type of
            // primaryKeyValue. The select list follows customerDataList order.
            string selectStatement = "SELECT " + columns + " FROM [" + DatabaseWrapper.GetShemaName() + "].[" + customerData.customerTable + "] WHERE [" + customerData.primaryKeyColumn + "]=@paramPrimary" + DatabaseWrapper.GetObsaviaString() + ";";

            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = selectStatement;
                sqlCommand.Parameters.AddWithValue("@paramPrimary", customerData.primaryKeyValue);

                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // In "rows" befinden sich alle vorhandenen Datensätze
                        for (int i = 0; i < customerData.customerDataList.Count; i++)
                        {
                            // Reads only the first matching row and turns DBNull into null. When
                            // no row matches, the values stay unchanged. Errors are logged.
                            customerData.customerDataList[i].value = (reader.GetValue(i) == DBNull.Value) ? null : reader.GetValue(i);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("DB Get Entry", ex.Message, LogType.ERROR);
            }
        }

        /// <summary>
        /// Doubling each apostrophe keeps the text inside a single-quoted T-SQL literal: it's
        /// becomes it''s. A null argument throws, which is why callers pass ?? "" wherever the
        /// value may be null.
        /// </summary>
        private string EscStr(string value)
        {
            // Ersetzt alle Apostrophe(') in einem String mit ('')

            return value.Replace("'", "''");
        }

        // Die Methode erstellt eine neue Datenbank.
        public override void CreateDatabase(string name)
        {
            // Replaces sqlConnection with a connection to master and creates the database through
            // the CREATE DATABASE path of ExecuteSQLQuery. It then disconnects, so the field is
            // null afterwards and Connect must be called again before further queries. Errors from
            // opening or creating propagate and skip the Disconnect.
            string query = "CREATE DATABASE [" + name + "];";

            ConnectToMasterDB();
            ExecuteSQLQuery(query);
            Disconnect();
        }

        // Die Methode fügt einen neuen Protokolleintrag ein.
        public override void InsertProtocolEntry(ref SkyProtocolEntry entry, string insertVals = "")
        {
            // GetDBVersion runs first, outside the transaction opened below. Its value is one of
            // the inserted columns.
            int dbVersion = GetDBVersion();

            string desc;
            // None and Coding_OK prefer additionalDesc when it is set; otherwise None falls back
            // to an empty text and Coding_OK to the enum name. User_Settings and Coding_FAIL take
            // additionalDesc as it is, even when null. Every other value uses the enum name alone.
            switch (entry.desc)
            {
                default:
                    {
                        desc = entry.desc.ToString();
                        break;
                    }
                case ProtocolDesc.None:
                    {
                        desc = "";

                        if (!string.IsNullOrEmpty(entry.additionalDesc))
                        {
                            desc = entry.additionalDesc;
                        }

                        break;
                    }
                case ProtocolDesc.User_Settings:
                    {
                        desc = entry.additionalDesc;
                        break;
                    }
                case ProtocolDesc.Coding_FAIL:
                    {
                        desc = entry.additionalDesc;
                        break;
                    }
                case ProtocolDesc.Coding_OK:
                    {
                        desc = entry.desc.ToString();
                        if (!string.IsNullOrEmpty(entry.additionalDesc))
                        {
                            desc = entry.additionalDesc;
                        }
                        break;
                    }
            }

            // Nicht passende Strings abschneiden, damit keine Fehler beim Einfügen in die Datenbank auftreten
            // Die Spalte "desc" ist auf 250 Zeichen beschränkt
            desc = desc?.Length > 250 ? desc.Substring(0, 250) : desc;

            // Values are matched to the column list by position. Card type id, version and name
            // all become NULL when cardtype is 0, and the mapping id becomes NULL when mappingID
            // is 0. A 300-character message is stored as its first 250 characters, and a null
            // message as an empty string.
            string query = string.Format("INSERT INTO {0}{1} ", databaseConfiguration.schema, DB_Tables.PROTOCOL) +
                string.Format("({0},", Col_Protocol.ACTION_ID) +
                 string.Format("{0},", Col_Protocol.USER_ID) +
                 string.Format("{0},", Col_Protocol.ACTION_TIME) +
                 string.Format("{0},", Col_Protocol.SUCCESS) +
                 string.Format("{0},", Col_Protocol.MESSAGE) +
                 string.Format("{0},", Col_Protocol.REFERENCE) +
                 string.Format("{0},", Col_Protocol.CLIENT_NAME) +
                 string.Format("{0},", Col_Protocol.ENTRY_ID) +
                 string.Format("{0},", Col_ProtocolCardtype.CARDTYPE_ID) +
                 string.Format("{0},", Col_ProtocolCardtype.CARDTYPE_VERSION) +
                 string.Format("{0},", Col_ProtocolCardtype.CARDTYPE_NAME) +
                 string.Format("{0},", Col_Protocol.MAPPING_ID) +
                 string.Format("{0}) ", Col_Protocol.DYNAMIC_DATA) +
                 string.Format("OUTPUT INSERTED.{0} ", Col_Protocol.PROTOCOL_ID) +
                 "VALUES " +
                 string.Format("({0},", (int)entry.userAction) +
                 string.Format("{0},", entry.userId) +
                 "GETDATE()," +
                 string.Format("{0},", entry.result) +
                 "@desc," +
                 "'" + EscStr(Convert.ToString(entry.customerId) ?? "") + "'," +
                 "'" + entry.swVersion + "'," +
                 string.Format("{0},", dbVersion) +
                 ((entry.cardtype == 0) ? "NULL" : entry.cardtype.ToString()) + ","
                 + ((entry.cardtype == 0) ? "NULL" : entry.cardtypeVer.ToString()) + ","
                 + ((entry.cardtype == 0) ? "NULL" : "'" + EscStr(entry.cardtypeName.ToString()) + "'") + ","
                 + ((entry.mappingID == 0) ? "NULL" : entry.mappingID.ToString()) + ","
                 + "@p1);";

            SqlTransaction transaction = sqlConnection.BeginTransaction();

            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.Transaction = transaction;
                sqlCommand.CommandText = query;

                sqlCommand.Parameters.AddWithValue("@desc", (!string.IsNullOrEmpty(desc)) ? desc ?? "" : "");
                sqlCommand.Parameters.AddWithValue("@p1", (!string.IsNullOrEmpty(insertVals)) ? insertVals ?? "" : "");
                // OUTPUT INSERTED returns the new protocol id, which is read through Int64 into
                // BigInteger. It is written back only after the commit. On failure entryId keeps
                // its value and nothing is logged.
                BigInteger id = (BigInteger)Convert.ToInt64(sqlCommand.ExecuteScalar());
                transaction.Commit();
                entry.entryId = id;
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
            }
        }

        public override IDO360_CardType GetCardtype(int id, bool withVer = false, int ver = 0, bool withXML = true)
        {
            IDO360_CardType type = new IDO360_CardType();

            // Loads one card type by id. The JSON is deserialized first, then id, name and
            // category are overwritten from their columns, then one version row is read. When the
            // card type row is missing, the index access throws, the outer catch swallows it and
            // the default-constructed object is returned.
            string query =
                String.Format("SELECT {0},{1}, {2}, {3} ", DB_ColumnNames.CARDTYPE_ID, DB_ColumnNames.NAME, DB_ColumnNames.CARD_CATEGORY_ID, ECardtypeSettings.CARD_JSON) +
                String.Format("FROM {0}{1} ", databaseConfiguration.schema, DB_Tables.CARDTYPE) +
                string.Format("WHERE {0}={1};", DB_ColumnNames.CARDTYPE_ID, id);
            {
                try
                {
                    List<object> queryData = SingleSelect(query);

                    type = (IDO360_CardType)Newtonsoft.Json.JsonConvert.DeserializeObject(queryData[3] as string, typeof(IDO360_CardType));
                    type.cardTypeId = Convert.ToInt32(queryData[0]);
                    type.name = queryData[1] as string;
                    type.catId = Convert.ToInt32(queryData[2]);

                    query =
                        String.Format("SELECT {0},{1},{2} ", DB_ColumnNames.VERSION, DB_ColumnNames.LAYOUT_FRONT, DB_ColumnNames.LAYOUT_BACK) +
                        String.Format("FROM {0}{1} WHERE {2}={3} ", databaseConfiguration.schema, DB_Tables.CARDTYPE_VERSION, DB_ColumnNames.CARDTYPE_ID, type.cardTypeId) +
                        string.Format("ORDER BY {0} DESC;", DB_ColumnNames.VERSION);

                    if (withXML)
                    {
                        // withVer is only considered when withXML is true. It selects the row
                        // whose number equals ver instead of the newest row by descending version.
                        if (withVer)
                        {
                            query = String.Format("SELECT {0},{1},{2} ", DB_ColumnNames.VERSION, DB_ColumnNames.LAYOUT_FRONT, DB_ColumnNames.LAYOUT_BACK) +
                            String.Format("FROM {0}{1} WHERE {2}={3} ", databaseConfiguration.schema, DB_Tables.CARDTYPE_VERSION, DB_ColumnNames.CARDTYPE_ID, type.cardTypeId) +
                            string.Format("AND {0}={1};", DB_ColumnNames.VERSION, ver);
                        }

                        queryData = SingleSelect(query);
                        try
                        {
                            type.versionNumber = Convert.ToInt32(queryData[0]);
                            type.layoutFront = queryData[1] as string;
                            type.layoutBack = queryData[2] as string;
                            if (string.IsNullOrEmpty(type.layoutFront))
                            {
                                type.layoutFront = "";
                            }
                            if (string.IsNullOrEmpty(type.layoutBack))
                            {
                                type.layoutBack = "";
                            }
                        }
                        catch (Exception)
                        {
                            // A missing version row makes the index access throw. The result is
                            // then version 0 with empty layouts.
                            type.versionNumber = 0;
                            type.layoutFront = "";
                            type.layoutBack = "";
                        }
                    }
                    else
                    {
                        // With withXML false the version query is skipped entirely. The result
                        // reports version 0 and empty layouts even when versions exist.
                        type.versionNumber = 0;
                        type.layoutFront = "";
                        type.layoutBack = "";
                    }
                }
                catch (Exception)
                {
                }
            }

            return type;
        }

        public override bool isConnected()
        {
            // False both after a failed Connect and after Disconnect, since either leaves the
            // field null.
            if (sqlConnection != null && sqlConnection.State == ConnectionState.Open)
            {
                return true;
            }
            return false;
        }

        public override void InsertNewLicense(IDOLicense license)
        {
            // Address and serial number go in as plain literals, and the registration key and name
            // as N-prefixed Unicode literals. The EXPDATE column receives the local time of the
            // call through @insertDate. Failures are rolled back without logging.
            string query = string.Format("INSERT INTO {0}{1} ", databaseConfiguration.schema, DB_Tables.LICENSE) +
                string.Format("({0},", LicenseTable.DONGLE_ID) +
                 string.Format("{0},", LicenseTable.REG_KEY) +
                 string.Format("{0},", LicenseTable.EXPDATE) +
                 string.Format("{0},", LicenseTable.SERIAL_NR) +
                 string.Format("{0}) ", LicenseTable.COMMISSION_NAME) +

                 "VALUES " +
                 "('" + EscStr(license.physicalAddr) + "',"
                 + "N'" + EscStr(license.regKey) + "',"
                 + "@insertDate,"
                 + "'" + EscStr(license.serialNumber) + "',"
                 + "N'" + EscStr(license.commissionName) + "');";

            SqlTransaction transaction = sqlConnection.BeginTransaction();

            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.Transaction = transaction;
                sqlCommand.CommandText = query;

                sqlCommand.Parameters.AddWithValue("@insertDate", DateTime.Now);

                sqlCommand.ExecuteNonQuery();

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
            }
        }

        public override void UpdateLicense(IDOLicense license)
        {
            // Rewrites every license field of the row whose id equals license.id and stamps
            // LAST_SEEN with the local time of the call. If no row matches, nothing changes and no
            // error is raised.
            string query = string.Format("UPDATE {0}{1} ", databaseConfiguration.schema, DB_Tables.LICENSE) +
                "SET " +
                string.Format("{0}='{1}',", LicenseTable.DONGLE_ID, EscStr(license.physicalAddr)) +
                string.Format("{0}=N'{1}',", LicenseTable.REG_KEY, EscStr(license.regKey)) +
                string.Format("{0}=@insertDate,", LicenseTable.LAST_SEEN) +
                string.Format("{0}='{1}',", LicenseTable.SERIAL_NR, EscStr(license.serialNumber)) +
                string.Format("{0}=N'{1}' ", LicenseTable.COMMISSION_NAME, EscStr(license.commissionName)) +

                "WHERE " +
                string.Format("{0}={1};", LicenseTable.LICENSE_ID, license.id);

            SqlTransaction transaction = sqlConnection.BeginTransaction();

            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.Transaction = transaction;
                sqlCommand.CommandText = query;

                sqlCommand.Parameters.AddWithValue("@insertDate", DateTime.Now);

                sqlCommand.ExecuteNonQuery();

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
            }
        }

        // Die Methode ändert die Zeiten von gelockten Clients in der Datenbank.
        public override void InsertLockTime(ClientLock lockTime)
        {
            // Overwrites the CUSTOMER_IDS column with physAddr, null becoming empty, and LOCK_TIME
            // with the current local time for the lock with clientLockID. Nothing is inserted, so
            // the lock must already exist.
            string query = string.Format("UPDATE {0}{1} ", databaseConfiguration.schema, DB_Tables.CLIENT_LOCK) +
                "SET " +
                string.Format("{0}=N'{1}',", ClientLockTable.CUSTOMER_IDS, EscStr(lockTime.physAddr ?? "")) +
                string.Format("{0}=@lockedTime ", ClientLockTable.LOCK_TIME) +
                string.Format("WHERE {0}={1};", ClientLockTable.ENTRY_ID, lockTime.clientLockID);

            SqlTransaction transaction = sqlConnection.BeginTransaction();

            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.Transaction = transaction;
                sqlCommand.CommandText = query;
                sqlCommand.Parameters.AddWithValue("@lockedTime", DateTime.Now);
                sqlCommand.ExecuteNonQuery();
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
            }
        }

        public override void RemoveClientLock(ClientLock clientLock)
        {
            // Deletes through ExecuteSQLQuery, so the delete runs in a transaction and any error
            // is swallowed. A missing lock is not reported.
            string query = string.Format("DELETE FROM {0}{1} WHERE {2}={3};", databaseConfiguration.schema, DB_Tables.CLIENT_LOCK, ClientLockTable.ENTRY_ID, clientLock.clientLockID);
            ExecuteSQLQuery(query);
            return;
        }

        // Die Methode legt einen Client-Lock in der Datenbank an oder aktualisiert ihn.
        public override void CreateClientLock(ref ClientLock clientLock)
        {
            // Inserts a new lock when clientLockID is 0. Any other id takes the update below,
            // which writes the same columns as InsertLockTime. Only the insert records the
            // software user.
            string query = string.Format("INSERT INTO {0}{1} ", databaseConfiguration.schema, DB_Tables.CLIENT_LOCK) +
                string.Format("({0},{1},{2}) ", ClientLockTable.CUSTOMER_IDS, ClientLockTable.LOCK_TIME, ClientLockTable.softwareUser) +
                "OUTPUT INSERTED.ENTRY_ID " +
                "VALUES (" +
                "N'" + EscStr(clientLock.physAddr) + "'," +
                "@lockedTime, @softwareUser);";

            if (clientLock.clientLockID != 0)
            {
                query = string.Format("UPDATE {0}{1} ", databaseConfiguration.schema, DB_Tables.CLIENT_LOCK) +
                "SET " +
                string.Format("{0}=N'{1}',", ClientLockTable.CUSTOMER_IDS, EscStr(clientLock.physAddr)) +
                string.Format("{0}=@lockedTime ", ClientLockTable.LOCK_TIME) +
                string.Format("WHERE {0}={1};", ClientLockTable.ENTRY_ID, clientLock.clientLockID);
            }

            SqlTransaction transaction = sqlConnection.BeginTransaction();

            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.Transaction = transaction;
                sqlCommand.CommandText = query;
                sqlCommand.Parameters.AddWithValue("@lockedTime", DateTime.Now);

                // The chosen path is detected from the final query text, so @softwareUser is bound
                // only when the INSERT was built and the UPDATE gets no unused parameter.
                if (query.Contains("INSERT") == true)
                {
                    // The user is written as name (displayed name) when a displayed name exists:
                    // admin with Administrator gives admin (Administrator). The fallback text
                    // applies only when both are empty, because a lone displayed name still gives
                    // a non-empty text such as " (Administrator)".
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

                    sqlCommand.Parameters.AddWithValue("@softwareUser", user);
                }

                if (clientLock.clientLockID != 0)
                {
                    sqlCommand.ExecuteNonQuery();
                }
                else
                {
                    // The ENTRY_ID returned by OUTPUT INSERTED becomes the lock id through the ref
                    // parameter. An update returns no row, so it uses ExecuteNonQuery instead.
                    clientLock.clientLockID = Convert.ToInt32(sqlCommand.ExecuteScalar());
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
            }
        }

        public override void InsertCustomerReferenceData(CCustomerData entry, bool isMatchingInit = false)
        {
            // CUSTOMER_DATA holds one reference row per mapping id and customer key, carrying the
            // system fields in entry.systemDataList. The row is looked up here and inserted when
            // absent. Otherwise it is updated, unless isMatchingInit is set, in which case an
            // existing row is left as it is.
            string query = string.Format("SELECT {0} ", CustomerTableReference.CUSTOMER_REF_ID) +
                string.Format("FROM {0}{1} ", databaseConfiguration.schema, DB_Tables.CUSTOMER_DATA) +
                string.Format("WHERE {0}={1} AND {2}='{3}';", CustomerTableReference.CUSTOMER_MAPPING_ID, entry.mappingID, CustomerTableReference.CUSTOMER_TABLE_ID, EscStr(entry.primaryKeyValue?.ToString() ?? ""));

            List<object> res = SingleSelect(query);
            if (res.Count == 0)
            {
                // The insert lists mapping id, customer key and then every system field column in
                // systemDataList order. The VALUES part follows the same order. Example:
                // sys_cardId 12 then sys_mail null give column names followed by VALUES
                // (mapping,'key',12,NULL).
                query = string.Format("INSERT INTO {0}{1} ({2},{3},", databaseConfiguration.schema, DB_Tables.CUSTOMER_DATA, CustomerTableReference.CUSTOMER_MAPPING_ID, CustomerTableReference.CUSTOMER_TABLE_ID);
                foreach (var item in entry.systemDataList)
                {
                    query = query + item.column.systemFieldName + ",";
                }
                query = query.Substring(0, query.Length - 1);
                query = query + string.Format(") VALUES ({0},'{1}',", entry.mappingID, EscStr(entry.primaryKeyValue?.ToString() ?? ""));
                foreach (var item in entry.systemDataList)
                {
                    switch(item.column.systemField)
                    {
                        case ESystemField.sys_cardId:
                            {
                                query += (item.value == null) ? "NULL," : item.value + ",";
                                break;
                            }
                        case ESystemField.sys_printCount:
                            {
                                query += (item.value == null) ? "NULL," : item.value + ",";
                                break;
                            }
                        // The card type column is taken from entry.cardtype, not from the field's
                        // own value. It becomes NULL when cardtype is 0.
                        case ESystemField.sys_cardTypeId:
                            {
                                query += (entry.cardtype == 0) ? "NULL," : entry.cardtype + ",";
                                break;
                            }
                        // Picture, signature and date fields are written as @ plus the enum name,
                        // for example @sys_createDate, and bound after the text is complete. The
                        // update branch uses the same placeholders.
                        case ESystemField.sys_pictureData:
                            {
                                query += (item.value == null) ? "NULL," : "@" + item.column.systemField.ToString() + ",";
                                break;
                            }
                        case ESystemField.sys_signature:
                            {
                                query += (item.value == null) ? "NULL," : "@" + item.column.systemField.ToString() + ",";
                                break;
                            }
                        case ESystemField.sys_createUserId:
                        case ESystemField.sys_encodingUserId:
                            {
                                query += (item.value == null) ? "NULL," : item.value + ",";
                                break;
                            }
                        case ESystemField.sys_createDate:
                        case ESystemField.sys_expiryDate:
                        case ESystemField.sys_encodingDateTime:
                            {
                                query += (item.value == null) ? "NULL," : "@" + item.column.systemField.ToString() + ",";
                                break;
                            }
                        case ESystemField.sys_UID1:
                            {
                                query += (item.value == null) ? "NULL," : "'" + EscStr(item.value.ToString()) + "',";
                                break;
                            }
                        case ESystemField.sys_UID2:
                            {
                                query += (item.value == null) ? "NULL," : "'" + EscStr(item.value.ToString()) + "',";
                                break;
                            }
                        case ESystemField.sys_printUserId:
                            {
                                query += (item.value == null) ? "NULL," : item.value + ",";
                                break;
                            }
                        case ESystemField.sys_printDateTime:
                            {
                                query += (item.value == null) ? "NULL," : "@" + item.column.systemField.ToString() + ",";
                                break;
                            }
                        case ESystemField.sys_mail:
                            {
                                query += (item.value == null) ? "NULL," : "'" + EscStr(item.value.ToString()) + "',";
                                break;
                            }
                        case ESystemField.sys_photoTakenDateTime:
                            {
                                query += (item.value == null) ? "NULL," : "@" + item.column.systemField.ToString() + ",";
                                break;
                            }
                        // A new row is always written without an update date or update user,
                        // whatever values the list carries for them.
                        case ESystemField.sys_updateDate:
                            {
                                query += "NULL,";
                                break;
                            }
                        case ESystemField.sys_updateUserId:
                            {
                                query += "NULL,";
                                break;
                            }
                    }
                }
                query = query.Substring(0, query.Length - 1);
                query += ");";
            }
            else
            {
                if (isMatchingInit)
                {
                    return;
                }
                // The cast unboxes the reference id directly, so that column must come back as an
                // int.
                int recordID = (int)res[0];
                query = string.Format("UPDATE {0}{1} SET ", databaseConfiguration.schema, DB_Tables.CUSTOMER_DATA);
                foreach (var item in entry.systemDataList)
                {
                    switch(item.column.systemField)
                    {
                        case ESystemField.sys_cardId:
                            {
                                query = query + item.column.systemFieldName + "=";
                                query += (item.value == null) ? "NULL," : item.value + ",";
                                break;
                            }
                        case ESystemField.sys_printCount:
                            {
                                query = query + item.column.systemFieldName + "=";
                                query += (item.value == null) ? "NULL," : item.value + ",";
                                break;
                            }
                        case ESystemField.sys_cardTypeId:
                            {
                                query = query + item.column.systemFieldName + "=";
                                query += (entry.cardtype == 0) ? "NULL," : entry.cardtype + ",";
                                break;
                            }
                        case ESystemField.sys_pictureData:
                            {
                                query = query + item.column.systemFieldName + "=";
                                query += (item.value == null) ? "NULL," : "@" + item.column.systemField.ToString() + ",";
                                break;
                            }
                        case ESystemField.sys_signature:
                            {
                                query = query + item.column.systemFieldName + "=";
                                query += (item.value == null) ? "NULL," : "@" + item.column.systemField.ToString() + ",";
                                break;
                            }
                        case ESystemField.sys_createUserId:
                        case ESystemField.sys_encodingUserId:
                            {
                                query = query + item.column.systemFieldName + "=";
                                query += (item.value == null) ? "NULL," : item.value + ",";
                                break;
                            }
                        case ESystemField.sys_createDate:
                        case ESystemField.sys_expiryDate:
                        case ESystemField.sys_encodingDateTime:
                            {
                                query = query + item.column.systemFieldName + "=";
                                query += (item.value == null) ? "NULL," : "@" + item.column.systemField.ToString() + ",";
                                break;
                            }
                        case ESystemField.sys_UID1:
                            {
                                query = query + item.column.systemFieldName + "=";
                                query += (item.value == null) ? "NULL," : "'" + EscStr(item.value.ToString()) + "',";
                                break;
                            }
                        case ESystemField.sys_UID2:
                            {
                                query = query + item.column.systemFieldName + "=";
                                query += (item.value == null) ? "NULL," : "'" + EscStr(item.value.ToString()) + "',";
                                break;
                            }
                        case ESystemField.sys_printUserId:
                            {
                                query = query + item.column.systemFieldName + "=";
                                query += (item.value == null) ? "NULL," : item.value + ",";
                                break;
                            }
                        case ESystemField.sys_printDateTime:
                            {
                                query = query + item.column.systemFieldName + "=";
                                query += (item.value == null) ? "NULL," : "@" + item.column.systemField.ToString() + ",";
                                break;
                            }
                        case ESystemField.sys_mail:
                            {
                                query = query + item.column.systemFieldName + "=";
                                query += (item.value == null) ? "NULL," : "'" + EscStr(item.value.ToString()) + "',";
                                break;
                            }
                        case ESystemField.sys_photoTakenDateTime:
                            {
                                query = query + item.column.systemFieldName + "=";
                                query += (item.value == null) ? "NULL," : "@" + item.column.systemField.ToString() + ",";
                                break;
                            }
                        case ESystemField.sys_updateDate:
                            {
                                query = query + item.column.systemFieldName + "=";
                                query += (item.value == null) ? "NULL," : "@" + item.column.systemField.ToString() + ",";
                                break;
                            }
                        case ESystemField.sys_updateUserId:
                            {
                                query = query + item.column.systemFieldName + "=";
                                query += (item.value == null) ? "NULL," : item.value + ",";
                                break;
                            }
                    }
                }
                query = query.Substring(0, query.Length - 1);
                query += string.Format(" WHERE {0}={1};", CustomerTableReference.CUSTOMER_REF_ID, recordID);
            }

            SqlTransaction transaction = sqlConnection.BeginTransaction();

            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.Transaction = transaction;
                sqlCommand.CommandText = query;

                // Parameters are added only for non-null values. This matches the text, which
                // writes NULL literally for null ones. Picture data goes through GetPictureData
                // before binding, and signatures are bound unchanged.
                foreach (var item in entry.systemDataList)
                {
                    switch(item.column.systemField)
                    {
                        case ESystemField.sys_pictureData:
                            {
                                if (item.value != null)
                                {
                                    sqlCommand.Parameters.AddWithValue("@" + item.column.systemField.ToString(), GetPictureData((byte[])item.value));
                                }
                                break;
                            }
                        case ESystemField.sys_signature:
                            {
                                if (item.value != null)
                                {
                                    byte[] byteImage = (byte[])item.value;
                                    sqlCommand.Parameters.AddWithValue("@" + item.column.systemField.ToString(), byteImage);
                                }
                                break;
                            }
                        case ESystemField.sys_createDate:
                        case ESystemField.sys_printDateTime:
                        case ESystemField.sys_photoTakenDateTime:
                        case ESystemField.sys_updateDate:
                        case ESystemField.sys_expiryDate:
                        case ESystemField.sys_encodingDateTime:
                            {
                                if (item.value != null)
                                    sqlCommand.Parameters.AddWithValue("@" + item.column.systemField.ToString(), (DateTime)item.value);
                                break;
                            }
                        default:
                            break;
                    }
                }

                sqlCommand.ExecuteNonQuery();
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
            }
        }

        // Die Methode ermittelt die nächste freie Kartennummer und
        // setzt sie für den Customer-Datensatz.
        public override bool GetGlobalMaxNumber(List<IDO360_CardType> layouts, ref CCustomerData customerData, BigInteger from, BigInteger to)
        {
            // The maximum is taken over the per-category highest card ids of the active mapping,
            // leaving out categories that belong to a card type marked autoNum in layouts. The
            // next number within [from, to] is then assigned to the customer's reference row.
            bool nextFree = true;

            // The using disposes the transaction. TABLOCKX with HOLDLOCK takes an exclusive lock
            // on the whole CUSTOMER_DATA table until commit or rollback. Concurrent callers wait
            // and cannot read the same maximum before this call has written its number.
            using (SqlTransaction transaction = sqlConnection.BeginTransaction())
            {
                try
                {
                    string query = $@"SELECT MAX([{RequiredCustomerFields.CARD_ID}]),[{RequiredCustomerFields.CATEGORY_FIELD}] " +                             // Cardids + Cardtype wählen
                                        $"FROM {databaseConfiguration.schema}[{DB_Tables.CUSTOMER_DATA}] WITH (TABLOCKX, HOLDLOCK) " +
                                        $"WHERE " +
                                        $"[{CustomerTableReference.CUSTOMER_MAPPING_ID}]={frmMainApp.GetSysConfig().activeTableID} " +
                                        $"GROUP BY [{RequiredCustomerFields.CATEGORY_FIELD}];";

                    SqlCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.Transaction = transaction;
                    sqlCommand.CommandText = query;

                    List<List<object>> res = new List<List<object>>();
                    // Rows are read here instead of through Select because this command has to run
                    // inside the transaction.
                    using (SqlDataReader reader = sqlCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (reader.FieldCount > 0)
                            {
                                List<object> items = new List<object>();
                                for (int i = 0; i < reader.FieldCount; i++)
                                {
                                    if (reader.IsDBNull(i))
                                    {
                                        items.Add(null);
                                    }
                                    else
                                    {
                                        items.Add(reader.GetValue(i));
                                    }
                                }
                                res.Add(items);
                            }
                        }
                    }


                    // Wir iterieren durch die ausgelesenen Rows.
                    List<BigInteger> cardIDData = new List<BigInteger>();
                    // Each row holds the highest card id of one category within the active
                    // mapping. A null category counts as 0, and a null maximum as 0.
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

                    // After sorting, the last entry is the largest remaining maximum. When no rows
                    // remain, newMax stays 0.
                    if (cardIDData.Count > 0)
                    {
                        cardIDData = cardIDData.OrderBy(x => x).Distinct().ToList();
                    }

                    BigInteger newMax = 0;
                    if (cardIDData.Count > 0)
                        newMax = cardIDData[cardIDData.Count - 1];

                    // from and to are both inclusive. A maximum in [from, to) becomes maximum + 1,
                    // one below from becomes from, and one at or above to means the range is
                    // exhausted. Example with from 100 and to 200: max 150 gives 151, max 40 gives
                    // 100, max 200 gives false. With from 0 and no rows, 0 lies in range and the
                    // first number is 1.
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
                        nextFree = false;
                    }

                    if (nextFree)
                    {
                        // SetCardId places the number into customerData first. The update below
                        // then writes it to the customer's existing reference row, found by
                        // mapping id and customer key.
                        DatabaseWrapper.SetCardId(newMax, ref customerData);

                        query = $"SELECT {CustomerTableReference.CUSTOMER_REF_ID} " +                       // Uid
                                $"FROM {databaseConfiguration.schema}{DB_Tables.CUSTOMER_DATA} " +
                                $"WHERE {CustomerTableReference.CUSTOMER_MAPPING_ID}={frmMainApp.GetSysConfig().activeTableID} AND {CustomerTableReference.CUSTOMER_TABLE_ID}='{EscStr(customerData.primaryKeyValue?.ToString() ?? "")}';";
                        sqlCommand.CommandText = query;
                        object uidRaw = sqlCommand.ExecuteScalar();
                        // ExecuteScalar returns null when no row matches, and Convert.ToInt32
                        // turns that into 0. A customer without a reference row therefore yields
                        // false, and the number is not written to the table.
                        int uid = (uidRaw != DBNull.Value) ? Convert.ToInt32(uidRaw) : 0;
                        if (uid > 0)
                        {
                            query = $"UPDATE {databaseConfiguration.schema}[{DB_Tables.CUSTOMER_DATA}] " +
                                    $"SET {RequiredCustomerFields.CARD_ID}={newMax} " +
                                    $"WHERE {CustomerTableReference.CUSTOMER_REF_ID}={uid};";
                            sqlCommand.CommandText = query;
                            sqlCommand.ExecuteNonQuery();
                        }
                        else
                        {
                            nextFree = false;
                        }
                    }

                    // The commit also runs when nextFree is false, which releases the table lock.
                    // Any exception rolls back and returns false.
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

        // Die Methode ermittelt die nächste freie Kartennummer des Kartenformats und
        // setzt sie für den Customer-Datensatz.
        public override bool GetMaxCardnumber(int cardTypeId, ref CCustomerData customerData, BigInteger from, BigInteger to)
        {
            // Uses the same range rule as GetGlobalMaxNumber for one category. The maximum is read
            // directly with MAX over rows of cardTypeId in the active mapping, under the same
            // exclusive table lock.
            bool nextFree = true;

            using (SqlTransaction transaction = sqlConnection.BeginTransaction())
            {
                try
                {
                    string query = $"SELECT MAX([{RequiredCustomerFields.CARD_ID}]) " +           // Cardids
                        $"FROM {databaseConfiguration.schema}[{DB_Tables.CUSTOMER_DATA}] WITH (TABLOCKX, HOLDLOCK) " +
                        $"WHERE " +
                        $"[{RequiredCustomerFields.CATEGORY_FIELD}]={cardTypeId} AND [{CustomerTableReference.CUSTOMER_MAPPING_ID}]={frmMainApp.GetSysConfig().activeTableID};";          // Cardtype

                    SqlCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.Transaction = transaction;
                    sqlCommand.CommandText = query;
                    object res = sqlCommand.ExecuteScalar();

                    // MAX over no rows still returns one row holding NULL, seen as DBNull, which
                    // counts as 0. The range rule then picks from, or 1 when from is 0 and to is
                    // above 0.
                    BigInteger newMax = (res != DBNull.Value) ? BigInteger.Parse(res.ToString()) : 0;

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
                        nextFree = false;
                    }

                    if (nextFree)
                    {
                        DatabaseWrapper.SetCardId(newMax, ref customerData);

                        query = $"SELECT {CustomerTableReference.CUSTOMER_REF_ID} " +                       // Uid
                                $"FROM {databaseConfiguration.schema}{DB_Tables.CUSTOMER_DATA} " +
                                $"WHERE {CustomerTableReference.CUSTOMER_MAPPING_ID}={frmMainApp.GetSysConfig().activeTableID} AND {CustomerTableReference.CUSTOMER_TABLE_ID}='{EscStr(customerData.primaryKeyValue?.ToString() ?? "")}';";
                        sqlCommand.CommandText = query;
                        object uidRaw = sqlCommand.ExecuteScalar();
                        int uid = (uidRaw != DBNull.Value) ? Convert.ToInt32(uidRaw) : 0;
                        if (uid > 0)
                        {
                            query = $"UPDATE {databaseConfiguration.schema}[{DB_Tables.CUSTOMER_DATA}] " +
                                $"SET {RequiredCustomerFields.CARD_ID}={newMax} WHERE {CustomerTableReference.CUSTOMER_REF_ID}={uid};";
                            sqlCommand.CommandText = query;
                            sqlCommand.ExecuteNonQuery();
                        }
                        else
                        {
                            nextFree = false;
                        }
                    }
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

        // Die Methode ermittelt die nächste freie Kartennummer über eine eigene Verbindung und
        // setzt sie für den Customer-Datensatz.
        public bool GetGlobalMaxNumberTEST(int id, List<IDO360_CardType> layouts, ref CCustomerData customerData, BigInteger from, BigInteger to)
        {
            // This variant of GetGlobalMaxNumber opens its own SqlConnection from the same
            // configuration and writes start, lock and commit timestamps tagged with id to the
            // console. Parallel calls therefore share no transaction state, and the output shows
            // the order in which the table lock serializes them. It returns false when the
            // connection cannot be opened.
            Console.WriteLine($"{DateTime.Now}: Global MAX Num Start {id}");

            bool nextFree = true;
            // Verbindung zur DB aufbauen
            SqlConnection connection = new SqlConnection(
                "Data Source=" + databaseConfiguration.server + ((string.IsNullOrEmpty(databaseConfiguration.port)) ? "" : "," + databaseConfiguration.port) + ";Initial Catalog='" + EscStr(databaseConfiguration.dbName) + "';" +
                ((databaseConfiguration.useEncrypt == 1) ? "Encrypt=true;TrustServerCertificate=false;" : "")
                + "Integrated Security=" + ((databaseConfiguration.useWinAuth == 1) ? "SSPI" : "false") + ";" +
                ((databaseConfiguration.useWinAuth == 1) ? "" : "User id=" + databaseConfiguration.user + ";Password=" + databaseConfiguration.password.Decrypt() + ";")
            );
            try
            {
                connection.Open();
            }
            catch (Exception)
            {
                return false;
            }

            using (SqlTransaction transaction = connection.BeginTransaction())
            {
                try
                {
                    string query = $"SELECT MAX([{RequiredCustomerFields.CARD_ID}]),[{RequiredCustomerFields.CATEGORY_FIELD}] " +                             // Cardids + Cardtype wählen
                                        $"FROM {databaseConfiguration.schema}[{DB_Tables.CUSTOMER_DATA}] WITH (TABLOCKX, HOLDLOCK) " +
                                        $"WHERE " +
                                        $"[{CustomerTableReference.CUSTOMER_MAPPING_ID}]={frmMainApp.GetSysConfig().activeTableID} " +
                                        $"GROUP BY [{RequiredCustomerFields.CATEGORY_FIELD}];";

                    SqlCommand sqlCommand = connection.CreateCommand();
                    sqlCommand.Transaction = transaction;
                    sqlCommand.CommandText = query;

                    List<List<object>> res = new List<List<object>>();
                    using (SqlDataReader reader = sqlCommand.ExecuteReader())
                    {
                        // The lock line is printed once ExecuteReader has returned, at which point
                        // the exclusive table lock is already held.
                        Console.WriteLine($"{DateTime.Now}: global MAX Num Lock {id}");
                        while (reader.Read())
                        {
                            if (reader.FieldCount > 0)
                            {
                                List<object> items = new List<object>();
                                for (int i = 0; i < reader.FieldCount; i++)
                                {
                                    if (reader.IsDBNull(i))
                                    {
                                        items.Add(null);
                                    }
                                    else
                                    {
                                        items.Add(reader.GetValue(i));
                                    }
                                }
                                res.Add(items);
                            }
                        }
                    }


                    // Wir iterieren durch die ausgelesenen Rows.
                    List<BigInteger> cardIDData = new List<BigInteger>();
                    // From here on, the filtering, range rule and reference-row update are
                    // identical to GetGlobalMaxNumber, except that they run on the private
                    // connection.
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

                    if (cardIDData.Count > 0)
                    {
                        cardIDData = cardIDData.OrderBy(x => x).Distinct().ToList();
                    }

                    BigInteger newMax = 0;
                    if (cardIDData.Count > 0)
                        newMax = cardIDData[cardIDData.Count - 1];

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
                        nextFree = false;
                    }

                    if (nextFree)
                    {
                        DatabaseWrapper.SetCardId(newMax, ref customerData);

                        query = $"SELECT {CustomerTableReference.CUSTOMER_REF_ID} " +                       // Uid
                                $"FROM {databaseConfiguration.schema}{DB_Tables.CUSTOMER_DATA} " +
                                $"WHERE {CustomerTableReference.CUSTOMER_MAPPING_ID}={frmMainApp.GetSysConfig().activeTableID} AND {CustomerTableReference.CUSTOMER_TABLE_ID}='{EscStr(customerData.primaryKeyValue?.ToString() ?? "")}';";
                        sqlCommand.CommandText = query;
                        object uidRaw = sqlCommand.ExecuteScalar();
                        int uid = (uidRaw != DBNull.Value) ? Convert.ToInt32(uidRaw) : 0;
                        if (uid > 0)
                        {
                            query = $"UPDATE {databaseConfiguration.schema}[{DB_Tables.CUSTOMER_DATA}] " +
                                    $"SET {RequiredCustomerFields.CARD_ID}={newMax} WHERE {CustomerTableReference.CUSTOMER_REF_ID}={uid};";
                            sqlCommand.CommandText = query;
                            sqlCommand.ExecuteNonQuery();
                        }
                        else
                        {
                            nextFree = false;
                        }
                    }

                    transaction.Commit();
                    Console.WriteLine($"{DateTime.Now}: global MAX Num Commit {id}");
                }
                catch (Exception)
                {
                    nextFree = false;
                    transaction.Rollback();
                }
            }

            return nextFree;
        }

        // Die Methode ermittelt die nächste freie Kartennummer des Kartenformats über eine eigene Verbindung und
        // setzt sie für den Customer-Datensatz.
        public bool GetMaxCardnumberTEST(int id, int cardTypeId, ref CCustomerData customerData, BigInteger from, BigInteger to)
        {
            // A console-traced variant of GetMaxCardnumber on its own connection, with the
            // identical range rule and reference-row update. It returns false if the connection
            // cannot be opened.
            Console.WriteLine($"{DateTime.Now}: Cardtype MAX Num Start {id}");
            bool nextFree = true;
            // Verbindung zur DB aufbauen
            SqlConnection connection = new SqlConnection(
                "Data Source=" + databaseConfiguration.server + ((string.IsNullOrEmpty(databaseConfiguration.port)) ? "" : "," + databaseConfiguration.port) + ";Initial Catalog='" + EscStr(databaseConfiguration.dbName) + "';" +
                ((databaseConfiguration.useEncrypt == 1) ? "Encrypt=true;TrustServerCertificate=false;" : "")
                + "Integrated Security=" + ((databaseConfiguration.useWinAuth == 1) ? "SSPI" : "false") + ";" +
                ((databaseConfiguration.useWinAuth == 1) ? "" : "User id=" + databaseConfiguration.user + ";Password=" + databaseConfiguration.password.Decrypt() + ";")
            );
            try
            {
                connection.Open();
            }
            catch (Exception)
            {
                return false;
            }

            using (SqlTransaction transaction = connection.BeginTransaction())
            {
                try
                {
                    string query = $"SELECT MAX([{RequiredCustomerFields.CARD_ID}]) " +           // Cardids
                        $"FROM {databaseConfiguration.schema}[{DB_Tables.CUSTOMER_DATA}] WITH (TABLOCKX, HOLDLOCK) " +
                        $"WHERE " +
                        $"[{RequiredCustomerFields.CATEGORY_FIELD}]={cardTypeId} AND [{CustomerTableReference.CUSTOMER_MAPPING_ID}]={frmMainApp.GetSysConfig().activeTableID}";          // Cardtype

                    SqlCommand sqlCommand = connection.CreateCommand();
                    sqlCommand.Transaction = transaction;
                    sqlCommand.CommandText = query;
                    object res = sqlCommand.ExecuteScalar();

                    // Printed after ExecuteScalar, so the table lock is already held when the line
                    // appears.
                    Console.WriteLine($"{DateTime.Now}: Cardtype MAX Num Lock {id}");

                    BigInteger newMax = (res != DBNull.Value) ? BigInteger.Parse(res.ToString()) : 0;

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
                        nextFree = false;
                    }

                    if (nextFree)
                    {
                        DatabaseWrapper.SetCardId(newMax, ref customerData);

                        query = $"SELECT {CustomerTableReference.CUSTOMER_REF_ID} " +                       // Uid
                                $"FROM {databaseConfiguration.schema}{DB_Tables.CUSTOMER_DATA} " +
                                $"WHERE {CustomerTableReference.CUSTOMER_MAPPING_ID}={frmMainApp.GetSysConfig().activeTableID} AND {CustomerTableReference.CUSTOMER_TABLE_ID}='{EscStr(customerData.primaryKeyValue?.ToString() ?? "")}';";
                        sqlCommand.CommandText = query;
                        object uidRaw = sqlCommand.ExecuteScalar();
                        int uid = (uidRaw != DBNull.Value) ? Convert.ToInt32(uidRaw) : 0;
                        if (uid > 0)
                        {
                            query = $"UPDATE {databaseConfiguration.schema}[{DB_Tables.CUSTOMER_DATA}] " +
                                $"SET {RequiredCustomerFields.CARD_ID}={newMax} WHERE {CustomerTableReference.CUSTOMER_REF_ID}={uid};";
                            sqlCommand.CommandText = query;
                            sqlCommand.ExecuteNonQuery();
                        }
                        else
                        {
                            nextFree = false;
                        }
                    }

                    transaction.Commit();

                    Console.WriteLine($"{DateTime.Now}: Cardtype MAX Num COMMITTED {id}");
                }
                catch (Exception)
                {
                    nextFree = false;
                    transaction.Rollback();
                }
            }

            return nextFree;
        }

        // Die Methode implementiert bzw. überschreibt die Datensätze, anhand der Parameter in der Tabelle für gespeicherte Reports.
        public override void UpdatePrintReport(PrintReport report)
        {
            // The name is written as an escaped literal. Content and the JSON of options are bound
            // as parameters, and null or empty content becomes an empty string. Errors are rolled
            // back and logged.
            string query = string.Format("UPDATE {0}{1} ", databaseConfiguration.schema, DB_Tables.REPORT) +
                "SET " +
                string.Format("{0}='{1}',", TableReport.REPORT_NAME, EscStr(report.name)) +
                string.Format("{0}=@p1, {1}=@p2 ", TableReport.REPORT_CONTENT, TableReport.REPORT_EXTRA_CONFIG) +
                string.Format("WHERE {0}={1};", TableReport.REPORT_ID, report.id);

            SqlTransaction transaction = sqlConnection.BeginTransaction();

            SqlCommand sqlCommand = sqlConnection.CreateCommand();
            sqlCommand.Transaction = transaction;
            sqlCommand.CommandText = query;

            sqlCommand.Parameters.AddWithValue("@p1", (!string.IsNullOrEmpty(report.content)) ? report.content ?? "" : "");
            sqlCommand.Parameters.AddWithValue("@p2", Newtonsoft.Json.JsonConvert.SerializeObject((report.options)));
            try
            {
                sqlCommand.ExecuteNonQuery();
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
                ErrorLog.CreateEntry("DB", "Updating print report failed: " + ex.Message, LogType.ERROR);
            }
        }

        // Die Methode trägt den Report in der Datenbank ein, als neuen Eintrag in der entsprechende Tabelle.
        public override void SaveNewPrintReport(string content, string name)
        {
            // Only name and content are stored. The options column that UpdatePrintReport writes
            // is not set here.
            string query = string.Format("INSERT INTO {0}{1} ({2},{3}) ", databaseConfiguration.schema, DB_Tables.REPORT, TableReport.REPORT_NAME, TableReport.REPORT_CONTENT) +
                "VALUES (" +
                "'" + EscStr(name) + "'," +
                "@p1);";

            SqlTransaction transaction = sqlConnection.BeginTransaction();

            SqlCommand sqlCommand = sqlConnection.CreateCommand();
            sqlCommand.Transaction = transaction;
            sqlCommand.CommandText = query;

            sqlCommand.Parameters.AddWithValue("@p1", (!string.IsNullOrEmpty(content)) ? content ?? "" : "");

            try
            {
                sqlCommand.ExecuteNonQuery();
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
                ErrorLog.CreateEntry("DB", "Saving print report failed: " + ex.Message, LogType.ERROR);
            }
        }

        public override void SaveWithStrParam(string statement, string paramValue, string paramName)
        {
            // Runs statement text supplied by the caller with exactly one string parameter.
            // paramName must match the placeholder used in the statement. Errors are rolled back
            // and logged.
            SqlTransaction transaction = sqlConnection.BeginTransaction();

            SqlCommand sqlCommand = sqlConnection.CreateCommand();
            sqlCommand.Transaction = transaction;
            sqlCommand.CommandText = statement;
            sqlCommand.Parameters.AddWithValue(paramName, paramValue);

            try
            {
                sqlCommand.ExecuteNonQuery();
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
                ErrorLog.CreateEntry("DB", "Saving with param failed: " + ex.Message, LogType.ERROR);
            }
        }

        public bool ExecParam(string SQLQUERY, Dictionary<string, string> CustomerValues,
                                    ref List<ScriptButtonResult> results, ref string ErrorMessage)
        {
            // Runs a script of ';'-separated statements inside one transaction and gathers every
            // result into results. %Key% placeholders are replaced by parameters from
            // CustomerValues. Example: CustomerValues ID=42 with SELECT Name FROM T WHERE Id=%ID%
            // runs as ...Id=@paramID with @paramID bound to the string 42.
            bool retVal = true;

            SqlTransaction transaction = sqlConnection.BeginTransaction();

            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.Transaction = transaction;

                // In der Abfrage auftretende Parameter ersetzen und hinzufügen
                foreach (var query in SQLQUERY.Split(new char[] { ';' }).ToList())
                {
                    // Empty pieces, such as the one after a trailing ';', are skipped.
                    if (!string.IsNullOrEmpty(query))
                    {
                        string queryStr = query;

                        List<SqlParameter> NewParameters = new List<SqlParameter>();

                        foreach (var CustomerValue in CustomerValues)
                        {
                            if (queryStr.Contains("%" + CustomerValue.Key + "%"))
                            {
                                // A placeholder whose value is null or empty cancels the whole
                                // script. Statements that already ran are rolled back, and false
                                // is returned with ErrorMessage untouched.
                                if (string.IsNullOrEmpty(CustomerValue.Value))
                                {
                                    // Bei leeren Werten versuchen wir lieber nicht das Skript auszuführen
                                    transaction.Rollback();
                                    return false;
                                }
                                queryStr = queryStr.Replace("%" + CustomerValue.Key + "%", "@param" + CustomerValue.Key);
                                SqlParameter parameter = new SqlParameter("@param" + CustomerValue.Key, CustomerValue.Value);
                                NewParameters.Add(parameter);
                            }
                        }

                        sqlCommand.CommandText = queryStr;
                        // Parameters are cleared for every piece because one command object is
                        // reused for all of them.
                        sqlCommand.Parameters.Clear();
                        foreach (SqlParameter param in NewParameters)
                        {
                            sqlCommand.Parameters.Add(param);
                        }

                        using (SqlDataReader reader = sqlCommand.ExecuteReader())
                        {
                            // Every result set of a piece is walked. Each cell of each row becomes
                            // a Select entry carrying its column name. A result without rows adds
                            // one NonQuery entry with RecordsAffected, which is -1 for SELECT
                            // statements, so a SELECT returning no rows also shows up as NonQuery.
                            do
                            {
                                if (reader.HasRows == true)
                                {
                                    while (reader.Read())
                                    {
                                        for (int i = 0; i < reader.FieldCount; i++)
                                        {
                                            string ColumnName = reader.GetName(i);
                                            object Value = reader.GetValue(i);
                                            results.Add(new ScriptButtonResult()
                                            {
                                                columnName = ColumnName,
                                                value = Value,
                                                affectedRows = 0,
                                                resultType = SqlResultType.Select
                                            });
                                        }

                                    }
                                }
                                else
                                {
                                    results.Add(new ScriptButtonResult()
                                    {
                                        columnName = "",
                                        value = null,
                                        affectedRows = reader.RecordsAffected,
                                        resultType = SqlResultType.NonQuery
                                    });
                                }

                            } while (reader.NextResult());
                        }
                    }
                }
                transaction.Commit();
            }
            catch (Exception ex)
            {
                // Any error sets ErrorMessage to the exception message, logs it and rolls back.
                // results may already hold entries from pieces that ran before the error.
                retVal = false;
                ErrorMessage = ex.Message;
                ErrorLog.CreateEntry("DB (SQL SCRIPT)", ex.Message, LogType.ERROR);
                try
                {
                    transaction.Rollback();
                }
                catch (Exception exc)
                {
                    ErrorMessage = ErrorMessage + " (with rollback error)";
                    ErrorLog.CreateEntry("DB ROLLBACK(SQL SCRIPT)", exc.Message, LogType.ERROR);
                }
            }

            return retVal;
        }

        // Die Methode trägt einen neuen Export-Eintrag ein.
        // Je nach Action wird die Tabelle mit den jeweiligen Zieldaten befüllt.
        public override void InsertAutoExportValues(ExportAction action, int cardtypeId, int mappingId, string oldData, string newData)
        {
            // Records one export action with card type and mapping id as literals and the old and
            // new data as parameters. Errors are rolled back and logged.
            SqlTransaction transaction = sqlConnection.BeginTransaction();
            SqlCommand sqlCommand = sqlConnection.CreateCommand();

            sqlCommand.Transaction = transaction;

            string query = "INSERT INTO " + databaseConfiguration.schema + AutoExportLibrary.autoExportTable + " (" +
                string.Format("{0},", AutoExportTable.action) +
                string.Format("{0},", AutoExportTable.cardtypeId) +
                string.Format("{0},", AutoExportTable.mappingId) +
                string.Format("{0},", AutoExportTable.oldData) +
                string.Format("{0}", AutoExportTable.newData) +
                ") VALUES (" +
                string.Format("{0},", (int)action) +
                string.Format("{0},", cardtypeId) +
                string.Format("{0},", mappingId) +
                "@pOldData,@pNewData);";

            sqlCommand.CommandText = query;
            sqlCommand.Parameters.AddWithValue("@pOldData", oldData);
            sqlCommand.Parameters.AddWithValue("@pNewData", newData);

            try
            {
                sqlCommand.ExecuteNonQuery();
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
                ErrorLog.CreateEntry("DB", "Saving into auto export failed: " + ex.Message, LogType.ERROR);
            }
        }

        public override string GetPrimaryKey(string tableName, string schema)
        {
            string pk = "";

            if (string.IsNullOrEmpty(schema))
                schema = "dbo";
            // The schema defaults to dbo and has its dots removed before being compared with
            // TABLE_SCHEMA.
            schema = schema.Replace(".", "");

            try
            {
                string query = "SELECT Col.Column_Name from INFORMATION_SCHEMA.TABLE_CONSTRAINTS Tab,INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE Col" +
                " WHERE Col.Constraint_Name = Tab.Constraint_Name AND Col.Table_Name = Tab.Table_Name AND Tab.Constraint_Type = 'PRIMARY KEY'" +
                " AND Col.Table_Name = '" + EscStr(tableName) + "' AND Tab.TABLE_SCHEMA = '" + EscStr(schema) + "'";

                // Takes the first column reported for the table's PRIMARY KEY constraint. For a
                // composite key this is one of its columns, since no ordering is given. No key, or
                // any error, returns an empty string.
                pk = SingleSelect(query)[0].ToString();
            }
            catch (Exception)
            {
            }

            return pk;
        }

        public override Dictionary<int, int> GetCustomerCounterFromTable(CustomerField cardtypeField, List<IDO360_CardType> cardTypes, string tableName)
        {
            Dictionary<int, int> ret = new Dictionary<int, int>();

            // Counts rows per card type value in tableName, ignoring NULLs. COUNT yields an int,
            // which the casts below rely on.
            string query = "SELECT COUNT([" + cardtypeField.name + "]),[" + cardtypeField.name + "] FROM [" + DatabaseWrapper.GetShemaName() + "].[" + tableName + "]"
                            + " WHERE [" + cardtypeField.name + "] IS NOT NULL" + DatabaseWrapper.GetObsaviaString() + " GROUP BY [" + cardtypeField.name + "];";

            foreach (var item in Select(query))
            {
                // For Integer or Bigint columns the stored value is the card type id itself.
                // Otherwise the stored text is matched to a card type name. Example: three rows
                // holding the name of the card type with id 4 give the entry 4 → 3, and text
                // matching no card type is left out.
                if (cardtypeField.type == DB_DataType.Integer || cardtypeField.type == DB_DataType.Bigint) // Kartenformat-ID
                {
                    ret.Add(Convert.ToInt32(item[1]), (int)item[0]);
                }
                else // Kartenformat-Name
                {
                    try
                    {
                        string cardType = item[1] as string;
                        // If two card types share a name, only the first one in cardTypes receives
                        // the count.
                        foreach (var type in cardTypes)
                        {
                            if (type.name.Equals(cardType))
                            {
                                ret.Add(type.cardTypeId, (int)item[0]);
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Ignored
                    }
                }
            }

            return ret;
        }

        public override string GetCustomerCardtypeFromTable(string customerID, string columnName)
        {
            string cardType = "";

            // columnName is inserted without brackets and also used to read the reader, so it must
            // be the bare column name. A NULL value converts to an empty string, as do a missing
            // row and any error.
            string query = "SELECT " + columnName + " FROM [" + DatabaseWrapper.GetShemaName() + "].[" + frmMainApp.GetSysConfig().customerTable + "]"
                            + " WHERE " + frmMainApp.GetSysConfig().customerPrimaryKey + "=@pCustomerID" + DatabaseWrapper.GetObsaviaString() + ";";
            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = query;
                sqlCommand.Parameters.AddWithValue("@pCustomerID", customerID);
                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        cardType = System.Convert.ToString(reader[columnName]);
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }

            return cardType;
        }

        public override string GetCustomerIDFromCustomerTable(CustomerField column, object value, string customerTable, string pk)
        {
            string customerID = "";

            // Returns the key of the first row whose column equals value. When several rows match,
            // which one comes first is not defined. AddWithValue infers the parameter type from
            // the value's runtime type.
            string query = "SELECT [" + pk + "] FROM [" + DatabaseWrapper.GetShemaName() + "].[" + customerTable + "] WHERE [" + column.name + "]=@pSearchValue;";
            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = query;
                sqlCommand.Parameters.AddWithValue("@pSearchValue", value);

                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        customerID = System.Convert.ToString(reader[pk]);
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }

            return customerID;
        }

        public override string GetPictureNameFromCustomerTable(string customerID, PictureConfiguration config)
        {
            string pictureName = "";

            // Reads config.pictureField for the customer by key. No row, a NULL value or any error
            // all give an empty string.
            string query = "SELECT [" + config.pictureField + "] FROM [" + DatabaseWrapper.GetShemaName() + "].[" + frmMainApp.GetSysConfig().customerTable + "] WHERE [" + frmMainApp.GetSysConfig().customerPrimaryKey + "]=@pSearchValue;";
            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = query;
                sqlCommand.Parameters.AddWithValue("@pSearchValue", customerID);
                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        pictureName = System.Convert.ToString(reader[config.pictureField]);
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }

            return pictureName;
        }

        public override void UpdatePictureNameInCustomerTable(string Id, string column, string value)
        {
            SqlTransaction transaction = sqlConnection.BeginTransaction();
            string paramValue = string.IsNullOrEmpty(value) ? "" : value;
            // column is inserted without brackets, so it must be a plain column name. An empty or
            // null value is stored as an empty string, never NULL. A failure is rolled back
            // without logging.
            string query = "UPDATE [" + DatabaseWrapper.GetShemaName() + "].[" + frmMainApp.GetSysConfig().customerTable + "] SET " + column + "=@insertValue WHERE " + frmMainApp.GetSysConfig().customerPrimaryKey + "=@pIdentifier;";
            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = query;
                sqlCommand.Transaction = transaction;
                sqlCommand.Parameters.AddWithValue("@insertValue", paramValue);
                sqlCommand.Parameters.AddWithValue("@pIdentifier", Id);
                sqlCommand.ExecuteNonQuery();

                transaction.Commit();
            }
            catch (Exception)
            {
                transaction.Rollback();
            }
        }

        public override List<string> SelectValues(List<string> colums, string customerId, bool customerTable)
        {
            // Returns the requested columns of one customer as strings, in the order of colums.
            // The source is either the configured customer table or the reference table of the
            // active mapping. No row gives an empty list, and query errors propagate to the
            // caller.
            List<string> values = new List<string>();

            if (colums.Count == 0)
            {
                return values;
            }

            //colums strippen falls Array-Style
            string dbColumns = "";
            foreach (var col in colums)
            {
                // Each name loses its brackets and everything from its first comma onward:
                // [sys_cardId],x becomes sys_cardId.
                string colTemp = col.Replace("[", "").Replace("]", "");
                try
                {
                    colTemp = colTemp.Split(',').ToList().First();
                }
                catch (Exception) { }
                dbColumns += colTemp + ",";
            }

            if (!string.IsNullOrEmpty(dbColumns))
            {
                dbColumns = dbColumns.Substring(0, dbColumns.Length - 1);
            }

            // For the reference table the sys_ text is removed, so sys_cardId selects the cardId
            // column.
            if (!customerTable)
                dbColumns = dbColumns.Replace("sys_", "");

            string query;
            if (customerTable)
                query = "SELECT " + dbColumns + " FROM " + "[" + DatabaseWrapper.GetShemaName() + "].[" + frmMainApp.GetSysConfig().customerTable + "] WHERE [" + frmMainApp.GetSysConfig().customerPrimaryKey + "]=@pCustomerId" + ";";
            else
                query = "SELECT " + dbColumns + " FROM " + databaseConfiguration.schema + DB_Tables.CUSTOMER_DATA + " WHERE " + CustomerTableReference.CUSTOMER_TABLE_ID + "=@pCustomerId" + $" AND {CustomerTableReference.CUSTOMER_MAPPING_ID}={frmMainApp.GetSysConfig().activeTableID};";

            SqlCommand sqlCommand = sqlConnection.CreateCommand();
            sqlCommand.CommandText = query;
            sqlCommand.Parameters.AddWithValue("@pCustomerId", customerId);

            using (SqlDataReader reader = sqlCommand.ExecuteReader())
            {
                if (reader.Read())
                {
                    foreach (string s in colums)
                    {
                        string colTemp = s.Replace("[", "").Replace("]", "");
                        try
                        {
                            colTemp = colTemp.Split(',').ToList().First();
                            colTemp = colTemp.Replace("sys_", "");
                        }
                        catch (Exception) { }
                        // Values are read back by the same cleaned name with sys_ removed. A NULL
                        // value becomes an empty string through Convert.ToString.
                        values.Add(System.Convert.ToString(reader[colTemp]));
                    }
                }
            }

            return values;
        }

        public override bool CustomerTableContainsCardtype(string customerId, string cardtypeColumn)
        {
            // The answer is false only when the customer row exists and its card type column is
            // NULL or empty. No matching row and any error both answer true.
            bool ret = true;

            string query = "SELECT " + cardtypeColumn + " FROM [" + DatabaseWrapper.GetShemaName() + "].[" + frmMainApp.GetSysConfig().customerTable + "]"
                            + " WHERE [" + frmMainApp.GetSysConfig().customerPrimaryKey + "]=@pSearchValue" + DatabaseWrapper.GetObsaviaString() + ";";
            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = query;
                sqlCommand.Parameters.AddWithValue("@pSearchValue", customerId);
                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        if (string.IsNullOrEmpty(System.Convert.ToString(reader[cardtypeColumn])))
                        {
                            ret = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }

            return ret;
        }

        // Zerlegt eine kommagetrennte Werteliste (Zahlen oder 'Text' bzw. N'Text') in einzelne Werte.
        internal static List<string> SplitValueList(string list)
        {
            // Parses 1, N'a''b', 'c,d' , x into 1, a'b, c,d and x. An N before an apostrophe is
            // dropped, quoted items keep commas and spaces, and a doubled apostrophe becomes one.
            // Text between a closing apostrophe and the next comma is discarded, and unquoted
            // items are trimmed.
            List<string> items = new List<string>();
            int i = 0;
            while (i < list.Length)
            {
                while (i < list.Length && char.IsWhiteSpace(list[i])) i++;
                // Only an N or n directly followed by an apostrophe counts as the prefix. An
                // unquoted item that merely starts with N keeps it.
                if (i + 1 < list.Length && (list[i] == 'N' || list[i] == 'n') && list[i + 1] == '\'') i++;
                StringBuilder sb = new StringBuilder();
                if (i < list.Length && list[i] == '\'')
                {
                    i++;
                    while (i < list.Length)
                    {
                        if (list[i] == '\'')
                        {
                            if (i + 1 < list.Length && list[i + 1] == '\'')
                            {
                                sb.Append('\'');
                                i += 2;
                                continue;
                            }
                            i++;
                            break;
                        }
                        sb.Append(list[i]);
                        i++;
                    }
                    while (i < list.Length && list[i] != ',') i++;
                    items.Add(sb.ToString());
                }
                else
                {
                    while (i < list.Length && list[i] != ',') sb.Append(list[i++]);
                    items.Add(sb.ToString().Trim());
                }
                // Steps past the comma. A trailing comma therefore adds no empty item, while two
                // adjacent commas add one: 1,,2 gives 1, an empty item and 2. An empty input
                // yields an empty list.
                i++;
            }
            return items;
        }

        private bool isTextColumn(DB_DataType type)
        {
            // Memo, String, WChar and WString count as text. GUID, numbers, dates, Bool and binary
            // do not.
            bool text = false;
            switch (type)
            {
                case DB_DataType.Memo:
                case DB_DataType.String:
                case DB_DataType.WChar:
                case DB_DataType.WString:
                    text = true;
                    break;
            }
            return text;
        }

        public override List<string> SearchCustomerData(SystemConfiguration sysConfig, DbSearchRequest searchData, List<string> filteredIDs)
        {
            List<string> customerIDs = new List<string>();

            // With no pre-filtered ids there is nothing to search, so the result is empty. With no
            // search term, the pre-filtered ids are returned unchanged.
            if (filteredIDs.Count == 0)
            {
                return customerIDs;
            }

            if (string.IsNullOrEmpty(searchData.searchTerm))
            {
                return filteredIDs;
            }

            string selectPart = "";
            // Only CustomerField entries in searchColumns take part, and binary columns are
            // skipped. Each remaining column contributes one LIKE condition, and the conditions
            // are joined with OR.
            foreach (object field in searchData.searchColumns)
            {
                if (field is CustomerField customerField)
                {
                    if (customerField.type == DB_DataType.Bytearray)
                        continue;

                    if (isTextColumn(customerField.type))
                    {
                        // Text columns are lowered on both sides, making the match
                        // case-insensitive. Other columns rely on SQL Server converting them to
                        // text for LIKE. Only apostrophes are escaped, so % and _ in the term keep
                        // their wildcard meaning. Example: term ab on Name gives LOWER([T].[Name])
                        // LIKE LOWER('%ab%').
                        selectPart += "LOWER([" + sysConfig.customerTable + "].[" + customerField.name + "]) " + "LIKE LOWER('%" + EscStr(searchData.searchTerm) + "%') OR ";
                    }
                    else
                    {
                        selectPart += "[" + sysConfig.customerTable + "].[" + customerField.name + "] " + "LIKE '%" + EscStr(searchData.searchTerm) + "%' OR ";
                    }
                }
            }

            // The last four characters are the space, O, R and space of the final separator.
            if (selectPart.EndsWith("OR "))
            {
                selectPart = selectPart.Substring(0, selectPart.Length - 4);
            }

            if (!string.IsNullOrEmpty(selectPart))
            {
                string selectSearch = "SELECT [" + sysConfig.customerTable + "].[" + sysConfig.customerPrimaryKey + "] FROM [" + DatabaseWrapper.GetShemaName() + "].[" + sysConfig.customerTable + "]" +
                                    " WHERE (" + selectPart + ")" + DatabaseWrapper.GetObsaviaString() + ";";

                try
                {
                    SqlCommand sqlCommand = sqlConnection.CreateCommand();
                    sqlCommand.CommandText = selectSearch;
                    using (SqlDataReader reader = sqlCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string enrtyId = System.Convert.ToString(reader[sysConfig.customerPrimaryKey]);
                            if (!string.IsNullOrEmpty(enrtyId))
                            {
                                customerIDs.Add(enrtyId);
                            }
                        }
                    }

                    // Intersect keeps the order of filteredIDs, so the result is the filtered list
                    // narrowed to the matches. No matches, or no searchable column, give an empty
                    // list.
                    customerIDs = customerIDs.Distinct().ToList();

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
            List<string> customerIDs = new List<string>();

            // Collects every non-empty key of the customer table without duplicates. Unlike the
            // filtered queries, no GetObsaviaString condition is appended. On error, the keys read
            // so far are returned.
            string selectSearch = "SELECT [" + sysConfig.customerPrimaryKey + "] FROM [" + DatabaseWrapper.GetShemaName() + "].[" + sysConfig.customerTable + "];";

            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = selectSearch;
                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string enrtyId = System.Convert.ToString(reader[sysConfig.customerPrimaryKey]);
                        if (!string.IsNullOrEmpty(enrtyId))
                        {
                            customerIDs.Add(enrtyId);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            customerIDs = customerIDs.Distinct().ToList();
            return customerIDs;
        }

        public override List<string> FilterCustomerData(SystemConfiguration sysConfig, DbSearchRequest searchData, List<DbFilterElement> filterRequests, ref bool sortBySystem, string orderBy = "", bool asc = true)
        {
            List<string> customerIDs = new List<string>();

            // The current user's pre-filter is read at every call. It always adds its own
            // condition, which takes precedence over a filter on the same column.
            UserPreFilter userFilter = frmMainApp.GetCurrentUser().preFilter;

            List<SqlParameter> sqlParams = new List<SqlParameter>();

            string orderStatement = "";

            // sortBySystem is set to false only when orderBy names a CustomerField among
            // searchColumns. Otherwise the order falls back to the primary key ascending, and
            // sortBySystem keeps the value passed in.
            if (!string.IsNullOrEmpty(orderBy))
            {
                bool isCustomerColumn = false;
                foreach (var item in searchData.searchColumns)
                {
                    if (item is CustomerField field && field.name.Equals(orderBy))
                    {
                        isCustomerColumn = true;
                        sortBySystem = false;
                        break;
                    }
                }

                if (isCustomerColumn)
                {
                    orderStatement = "ORDER BY [" + sysConfig.customerTable + "].[" + orderBy +
                        "] " + ((asc) ? "ASC" : "DESC");
                }
                else
                {
                    orderStatement = "ORDER BY [" + sysConfig.customerTable + "].[" + sysConfig.customerPrimaryKey + "] ASC";
                }
            }
            else
            {
                orderStatement = "ORDER BY [" + sysConfig.customerTable + "].[" + sysConfig.customerPrimaryKey + "] ASC";
            }

            string selectSearch = "SELECT [" + sysConfig.customerTable + "].[" + sysConfig.customerPrimaryKey + "] FROM [" + DatabaseWrapper.GetShemaName() + "].[" + sysConfig.customerTable + "]";

            string filterPart = "";
            foreach (DbFilterElement filterRequest in filterRequests)
            {
                // Filters on the pre-filter's own column are skipped, compared by name without
                // regard to case, because the pre-filter condition added below already covers that
                // column.
                if (filterRequest == null || filterRequest.customerColumn == null || (userFilter.isSet &&
                                                                                      filterRequest.customerColumn.name.Equals(userFilter.CustomerColumnName,
                                                                                         StringComparison.OrdinalIgnoreCase)))
                    continue;

                switch (filterRequest.filterType)
                {
                    case DbFilterElementType.NONE:
                        break;

                    case DbFilterElementType.CARDTYPE: // ->Wird woanders behandelt
                        break;

                    case DbFilterElementType.DATETIME_BASIC:
                        {
                            string statement = "";
                            if (filterRequest.condition == DbFilterCondition.NULL)
                            {
                                statement += "[" + sysConfig.customerTable + "].[" + filterRequest.customerColumn.name + "] IS NULL";
                            }
                            else
                            {
                                statement += "[" + sysConfig.customerTable + "].[" + filterRequest.customerColumn.name + "] IS NOT NULL";
                            }

                            filterPart += "(" + statement + ") AND ";
                        }
                        break;

                    // Day filters compare against midnight boundaries with an exclusive upper end.
                    // A DATETIME_SPECIFIC day D matches from D 00:00:00 up to but not including
                    // the next midnight, and DATETIME_TO includes its whole end day. The
                    // yyyy-MM-ddTHH:mm:ss literal is read the same whatever the server's language
                    // setting.
                    case DbFilterElementType.DATETIME_SPECIFIC:
                        {
                            string statement = "";
                            statement += "[" + sysConfig.customerTable + "].[" + filterRequest.customerColumn.name + "] >= '" + filterRequest.specificDate.ToString("yyyy-MM-dd") + "T00:00:00' AND [" + sysConfig.customerTable + "].[" + filterRequest.customerColumn.name + "] < '" + filterRequest.specificDate.AddDays(1).ToString("yyyy-MM-dd") + "T00:00:00'";

                            filterPart += "(" + statement + ") AND ";
                        }
                        break;

                    case DbFilterElementType.DATETIME_FROM:
                        {
                            string statement = "";
                            statement += "[" + sysConfig.customerTable + "].[" + filterRequest.customerColumn.name + "] >= '" + filterRequest.dateFrom.ToString("yyyy-MM-dd") + "T00:00:00'";

                            filterPart += "(" + statement + ") AND ";
                        }
                        break;
                    case DbFilterElementType.DATETIME_TO:
                        {
                            string statement = "";
                            statement += "[" + sysConfig.customerTable + "].[" + filterRequest.customerColumn.name + "] < '" + filterRequest.dateTo.AddDays(1).ToString("yyyy-MM-dd") + "T00:00:00'";

                            filterPart += "(" + statement + ") AND ";
                        }
                        break;
                    case DbFilterElementType.DATETIME_FROM_TO:
                        {
                            string statement = "";
                            statement += "[" + sysConfig.customerTable + "].[" + filterRequest.customerColumn.name + "] >= '" + filterRequest.dateFrom.ToString("yyyy-MM-dd") + "T00:00:00' AND [" + sysConfig.customerTable + "].[" + filterRequest.customerColumn.name + "] < '" + filterRequest.dateTo.AddDays(1).ToString("yyyy-MM-dd") + "T00:00:00'";

                            filterPart += "(" + statement + ") AND ";
                        }
                        break;

                    case DbFilterElementType.OTHER:
                        {
                            string statement = "";
                            // NULL gives IS NULL. NOT_IN binds each value from SplitValueList as
                            // its own parameter and also admits NULL rows, which NOT IN alone
                            // would exclude. An empty notNullValue means IS NOT NULL. Anything
                            // else becomes an equality with an escaped literal.
                            if (filterRequest.condition == DbFilterCondition.NULL)
                            {
                                statement += "[" + sysConfig.customerTable + "].[" + filterRequest.customerColumn.name + "] IS NULL";
                            }
                            else if (filterRequest.condition == DbFilterCondition.NOT_IN)
                            {
                                List<string> notInNames = new List<string>();
                                foreach (string notInValue in SplitValueList(filterRequest.notNullValue ?? ""))
                                {
                                    // Names come from the current parameter count, so they stay
                                    // unique across filters. Two values give @paramNotIn0 and
                                    // @paramNotIn1, and a later NOT_IN filter continues at
                                    // @paramNotIn2.
                                    string notInName = "@paramNotIn" + sqlParams.Count;
                                    sqlParams.Add(new SqlParameter(notInName, notInValue));
                                    notInNames.Add(notInName);
                                }
                                statement += "[" + sysConfig.customerTable + "].["
                                             + filterRequest.customerColumn.name + "] "
                                             + "NOT IN (" + string.Join(",", notInNames) + ")"
                                             + " OR [" + sysConfig.customerTable + "].[" + filterRequest.customerColumn.name + "] IS NULL";
                            }
                            else if (string.IsNullOrEmpty(filterRequest.notNullValue))
                            {
                                statement += "[" + sysConfig.customerTable + "].[" + filterRequest.customerColumn.name + "] IS NOT NULL";
                            }
                            else
                            {
                                statement += "[" + sysConfig.customerTable + "].[" + filterRequest.customerColumn.name + "]='" + EscStr(filterRequest.notNullValue) + "'";
                            }

                            filterPart += "(" + statement + ") AND ";
                        }
                        break;
                }
            }

            // A value containing '-' becomes an inclusive BETWEEN of its first two parts: 100-200
            // gives BETWEEN '100' AND '200', bound as strings. The text null, in any case, gives
            // IS NULL. Anything else becomes an equality.
            if (userFilter.isSet)
            {
                string userFilterValue = userFilter.CustomerColumnValue.Trim();
                if (userFilterValue.Contains("-"))
                {
                    filterPart += "([" + sysConfig.customerTable + "].[" + userFilter.CustomerColumnName + "] " + "BETWEEN @paramUserFilter1 AND @paramUserFilter2) AND ";
                    SqlParameter param = new SqlParameter("@paramUserFilter1", userFilterValue.Split('-')[0]);
                    sqlParams.Add(param);
                    param = new SqlParameter("@paramUserFilter2", userFilterValue.Split('-')[1]);
                    sqlParams.Add(param);
                }
                else if (userFilter.CustomerColumnValue.Equals("null", StringComparison.OrdinalIgnoreCase))
                {
                    filterPart += "([" + sysConfig.customerTable + "].[" + userFilter.CustomerColumnName + "] IS NULL) AND ";
                }
                else
                {
                    filterPart += "([" + sysConfig.customerTable + "].[" + userFilter.CustomerColumnName + "]=@paramUserFilter) AND ";
                    SqlParameter param = new SqlParameter("@paramUserFilter", userFilterValue);
                    sqlParams.Add(param);
                }
            }

            // Removes the trailing ' AND ', which is five characters long.
            if (filterPart.EndsWith(" AND "))
            {
                filterPart = filterPart.Substring(0, filterPart.Length - 5);
            }

            // Ausdruck für das WHERE-Statement zusammenbauen
            string whereStatement = "";
            // With conditions, the GetObsaviaString text is appended after them. Without
            // conditions, GetObsaviaStatement supplies the whole WHERE condition instead.
            if (!string.IsNullOrEmpty(filterPart))
            {
                whereStatement = " WHERE " + filterPart + DatabaseWrapper.GetObsaviaString();
            }
            else if (!string.IsNullOrEmpty(DatabaseWrapper.GetObsaviaString()))
            {
                whereStatement += " WHERE " + DatabaseWrapper.GetObsaviaStatement();
            }

            selectSearch += whereStatement;

            if (!string.IsNullOrEmpty(orderStatement))
            {
                selectSearch = selectSearch + " " + orderStatement;
            }

            selectSearch += ";";

            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = selectSearch;

                foreach (SqlParameter param in sqlParams)
                {
                    sqlCommand.Parameters.Add(param);
                }

                // Keys are collected in ORDER BY order, and Distinct keeps the first occurrence of
                // each. Errors are logged, and the keys read so far are returned.
                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string enrtyId = System.Convert.ToString(reader[sysConfig.customerPrimaryKey]);
                        if (!string.IsNullOrEmpty(enrtyId))
                        {
                            customerIDs.Add(enrtyId);
                        }
                    }
                }

                customerIDs = customerIDs.Distinct().ToList();
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Database", ex.Message, LogType.ERROR);
            }
            return customerIDs;
        }

        public override bool DeleteCustomerEntry(string id)
        {
            // Returns true whenever no exception occurs, even when no row matched the key. No
            // transaction is used.
            string statement = "DELETE FROM [" + DatabaseWrapper.GetShemaName() + "].[" + frmMainApp.GetSysConfig().customerTable + "] WHERE [" + frmMainApp.GetSysConfig().customerPrimaryKey + "]=@paramKey" + DatabaseWrapper.GetObsaviaString() + ";";
            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = statement;
                sqlCommand.Parameters.AddWithValue("@paramKey", id);
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public override int GetCustomerEntriesCount(string customerTable)
        {
            int count = 0;

            // Counts all rows without the GetObsaviaString condition. An empty table and an error
            // both give 0.
            string selectStatement = "SELECT COUNT(*) FROM [" + DatabaseWrapper.GetShemaName() + "].[" + customerTable + "];";

            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = selectStatement;

                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        count = Convert.ToInt32(reader[0]);
                    }
                }
            }
            catch (Exception)
            {
            }

            return count;
        }

        public override List<List<object>> GetCustomerEntryList(List<string> IDs, List<CustomerField> fields)
        {
            // Fetches the key and the given fields for each id, binding one parameter per id as
            // @p_0, @p_1 and so on. Each row is converted through ToDisplayedValues and the rows
            // are returned in the order of IDs. Example: IDs 7 and 3 with rows arriving as 3, 7
            // come back as 7, 3; ids without a row are simply absent.
            if (IDs.Count == 0)
            {
                return new List<List<object>>();
            }

            // IDs in WHERE Part einfügen
            List<List<object>> ret = new List<List<object>>();

            string dbWhere = "";
            for (int i = 0; i < IDs.Count; i++)
            {
                dbWhere += string.Format("@p_{0},", i);
            }

            dbWhere = dbWhere.Remove(dbWhere.Length - 1, 1);

            // The key is selected as the first column, which the reordering below reads as row[0].
            string selectStatement = "SELECT [" + frmMainApp.GetSysConfig().customerPrimaryKey + "],";
            foreach (var field in fields)
            {
                selectStatement = selectStatement + "[" + field.name + "],";
            }
            selectStatement = selectStatement.Substring(0, selectStatement.Length - 1);
            selectStatement = selectStatement + " FROM [" + DatabaseWrapper.GetShemaName() + "].[" + frmMainApp.GetSysConfig().customerTable + "]"
                            + " WHERE [" + frmMainApp.GetSysConfig().customerPrimaryKey + "] IN (" + dbWhere + ")" + DatabaseWrapper.GetObsaviaString() + ";";

            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = selectStatement;

                for (int j = 0; j < IDs.Count; j++)
                {
                    sqlCommand.Parameters.AddWithValue(string.Format("@p_{0}", j), IDs[j]);
                }

                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        List<object> row = new List<object>();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            row.Add((reader.GetValue(i) == DBNull.Value) ? null : reader.GetValue(i));
                        }

                        ToDisplayedValues(row, fields);
                        ret.Add(row);
                    }
                }
            }
            catch (Exception)
            {
            }
            // OrderBy is stable, and a row whose key is not found in IDs sorts first with index
            // -1. A null key in row[0] throws inside the sort, and the list is then returned in
            // server order.
            try
            {
                // Data ordering in correct order - ist notwendig, da wir davon ausgehen das die Reihenfolge von
                // SQL-Abfrage-Ergebnissen willkürlich ist, da kein "ORDER BY" genutzt wird.
                ret = ret.OrderBy(row => IDs.IndexOf(row[0].ToString())).ToList();
            }
            catch (Exception) { }
            return ret;
        }

        public override List<string> GetDBDropdownValues(ref CustomerField field)
        {
            List<string> ret = new List<string>();

            // Returns the distinct non-null, non-empty values of the field as strings, in the
            // order the server returns them. No GetObsaviaString condition applies.
            string selectStatement = "SELECT DISTINCT([" + field.name + "]) " + "FROM [" + DatabaseWrapper.GetShemaName() + "].[" + frmMainApp.GetSysConfig().customerTable + "];";

            try
            {
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = selectStatement;

                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (reader[0] != DBNull.Value)
                        {
                            string data = System.Convert.ToString(reader[0]);

                            if (!string.IsNullOrEmpty(data))
                            {
                                ret.Add(data);
                            }
                        } //DB null check
                    }
                }
            }
            catch (Exception)
            {
                // Ignored
            }

            return ret;
        }

        public override List<List<object>> GetSystemEntryList(List<string> IDs,
            List<SystemField> fields, List<IDO360_CardType> cards, List<IDO360_User> users)
        {
            // Returns system field values for each id from the reference table of the active
            // mapping. The ids form an inline VALUES table that is left-joined to CUSTOMER_DATA,
            // so every id yields a row, with NULL system fields when it has no reference row.
            // Example: ids A and B give FROM (VALUES ('A'),('B')) as v(...).
            if (IDs.Count == 0)
            {
                return new List<List<object>>();
            }

            // IDs in WHERE Part einfügen
            string SQLIDs = "";
            foreach (var id in IDs)
            {
                SQLIDs += "('" + EscStr(id ?? "") + "'),";
            }
            SQLIDs = SQLIDs.Remove(SQLIDs.Length - 1, 1);

            string selectStatement = $"SELECT v.{CustomerTableReference.CUSTOMER_TABLE_ID},";
            foreach (var field in fields)
            {
                selectStatement += $"t.{field.systemFieldName},";
            }
            selectStatement = selectStatement.Substring(0, selectStatement.Length - 1);
            selectStatement = $"{selectStatement} FROM (VALUES {SQLIDs}) as v({CustomerTableReference.CUSTOMER_TABLE_ID})" +
                $" LEFT JOIN {databaseConfiguration.schema}{DB_Tables.CUSTOMER_DATA} t ON" +
                $" v.{CustomerTableReference.CUSTOMER_TABLE_ID} = t.{CustomerTableReference.CUSTOMER_TABLE_ID}" +
                $" AND t.{CustomerTableReference.CUSTOMER_MAPPING_ID}={frmMainApp.GetSysConfig().activeTableID};";

            // Rows pass through ToSystemValues and are then sorted into the order of IDs. A
            // duplicated id appears once per occurrence in the VALUES list.
            List<List<object>> ret = this.Select(selectStatement);

            ToSystemValues(ret, fields, cards, users);
            try
            {
                ret = ret.OrderBy(row => IDs.IndexOf(row[0].ToString())).ToList();
            }
            catch (Exception) { }
            return ret;
        }
    }
}
