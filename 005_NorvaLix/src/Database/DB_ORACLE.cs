/*
 * Gives the application's database layer an Oracle back end through ODP.NET, using one shared
 * OracleConnection that Connect opens and Disconnect closes. Customer-table work is done here with
 * SQL built per call: filtering and free-text search return lists of primary-key strings, and
 * GetCustomerEntryList turns such a list into display rows in the same order. Single-record reads,
 * updates and deletes go by primary key. Table, column and key names come from
 * frmMainApp.GetSysConfig() or the passed objects and are written into the SQL text, while most
 * data values are bound as parameters. Many overrides only hand the call to DBBase. Errors are
 * mostly written to ErrorLog and answered with an empty or default result, though the two
 * customer-row update methods roll back and rethrow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;
using NorvaLix.src.Configuration;
using NorvaLix.src.Logging;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Extensions;
using DRAROTIA.Core.Models;
using Oracle.ManagedDataAccess.Client;


namespace NorvaLix.src.Database
{
    /// <summary>
    /// Oracle implementation of DBBase. Methods that read or change the customer table run their
    /// own OracleCommand against the shared connection, and methods that keep the base behaviour
    /// simply call base with the same arguments.
    /// </summary>
    internal class DB_ORACLE : DBBase
    {

        /// <summary>
        /// The one connection every query in this class runs on. Connect replaces it and Disconnect
        /// closes it. Methods that call BeginTransaction or ExecuteReader on it need it open, so
        /// Connect must have succeeded first.
        /// </summary>
        private OracleConnection OracleConnection;

        /// <summary>
        /// Only hands the configuration to DBBase and opens nothing. Connect later reads
        /// databaseConfiguration from the base to build its connection string.
        /// </summary>
        public DB_ORACLE(DBConfiguration dbConfig) : base(dbConfig)
        {
        }

        public override bool CardTypeExists(string cardType)
        {
            return base.CardTypeExists(cardType);
        }

        public override void ChangeCustomerColumnName(string newName, string oldName, string table)
        {
            base.ChangeCustomerColumnName(newName, oldName, table);
        }

        public override void ChangeCustomerColumnType(string columnName, string table, string newType)
        {
            base.ChangeCustomerColumnType(columnName, table, newType);
        }

        public override void ChangeCustomerReference()
        {
            base.ChangeCustomerReference();
        }

        /// <summary>
        /// Opens the shared connection. A failure is logged and swallowed, and the field may then
        /// hold a connection that is not open. Callers should therefore check isConnected rather
        /// than rely on an exception.
        /// </summary>
        public override void Connect()
        {
            try
            {
                // The stored password is passed through the Decrypt extension before it goes into
                // the connection string. Data Source takes the configured server value as it is.
                string connectionString = $"User Id={databaseConfiguration.user};Password={databaseConfiguration.password.Decrypt()};Data Source={databaseConfiguration.server}";
                OracleConnection = new OracleConnection(connectionString);
                OracleConnection.Open();
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle Connect", ex.Message, LogType.ERROR);
            }
        }

        /// <summary>
        /// Opens a throwaway connection with the same settings only to prove the server is
        /// reachable, and the using block disposes it straight away. Unlike Connect, it logs a
        /// failure and then rethrows it as a new Exception that keeps only the message, so callers
        /// can stop on a bad configuration.
        /// </summary>
        public override void ConnectToMasterDB()
        {
            string connectionString = $"User Id={databaseConfiguration.user};Password={databaseConfiguration.password.Decrypt()};Data Source={databaseConfiguration.server}";
            using (var connection = new OracleConnection(connectionString))
            {
                try
                {
                    connection.Open();
                }
                catch (Exception ex)
                {
                    ErrorLog.CreateEntry("Oracle Connect", ex.Message, LogType.ERROR);
                    throw new Exception(ex.Message);
                }
            }
        }
        public override void CreateClientLock(ref ClientLock clientLock)
        {
            base.CreateClientLock(ref clientLock);
        }

        public override void CreateCustomerCardtypeTable()
        {
            base.CreateCustomerCardtypeTable();
        }

        public override void CreateDatabase(string name)
        {
            base.CreateDatabase(name);
        }

        public override void CreateNewCustomerTable(string tableName, string primaryKey, string schema)
        {
            base.CreateNewCustomerTable(tableName, primaryKey, schema);
        }

        public override void CreateSystemDatabase()
        {
            base.CreateSystemDatabase();
        }

        public override void CreateSystemDBTables()
        {
            base.CreateSystemDBTables();
        }

        public override void CreateTable(string tableName)
        {
            base.CreateTable(tableName);
        }

        /// <summary>
        /// Reads the given card-type column for one customer. It starts from true and turns false
        /// as soon as any matching row holds NULL or an empty value. When no row has that id, or
        /// the query fails, true is returned. For example, a customer whose column is NULL gives
        /// false. The column name is placed in the SQL text, and only the id is bound.
        /// </summary>
        public override bool CustomerTableContainsCardtype(string customerId, string cardtypeColumn)
        {
            bool isCustomerFilled = true;
            try
            {

                using (OracleCommand command = new OracleCommand($"SELECT {cardtypeColumn} FROM {frmMainApp.GetSysConfig().customerTable} WHERE {frmMainApp.GetSysConfig().customerPrimaryKey} = :id", OracleConnection))
                {
                    command.Parameters.Add(":id", OracleDbType.Varchar2).Value = customerId;
                    using (OracleDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (string.IsNullOrEmpty(Convert.ToString(reader.GetValue(0))))
                            {
                                isCustomerFilled = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle SQL Query", ex.Message, LogType.ERROR);

            }
            return isCustomerFilled;
        }

        public override bool DatabaseExists()
        {
            return base.DatabaseExists();
        }

        public override bool DatabaseExists(string dbName)
        {
            return base.DatabaseExists(dbName);
        }

        /// <summary>
        /// Deletes by primary key without an explicit transaction, so ODP.NET commits the statement
        /// on its own. The number of affected rows is not checked: an id that matches nothing still
        /// returns true, and false comes only from an exception, which is also logged.
        /// </summary>
        public override bool DeleteCustomerEntry(string id)
        {
            bool successfull = true;
            try
            {

                using (OracleCommand command = new OracleCommand($"DELETE FROM {frmMainApp.GetSysConfig().customerTable} WHERE {frmMainApp.GetSysConfig().customerPrimaryKey} = :id", OracleConnection))
                {
                    command.Parameters.Add(":id", OracleDbType.Varchar2).Value = id;
                    command.ExecuteNonQuery();
                }

            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle Delete Customer Entry", ex.Message, LogType.ERROR);
                successfull = false;
            }

            return successfull;
        }

        /// <summary>
        /// Closes only a connection that exists and is open. If Close throws, the error is logged
        /// and the field is cleared. After a normal close the closed object stays in the field and
        /// isConnected reports false.
        /// </summary>
        public override void Disconnect()
        {
            if (OracleConnection != null && OracleConnection.State == ConnectionState.Open)
            {
                try
                {
                    OracleConnection.Close();
                }
                catch (Exception ex)
                {
                    ErrorLog.CreateEntry("Oracle Disconnect", ex.Message, LogType.ERROR);
                    OracleConnection = null;
                }
            }
        }

        /// <summary>
        /// Runs an arbitrary non-query statement inside its own transaction, commits on success and
        /// returns true. Any failure is logged, rolled back and reported as false. BeginTransaction
        /// is called before the try, so a connection that is missing or closed makes this throw to
        /// the caller instead of returning false.
        /// </summary>
        public override bool ExecQueryWithRes(string query)
        {
            OracleTransaction tr = OracleConnection.BeginTransaction();
            try
            {
                using (OracleCommand command = new OracleCommand(query, OracleConnection))
                {
                    command.Transaction = tr;
                    command.ExecuteNonQuery();
                    tr.Commit();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle SQL Query with Res", ex.Message, LogType.ERROR);
                tr.Rollback();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same transaction pattern as ExecQueryWithRes, but with no result: a failed statement is
        /// only logged and rolled back. The caller cannot tell success from failure here.
        /// </summary>
        public override void ExecuteSQLQuery(string query)
        {
            OracleTransaction tr = OracleConnection.BeginTransaction();
            try
            {
                using (OracleCommand command = new OracleCommand(query, OracleConnection))
                {
                    command.Transaction = tr;
                    command.ExecuteNonQuery();
                    tr.Commit();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle SQL Query", ex.Message, LogType.ERROR);
                tr.Rollback();
            }
        }

        /// <summary>
        /// Builds a SELECT of primary keys from the customer table. Each filter element adds a
        /// parenthesised condition joined with AND, and the current user's prefilter is appended
        /// last. Dates are compared by day, and text equality ignores case. Values are collected as
        /// OracleParameters in the same order as their placeholders, because OracleCommand binds by
        /// position unless BindByName is set. The result is distinct id strings, ordered either by
        /// a chosen customer column or by the primary key.
        /// </summary>
        public override List<string> FilterCustomerData(SystemConfiguration sysConfig, DataStructures.DbSearchRequest searchData, List<DataStructures.DbFilterElement> filterRequests, ref bool sortBySystem, string orderBy = "", bool asc = true)
        {
            List<string> result = new List<string>
    {
        // get all ids first but order should be added in query
    };

            // The prefilter belongs to the logged-in user and is applied on top of every filter
            // request. Filter elements on the prefilter's own column are dropped further down so
            // that the prefilter alone governs that column.
            UserPreFilter filter = frmMainApp.GetCurrentUser().preFilter;
            List<OracleParameter> userFilterParameter = new List<OracleParameter>();

            // order
            string order = "";
            // Sorting is done in SQL only when orderBy names a CustomerField among the search
            // columns. Only then is sortBySystem set to false. Any other orderBy, like an empty
            // one, falls back to the primary key ascending, and sortBySystem keeps the value the
            // caller passed in.
            if (!string.IsNullOrEmpty(orderBy))
            {
                bool isCustomerField = false;
                foreach (var item in searchData.searchColumns)
                {
                    if (item is CustomerField)
                    {
                        if (((CustomerField)item).name.Equals(orderBy))
                        {
                            isCustomerField = true;
                            sortBySystem = false;
                            break;
                        }
                    }
                }

                if (isCustomerField)
                    order = $"ORDER BY {orderBy} {((asc) ? "ASC" : "DESC")}";
                else
                    order = $"ORDER BY {sysConfig.customerPrimaryKey} ASC";

            }
            else
            {
                order = $"ORDER BY {sysConfig.customerPrimaryKey} ASC";
            }

            // query base
            string query = $"SELECT {sysConfig.customerPrimaryKey} FROM {sysConfig.customerTable}";

            // where
            string whereBySearch = "";
            // Collects every condition followed by " AND ". The trailing connector is cut off once
            // all elements and the prefilter have been added.
            string whereByFilter = "";
            // Parameters for the filter elements, kept in the order their placeholders are written
            // into whereByFilter.
            List<OracleParameter> filterValues = new List<OracleParameter>();

            // filter elements
            foreach (DataStructures.DbFilterElement req in filterRequests)
            {
                OracleParameter param = null;

                if (req == null)
                    continue;

                if (req.customerColumn == null)
                    continue;

                // The column comparison ignores case, so an element on "Status" is skipped when
                // the prefilter column is "STATUS".
                if (filter.isSet && req.customerColumn.name.Equals(filter.CustomerColumnName, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                string whereCondition = "";

                // NONE and CARDTYPE elements add no condition here.
                if (req.filterType == DataStructures.DbFilterElementType.NONE)
                    continue;

                if (req.filterType == DataStructures.DbFilterElementType.CARDTYPE)
                    continue;

                // The basic date filter only tests for presence. A NULL condition becomes "col IS
                // NULL", and every other condition becomes "col IS NOT NULL".
                if (req.filterType == DataStructures.DbFilterElementType.DATETIME_BASIC)
                {
                    whereCondition = "";
                    if (req.condition == DataStructures.DbFilterCondition.NULL)
                        whereCondition += $"{req.customerColumn.name} IS NULL";
                    else
                        whereCondition += $"{req.customerColumn.name} IS NOT NULL";

                    whereByFilter += "(" + whereCondition + ") AND ";
                    continue;
                }

                // TRUNC cuts both sides to midnight, so a stored value at 14:30 matches a chosen
                // date on the same day. The placeholder is named after the column, for example
                // :pBIRTHDAY.
                if (req.filterType == DataStructures.DbFilterElementType.DATETIME_SPECIFIC)
                {
                    whereCondition = "";

                    whereCondition = $"TRUNC({req.customerColumn.name}) = TRUNC(:p{req.customerColumn.name})";
                    whereByFilter += "(" + whereCondition + ") AND ";

                    param = new OracleParameter($":p{req.customerColumn.name}", OracleDbType.Date);
                    param.Value = req.specificDate;
                    filterValues.Add(param);
                    continue;
                }

                // The from and to bounds are inclusive by day. A row stamped late on the bound day
                // still matches because its time is truncated away.
                if (req.filterType == DataStructures.DbFilterElementType.DATETIME_FROM)
                {
                    whereCondition = "";

                    whereCondition = $"TRUNC({req.customerColumn.name}) >= TRUNC(:pFrom{req.customerColumn.name})";
                    whereByFilter += "(" + whereCondition + ") AND ";

                    param = new OracleParameter($":pFrom{req.customerColumn.name}", OracleDbType.Date);
                    param.Value = req.dateFrom;
                    filterValues.Add(param);
                    continue;
                }
                if (req.filterType == DataStructures.DbFilterElementType.DATETIME_TO)
                {
                    whereCondition = "";

                    whereCondition = $"TRUNC({req.customerColumn.name}) <= TRUNC(:pTo{req.customerColumn.name})";
                    whereByFilter += "(" + whereCondition + ") AND ";

                   param = new OracleParameter($":pTo{req.customerColumn.name}", OracleDbType.Date);
                    param.Value = req.dateTo;
                    filterValues.Add(param);
                    continue;
                }

                // Writes two placeholders in from-then-to order and adds the two parameters in
                // that same order, so positional binding lines up. For column VISIT the condition
                // reads TRUNC(VISIT) BETWEEN TRUNC(:pFromVISIT) AND TRUNC(:pToVISIT).
                if (req.filterType == DataStructures.DbFilterElementType.DATETIME_FROM_TO)
                {
                    whereCondition = "";

                    whereCondition = $"TRUNC({req.customerColumn.name}) BETWEEN TRUNC(:pFrom{req.customerColumn.name}) AND TRUNC(:pTo{req.customerColumn.name})";
                    whereByFilter += "(" + whereCondition + ") AND ";

                    param = new OracleParameter($":pFrom{req.customerColumn.name}", OracleDbType.Date);
                    param.Value = req.dateFrom;
                    filterValues.Add(param);

                    param = new OracleParameter($":pTo{req.customerColumn.name}", OracleDbType.Date);
                    param.Value = req.dateTo;
                    filterValues.Add(param);
                    continue;
                }

                //  others
                if (req.filterType == DataStructures.DbFilterElementType.OTHER)
                {
                    // OTHER elements choose between three forms: IS NULL, a NOT IN list, or a
                    // value check. For the value check, an empty value means IS NOT NULL and a
                    // non-empty value means case-insensitive equality.
                    whereCondition = "";
                    if (req.condition == DataStructures.DbFilterCondition.NULL)
                    {
                        //   value null
                        whereCondition = "";
                        whereCondition += $"{req.customerColumn.name} IS NULL";
                    }
                    else if (req.condition == DataStructures.DbFilterCondition.NOT_IN)
                    {
                        //   not in
                        whereCondition = "";

                        // NULL values are matched as well, because NOT IN alone never returns rows
                        // where the column is NULL. Each quoted entry of the list is bound as a
                        // value of its own.
                        List<string> notInNames = new List<string>();
                        // The placeholder suffix is the count of entries already added. For column
                        // CITY with two entries this gives :pCITY0 and :pCITY1, and the condition
                        // "CITY NOT IN (:pCITY0,:pCITY1) OR CITY IS NULL".
                        foreach (string notInValue in DB_MS_SQL.SplitValueList(req.notNullValue ?? ""))
                        {
                            notInNames.Add($":p{req.customerColumn.name}{notInNames.Count}");
                            param = new OracleParameter(notInNames.Last(), OracleDbType.Varchar2);
                            param.Value = notInValue;
                            filterValues.Add(param);
                        }
                        whereCondition += $"{req.customerColumn.name} NOT IN ({string.Join(",", notInNames)}) OR {req.customerColumn.name} IS NULL";
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(req.notNullValue))
                        {
                            //   IS NOT NULL
                            whereCondition = "";
                            whereCondition += $"{req.customerColumn.name} IS NOT NULL";
                        }
                        else
                        {
                            //  value equals, case-insensitive
                            whereCondition = "";
                            // TO_CHAR lets the equality work on numeric and date columns too, by
                            // comparing their text form. LOWER on both sides makes "ABC" match a
                            // bound "abc".
                            whereCondition += $"LOWER(TO_CHAR({req.customerColumn.name}))= LOWER(:p{req.customerColumn.name})";
                            param = new OracleParameter($":p{req.customerColumn.name}", OracleDbType.Varchar2);
                            param.Value = req.notNullValue;
                            filterValues.Add(param);
                        }
                    }

                    // The parentheses keep the OR inside the NOT IN condition from binding to the
                    // neighbouring AND conditions.
                    whereByFilter += "(" + whereCondition + ") AND ";
                    continue;
                }

            }

            //  filter operator - should be added last
            if (filter.isSet)
            {
                // The prefilter value is trimmed before use. A value containing a dash is read as
                // a range: "100-200" becomes BETWEEN '100' AND '200'. Both bounds are bound as
                // Varchar2, so they are compared as text. Only the first two dash-separated parts
                // are used, so "10-20-30" gives 10 and 20.
                string param = filter.CustomerColumnValue.Trim();

                if (param.Contains("-"))
                {
                    whereByFilter += $"({filter.CustomerColumnName} BETWEEN :paramUserFilter1 AND :paramUserFilter2) AND ";

                    OracleParameter oraFilter1 = new OracleParameter(":paramUserFilter1", OracleDbType.Varchar2);
                    oraFilter1.Value = param.Split('-')[0];
                    userFilterParameter.Add(oraFilter1);

                    OracleParameter oraFilter2 = new OracleParameter(":paramUserFilter2", OracleDbType.Varchar2);
                    oraFilter2.Value = param.Split('-')[1];
                    userFilterParameter.Add(oraFilter2);
                }
                else
                {
                    // The literal word null, in any letter case, selects rows where the prefilter
                    // column is NULL and binds no parameter. Any other value is bound for plain
                    // equality.
                    if (filter.CustomerColumnValue.Equals("null", StringComparison.OrdinalIgnoreCase))
                    {
                        whereByFilter += $"({filter.CustomerColumnName} IS NULL) AND ";
                    }
                    else
                    {
                        whereByFilter += $"({filter.CustomerColumnName}=:paramUserFilter) AND ";

                        OracleParameter oraFilter = new OracleParameter(":paramUserFilter", OracleDbType.Varchar2);
                        oraFilter.Value = param;
                        userFilterParameter.Add(oraFilter);
                    }
                }
            }

            // " AND " is five characters long, which is what the Substring removes from the end.
            if (whereByFilter.EndsWith(" AND "))
                whereByFilter = whereByFilter.Substring(0, whereByFilter.Length - 5);

            string where = "";
            bool addAdd = (!string.IsNullOrEmpty(whereBySearch) && !string.IsNullOrEmpty(whereByFilter));

            // A WHERE clause is written only when at least one filter condition exists. Otherwise
            // every primary key in the table is selected.
            if (!string.IsNullOrEmpty(whereByFilter))
                where = " WHERE " + whereBySearch + (addAdd ? " AND " : "") + whereByFilter;

            query += where;

            if (!string.IsNullOrEmpty(order))
            {
                query += $" {order}";
            }

            try
            {
                using (OracleCommand command = new OracleCommand(query, OracleConnection))
                {
                    // Element parameters go in first, because their conditions come before the
                    // prefilter clause in the SQL text and the binding follows that order.
                    foreach (OracleParameter oParam in filterValues)
                    {
                        command.Parameters.Add(oParam);
                    }

                    // The user filter parameters are added after the element parameters.
                    if (filter.isSet && !filter.CustomerColumnValue.Equals("null", StringComparison.OrdinalIgnoreCase))
                    {
                        foreach (OracleParameter oParam in userFilterParameter)
                        {
                            command.Parameters.Add(oParam);
                        }
                    }

                    // Only the first column, the primary key, is read. NULL or empty keys are
                    // skipped.
                    using (OracleDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string row = Convert.ToString(((OracleDataReader)reader)[0]);
                            if (!string.IsNullOrEmpty(row))
                                result.Add(row);
                        }
                    }
                }
                // Distinct runs only after a successful read. If the query fails, the error is
                // logged and whatever ids were gathered so far are returned, possibly none.
                result = result.Distinct().ToList();
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle Filter Customer Records", ex.Message, LogType.ERROR);

            }

            return result;
        }

        /// <summary>
        /// Returns every non-empty primary key of the customer table as a string, with duplicates
        /// removed. Table and key are taken from frmMainApp.GetSysConfig(). On an error it returns
        /// the ids read before the failure.
        /// </summary>
        public override List<string> GetAllCustomerIDs(SystemConfiguration sysConfig)
        {
            List<string> result = new List<string>();

            try
            {

                using (OracleCommand command = new OracleCommand($"SELECT {frmMainApp.GetSysConfig().customerPrimaryKey} FROM {frmMainApp.GetSysConfig().customerTable}", OracleConnection))
                {
                    using (OracleDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string value = Convert.ToString(((OracleDataReader)reader).GetValue(0));
                            if (!string.IsNullOrEmpty(value))
                                result.Add(value);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle SQL GetAllIDs", ex.Message, LogType.ERROR);

            }

            result = result.Distinct().ToList();
            return result;

        }

        public override IDO360_CardType GetCardtype(int id, bool withVer = false, int ver = 0, bool withXML = true)
        {
            return base.GetCardtype(id, withVer, ver, withXML);
        }

        public override List<IDO360_CardType> GetCardTypes(bool withoutXML)
        {
            return base.GetCardTypes(withoutXML);
        }

        public override string GetCreateTableStatement(DB_Tables table)
        {
            return base.GetCreateTableStatement(table);
        }

        public override string GetCreateTableStatementCustomerTable(string tableName, string primaryKey, string schema = "")
        {
            return base.GetCreateTableStatementCustomerTable(tableName, primaryKey, schema);
        }

        /// <summary>
        /// Reads one column for one customer and returns its text form. It returns an empty string
        /// when there is no row, when the value is NULL or empty, or when the query fails. Only the
        /// first matching row is used.
        /// </summary>
        public override string GetCustomerCardtypeFromTable(string customerID, string columnName)
        {
            string cardtype = "";

            try
            {

                using (OracleCommand command = new OracleCommand($"SELECT {columnName} FROM {frmMainApp.GetSysConfig().customerTable} WHERE {frmMainApp.GetSysConfig().customerPrimaryKey}= :id", OracleConnection))
                {
                    command.Parameters.Add(":id", OracleDbType.Varchar2).Value = customerID;
                    using (OracleDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            string value = Convert.ToString(((OracleDataReader)reader).GetValue(0));
                            if (!string.IsNullOrEmpty(value))
                                cardtype = value;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle SQL GetCardtype", ex.Message, LogType.ERROR);

            }

            return cardtype;
        }

        /// <summary>
        /// Maps the catalog columns of an "OWNER.TABLE" name to CustomerField entries in column
        /// order, giving each a DB_DataType. Owner and table are bound as values, so they must
        /// match the catalog spelling exactly, which is the form GetDatabaseTables returns.
        /// </summary>
        public override List<CustomerField> GetCustomerColums(string customerTable, string schema)
        {
            List<CustomerField> result = new List<CustomerField>();

            try
            {
                using (OracleCommand command = new OracleCommand(@"
            SELECT column_name, data_type, data_length, nullable, data_precision, data_scale 
            FROM all_tab_columns
            WHERE owner = :owner AND table_name = :tableName
            ORDER BY column_id", OracleConnection))
                {
                    // A name without a dot makes the index [1] throw. The catch below then logs
                    // the error and returns an empty list.
                    string owner = customerTable.Split('.')[0];
                    string tableName = customerTable.Split('.')[1];

                    command.Parameters.Add("owner", OracleDbType.Varchar2).Value = owner;
                    command.Parameters.Add("tableName", OracleDbType.Varchar2).Value = tableName;

                    using (OracleDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string columnName = reader.GetString(0);
                            string dataType = reader.GetString(1);
                            int length = reader.GetInt32(2);
                            string nullable = reader.GetString(3);

                            var field = new CustomerField
                            {
                                name = columnName
                            };

                            // The catalog gives a timestamp with its precision, e.g. TIMESTAMP(6).
                            switch (System.Text.RegularExpressions.Regex.Replace(dataType, @"\(\d\)", ""))
                            {
                                // Character columns keep their catalog data_length as maxLen, for
                                // example "50" for VARCHAR2(50).
                                case "VARCHAR2":
                                case "CHAR":
                                case "CLOB":
                                    field.type = DB_DataType.STRING;
                                    field.maxLen = length.ToString();
                                    break;

                                case "NUMBER":
                                    // Reading through "as decimal?" turns a DBNull precision or
                                    // scale into null, which is how a NUMBER declared without
                                    // precision reaches the last branch.
                                    var precision = reader["data_precision"] as decimal?;
                                    var scale = reader["data_scale"] as decimal?;

                                    // Any scale above zero is kept as an unknown type, like the
                                    // default below, so its decimals are never written as an
                                    // integer. Precision up to 9 digits maps to INTEGER, which fits
                                    // in Int32. Everything else maps to LONG, including precision
                                    // above 18 and no precision at all.
                                    if (scale.HasValue && scale.Value > 0)
                                    {
                                        field.unknownType = dataType;
                                        field.type = DB_DataType.STRING;
                                    }
                                    else if (precision.HasValue && precision.Value <= 9)
                                    {
                                        field.type = DB_DataType.INTEGER;
                                    }
                                    else if (precision.HasValue && precision.Value <= 18)
                                    {
                                        field.type = DB_DataType.LONG;
                                    }
                                    else
                                    {
                                        field.type = DB_DataType.LONG;
                                    }
                                    break;

                                // Only a single-digit precision in parentheses is stripped.
                                // TIMESTAMP(6) therefore lands here, while a type such as
                                // TIMESTAMP(6) WITH TIME ZONE becomes "TIMESTAMP WITH TIME ZONE"
                                // and falls to the default.
                                case "DATE":
                                case "TIMESTAMP":
                                    field.type = DB_DataType.DATETIME;
                                    break;

                                case "BLOB":
                                case "RAW":
                                    field.type = DB_DataType.BINARY;
                                    break;

                                // Any unmapped catalog type is shown as a string and keeps its raw
                                // name in unknownType. UpdateCustomerEntry skips columns that have
                                // unknownType set, so such columns are read but never written
                                // back.
                                default:
                                    field.unknownType = dataType;
                                    field.type = DB_DataType.STRING;
                                    break;
                            }

                            result.Add(field);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle SQL GetColumns", ex.Message, LogType.ERROR);
            }

            return result;
        }

        /// <summary>
        /// Counts non-NULL values per distinct card-type value in the given table and keys the
        /// result by card-type id. A numeric column's value is used directly as the id. A text
        /// column is matched by name against cardTypes, and every card type with that name gets the
        /// count.
        /// </summary>
        public override Dictionary<int, int> GetCustomerCounterFromTable(CustomerField cardtypeField, List<IDO360_CardType> cardTypes, string tableName)
        {
            Dictionary<int, int> result = new Dictionary<int, int>();

            try
            {

                using (OracleCommand command = new OracleCommand($"SELECT COUNT({cardtypeField.name}),{cardtypeField.name} FROM {tableName} WHERE {cardtypeField.name} IS NOT NULL GROUP BY {cardtypeField.name}", OracleConnection))
                {
                    using (OracleDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int counter = Convert.ToInt32(((OracleDataReader)reader).GetValue(0));
                            string cardtype = Convert.ToString(((OracleDataReader)reader).GetValue(1));

                            // For example, a grouped row (12, "3") in an INTEGER column gives the
                            // entry 3 → 12. A duplicate key from Dictionary.Add would throw to the
                            // outer catch, which logs the error and returns the entries gathered
                            // so far.
                            if (cardtypeField.type == DB_DataType.INTEGER || cardtypeField.type == DB_DataType.LONG)
                            {
                                result.Add(Convert.ToInt32(cardtype), counter);
                            }
                            else
                            {
                                // For text values, a row ("Gold", 12) and a card type named Gold
                                // with id 5 give 5 → 12. An exception while adding is swallowed
                                // here and only ends the matching for that row.
                                try
                                {
                                    foreach (IDO360_CardType type in cardTypes.Where<IDO360_CardType>((IDO360_CardType x) => x.name.Equals(cardtype)))
                                    {
                                        result.Add(type.cardTypeId, counter);
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle SQL GetCustomerCounter", ex.Message, LogType.ERROR);

            }

            return result;
        }

        public override void GetCustomerEntries(ref List<CCustomerData> customerData)
        {
            base.GetCustomerEntries(ref customerData);
        }

        /// <summary>
        /// Counts all rows of the configured customer table and returns 0 when the query fails.
        /// </summary>
        public override int GetCustomerEntriesCount(string customerTable)
        {
            int counter = 0;

            try
            {

                using (OracleCommand command = new OracleCommand($"SELECT COUNT(*) FROM {frmMainApp.GetSysConfig().customerTable}", OracleConnection))
                {
                    using (OracleDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            counter = Convert.ToInt32(((OracleDataReader)reader).GetValue(0));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle SQL GetCustomerEntriesCount", ex.Message, LogType.ERROR);

            }

            return counter;
        }

        /// <summary>
        /// Fills the values of customerData in place for the row with its primary key. Columns are
        /// selected in list order, so reader index i belongs to customerDataList[i]. An empty list
        /// returns early without running a query.
        /// </summary>
        public override void GetCustomerEntry(ref CCustomerData customerData)
        {
            if (customerData.customerDataList.Count == 0)
                return;

            string columns = "";

            foreach (var item in customerData.customerDataList)
            {
                columns += $"{item.column.name},";
            }

            if (!string.IsNullOrEmpty(columns))
            {
                // Drops the trailing comma left by the loop, so "A,B," becomes "A,B".
                columns = columns.Remove(columns.Length - 1, 1);
            }




            string statement = $"SELECT {columns} FROM {customerData.customerTable} WHERE {customerData.primaryKeyColumn}= :id";

            try
            {
                using (OracleCommand command = new OracleCommand(statement, OracleConnection))
                {
                    command.Parameters.Add(":id", OracleDbType.Varchar2).Value = customerData.primaryKeyValue;
                    using (OracleDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // DBNull becomes null. When no row matches, every value keeps what it
                            // held before, and errors are only logged.
                            for (int i = 0; i < customerData.customerDataList.Count; i++)
                            {
                                customerData.customerDataList[i].value = reader.GetValue(i) == DBNull.Value ? null : ((OracleDataReader)reader).GetValue(i);

                            }
                        }
                    }
                }
            }
            catch (Exception ex)

            {
                ErrorLog.CreateEntry("DB Get Record", ex.Message, LogType.ERROR);
                return;
            }
        }

        /// <summary>
        /// Loads display rows for a list of ids. Each row holds the primary key as a string
        /// followed by one value per field, so fields[i] sits at row index i+1. Values are
        /// converted by field type and then passed through DatabaseWrapper.GetDisplayedValue. The
        /// rows are returned in the order of the IDs list. An empty IDs list returns an empty list
        /// with no query.
        /// </summary>
        public override List<List<object>> GetCustomerEntryList(List<string> IDs, List<CustomerField> fields)
        {
            if (IDs.Count == 0)
                return new List<List<object>>();

            List<List<object>> result = new List<List<object>>();

            string ids = "";
            // One placeholder per id: three ids give ":id0,:id1,:id2" once the last comma is
            // removed, and the parameters are added under the same names in the same order.
            for (int i = 0; i < IDs.Count; i++)
            {
                ids += string.Format(":id{0},", i);
            }
            ids = ids.Remove(ids.Length - 1, 1);

            // The primary key is selected first so that row[0] can be matched back to the IDs list
            // when sorting.
            string columns = $"SELECT {frmMainApp.GetSysConfig().customerPrimaryKey},";

            foreach (var item in fields)
            {
                columns += item.name + ",";
            }
            columns = columns.Substring(0, columns.Length - 1) + $" FROM {frmMainApp.GetSysConfig().customerTable} WHERE {frmMainApp.GetSysConfig().customerPrimaryKey} IN ("+ ids + ")";

            try
            {
                using (OracleCommand command = new OracleCommand(columns, OracleConnection))
                {
                    for (int i = 0; i < IDs.Count; i++)
                    {
                        command.Parameters.Add(string.Format(":id{0}", i), OracleDbType.Varchar2).Value = IDs[i];
                    }

                    using (OracleDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            List<object> row = new List<object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                row.Add(reader.GetValue(i) == DBNull.Value ? null : ((OracleDataReader)reader).GetValue(i));
                            }
                            // The key is turned into a string so that IDs.IndexOf, which compares
                            // strings, can find it during the final ordering.
                            row[0] = row[0].ToString();

                            for (int i = 0; i < fields.Count; i++)
                            {
                                if (fields[i].type == DB_DataType.BINARY)
                                    continue;

                                // LONG and REAL values are parsed into a BigInteger. A value that
                                // is not a whole number, such as "12.5", fails to parse and keeps
                                // the reader's own value.
                                if (fields[i].type == DB_DataType.LONG || fields[i].type == DB_DataType.REAL)
                                {
                                    if (row[i + 1] != null)
                                    {
                                        try
                                        {
                                            BigInteger nr = BigInteger.Parse(row[i + 1].ToString());
                                            row[i + 1] = nr;
                                        }
                                        catch (Exception)
                                        {

                                        }
                                    }
                                    continue;
                                }
                                // These types are parsed as Int32. A text form beyond its range,
                                // such as "3000000000", stays as the reader's value.
                                if (fields[i].type == DB_DataType.UNKNOWN || fields[i].type == DB_DataType.INTEGER || fields[i].type == DB_DataType.BOOLEAN)
                                {
                                    if (row[i + 1] != null)
                                    {
                                        try
                                        {
                                            int nr = int.Parse(row[i + 1].ToString());
                                            row[i + 1] = nr;
                                        }
                                        catch (Exception)
                                        {

                                        }
                                    }
                                    continue;
                                }
                                if (fields[i].type == DB_DataType.SWITCH || fields[i].type == DB_DataType.SELECTION || fields[i].type == DB_DataType.STRING || fields[i].type == DB_DataType.TEXT)
                                {
                                    if (row[i + 1] != null)
                                        row[i + 1] = row[i + 1].ToString();
                                    continue;
                                }
                                // A DATETIME value is turned into DateTime.ToString(), which
                                // formats it with the current culture.
                                if (fields[i].type == DB_DataType.DATETIME)
                                {
                                    if (row[i + 1] != null)
                                        row[i + 1] = ((DateTime)row[i + 1]).ToString();
                                    continue;
                                }
                                if (fields[i].type == DB_DataType.EDITOR)
                                {
                                    if (row[i + 1] != null)
                                        row[i + 1] = row[i + 1].ToString();
                                    continue;
                                }
                            }

                            // pipeline-mapping
                            for (int i = 0; i < fields.Count; i++)
                            {
                                if (fields[i].type == DB_DataType.BINARY)
                                    continue;

                                // The mapping step works on the string form of each non-binary,
                                // non-NULL value, so a BigInteger or int made above is turned back
                                // into text before GetDisplayedValue sees it. Binary values and
                                // nulls reach the caller unchanged.
                                if (row[i + 1] != null)
                                {
                                    string value = row[i + 1].ToString();
                                    row[i + 1] = DatabaseWrapper.GetDisplayedValue(value, fields[i].configuration);
                                }
                            }

                            result.Add(row);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle SQL Get Records", ex.Message, LogType.ERROR);
            }

            // List order
            try
            {
                // Rows are sorted by their id's position in IDs. OrderBy is stable, so rows with
                // equal positions keep the order the reader gave them. A failure while sorting
                // leaves the unsorted list.
                result = result
                    .OrderBy(row => IDs.IndexOf(row[0].ToString()))
                    .ToList();
            }
            catch (Exception)
            { }

            return result;
        }

        /// <summary>
        /// Finds the primary key of the first row whose given column equals the value. The value is
        /// bound as Varchar2, and the table comes from the system configuration. It returns an
        /// empty string when nothing matches or on error.
        /// </summary>
        public override string GetCustomerIDFromCustomerTable(CustomerField column, object value, string customerTable, string pk)
        {
            string id = "";
            try
            {

                using (OracleCommand command = new OracleCommand($"SELECT {pk} FROM {frmMainApp.GetSysConfig().customerTable} WHERE {column.name}= :id", OracleConnection))
                {
                    command.Parameters.Add(":id", OracleDbType.Varchar2).Value = value;
                    using (OracleDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            id = Convert.ToString(((OracleDataReader)reader).GetValue(0));
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle SQL GetCustomerID", ex.Message, LogType.ERROR);

            }

            return id;
        }

        /// <summary>
        /// Lists every table visible to the connected user as "OWNER.TABLE", apart from the SYS
        /// owner, the schemas in IsValidSchema and names rejected by IsSystemTable. Rows come
        /// sorted by owner and then table name.
        /// </summary>
        public override List<string> GetDatabaseTables(string databaseName)
        {
            List<string> tables = new List<string>();
            try
            {
                using (OracleCommand command = new OracleCommand("SELECT owner, table_name FROM all_tables WHERE owner != 'SYS' ORDER BY owner, table_name", OracleConnection))
                {
                    using (OracleDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (!IsSystemTable(reader["table_name"].ToString()) && IsValidSchema(reader["owner"].ToString()))
                            {
                                tables.Add($"{reader["owner"]}.{reader["table_name"]}");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle SQL GetTables", ex.Message, LogType.ERROR);
            }
            return tables;
        }
        /// <summary>
        /// Returns false for the Oracle-supplied schemas listed here, ignoring case. Any other
        /// owner counts as valid.
        /// </summary>
        private static bool IsValidSchema(string schemaName)
        {
            var systemSchemas = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    {
        "SYS", "CTXSYS", "XDB", "ORDDATA", "MDSYS", "ORDSYS",
        "WMSYS", "EXFSYS", "DBSNMP", "OUTLN", "APPQOSSYS", "AUDSYS"
    };

            return !systemSchemas.Contains(schemaName);
        }
        /// <summary>
        /// Any table name that contains a dollar sign is rejected, which covers all the listed
        /// prefixes as well as names such as ORDERS$OLD.
        /// </summary>
        private static bool IsSystemTable(string tableName)
        {
            return tableName.StartsWith("BIN$", StringComparison.OrdinalIgnoreCase) ||
                   tableName.StartsWith("MLOG$", StringComparison.OrdinalIgnoreCase) ||
                   tableName.StartsWith("RUPD$", StringComparison.OrdinalIgnoreCase) ||
                   tableName.StartsWith("DR$", StringComparison.OrdinalIgnoreCase) ||
                   tableName.StartsWith("AQ$", StringComparison.OrdinalIgnoreCase) ||
                   tableName.Contains("$");
        }

        /// <summary>
        /// Returns the distinct non-NULL, non-empty values of one customer column in text form. The
        /// field is only read, and an error yields the values gathered before it.
        /// </summary>
        public override List<string> GetDBDropdownValues(ref CustomerField field)
        {
            List<string> result = new List<string>();

            try
            {

                using (OracleCommand command = new OracleCommand($"SELECT DISTINCT({field.name}) FROM {frmMainApp.GetSysConfig().customerTable}", OracleConnection))
                {
                    using (OracleDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (((OracleDataReader)reader)[0] != DBNull.Value)
                            {
                                string value = Convert.ToString(((OracleDataReader)reader)[0]);
                                if (!string.IsNullOrEmpty(value))
                                    result.Add(value);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle SQL GetDropdownValues", ex.Message, LogType.ERROR);

            }

            return result;
        }

        public override bool GetGlobalMaxNumber(List<IDO360_CardType> layouts, ref CCustomerData customerData, BigInteger from, BigInteger to)
        {
            return base.GetGlobalMaxNumber(layouts, ref customerData, from, to);
        }

        public override string GetInitInsertStatement(DB_Tables table)
        {
            return base.GetInitInsertStatement(table);
        }

        public override bool GetMaxCardnumber(int cardTypeId, ref CCustomerData customerData, BigInteger from, BigInteger to)
        {
            return base.GetMaxCardnumber(cardTypeId, ref customerData, from, to);
        }

        /// <summary>
        /// Reads the configured picture column for one customer. It returns an empty string when
        /// there is no row, no value or an error.
        /// </summary>
        public override string GetPictureNameFromCustomerTable(string customerID, PictureConfiguration config)
        {
            string imageName = "";

            try
            {

                using (OracleCommand command = new OracleCommand($"SELECT {config.pictureField} FROM {frmMainApp.GetSysConfig().customerTable} WHERE {frmMainApp.GetSysConfig().customerPrimaryKey}= :id", OracleConnection))
                {
                    command.Parameters.Add(":id", OracleDbType.Varchar2).Value = customerID;
                    using (OracleDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            string value = Convert.ToString(((OracleDataReader)reader).GetValue(0));
                            if (!string.IsNullOrEmpty(value))
                                imageName = value;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle SQL GetImageName", ex.Message, LogType.ERROR);
            }

            return imageName;
        }

        public override string GetPrimaryKey(string tableName, string schema)
        {
            return base.GetPrimaryKey(tableName, schema);
        }

        public override List<string> GetSystemDatabases()
        {
            return base.GetSystemDatabases();
        }

        public override List<List<object>> GetSystemEntryList(List<string> IDs, List<SystemField> fields, List<IDO360_CardType> cards, List<IDO360_User> users)
        {
            return base.GetSystemEntryList(IDs, fields, cards, users);
        }

        public override void InsertAutoExportValues(ExportAction action, int cardtypeId, int mappingId, string oldData, string newData)
        {
            base.InsertAutoExportValues(action, cardtypeId, mappingId, oldData, newData);
        }

        public override void InsertCustomerReferenceData(CCustomerData entry, bool isMatchingInit = false)
        {
            base.InsertCustomerReferenceData(entry, false);
        }

        public override int InsertIntoTable(string insertStatement)
        {
            return base.InsertIntoTable(insertStatement);
        }

        public override void InsertLockTime(ClientLock lockTime)
        {
            base.InsertLockTime(lockTime);
        }

        public override void InsertNewCardType(ref IDO360_CardType cardType)
        {
            base.InsertNewCardType(ref cardType);
        }

        public override void InsertNewCustomerEntry(ref CCustomerData entry)
        {
            base.InsertNewCustomerEntry(ref entry);
        }

        public override void InsertNewLicense(IDOLicense license)
        {
            base.InsertNewLicense(license);
        }

        public override void InsertProtocolEntry(ref DataStructures.SkyProtocolEntry entry, string insertVals = "")
        {
            base.InsertProtocolEntry(ref entry, insertVals);
        }

        /// <summary>
        /// Reports true only for a connection that exists and is in the Open state.
        /// </summary>
        public override bool isConnected()
        {
            try
            {
                return OracleConnection != null && OracleConnection.State == ConnectionState.Open;
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle Connection", ex.Message, LogType.ERROR);
                return false;
            }
        }

        public override void RemoveClientLock(ClientLock clientLock)
        {
            base.RemoveClientLock(clientLock);
        }

        public override void SaveNewPrintReport(string content, string name)
        {
            base.SaveNewPrintReport(content, name);
        }

        public override void SaveWithStrParam(string statement, string paramValue, string paramName)
        {
            OracleTransaction tr = OracleConnection.BeginTransaction();
            try
            {
                // For "UPDATE T SET A=@val" with paramName "@val", both the statement and the
                // parameter use ":val". Replace changes every occurrence of "@val" in the text,
                // including inside a longer name such as "@value".
                string oraParamName = paramName.Replace("@", ":");

                using (OracleCommand command = new OracleCommand(statement.Replace(paramName, oraParamName), OracleConnection))
                {
                    command.Parameters.Add(oraParamName, OracleDbType.Varchar2).Value = paramValue;
                    command.ExecuteNonQuery();
                    tr.Commit();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle Connection", ex.Message, LogType.ERROR);
                tr.Rollback();
            }
        }

        /// <summary>
        /// Returns true only for STRING, TEXT, SWITCH and SELECTION. EDITOR and every other type
        /// return false.
        /// </summary>
        private bool isTextColumn(DB_DataType type)
        {
            bool result = false;
            if (type == DB_DataType.STRING || type == DB_DataType.TEXT || type == DB_DataType.SWITCH || type == DB_DataType.SELECTION)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Narrows an already filtered id list by free text. Each non-binary CustomerField in
        /// searchColumns contributes one LIKE test, the tests are joined with OR, and the ids found
        /// are intersected with filteredIDs. An empty filteredIDs gives an empty result, and a
        /// query error is logged and also gives an empty result.
        /// </summary>
        public override List<string> SearchCustomerData(SystemConfiguration sysConfig, DataStructures.DbSearchRequest searchData, List<string> filteredIDs)
        {
            List<string> result = new List<string>();

            if (filteredIDs.Count == 0)
                return result;

            // With no search term, the filtered list itself is returned, not a copy.
            if (string.IsNullOrEmpty(searchData.searchTerm))
                return filteredIDs;

            string whereBySearch = "";
            int paramCounter = 0;
            foreach (var col in searchData.searchColumns)
            {
                if (col is CustomerField)
                {
                    CustomerField field = (CustomerField)col;
                    if (field.type != DB_DataType.BINARY)
                    {
                        // Text columns are lowered on both sides, so "Ab" finds "xaby". Since the
                        // term is part of the LIKE pattern, any % or _ it contains works as a
                        // wildcard.
                        if (isTextColumn(field.type))
                        {
                            whereBySearch += string.Format("(LOWER({0}) LIKE '%' || LOWER(:param{1}) || '%')", field.name, paramCounter) + " OR ";
                            paramCounter++;
                        }
                        else
                        {
                            // Other columns are compared by their TO_CHAR text, and only the term
                            // is lowered.
                            whereBySearch += string.Format("(TO_CHAR({0}) LIKE '%' || LOWER(:param{1}) || '%')", field.name, paramCounter) + " OR ";
                            paramCounter++;
                        }
                    }
                }
            }
            // Cuts the last " OR " (four characters). If no column qualified, no query runs and
            // the empty result is returned.
            if (whereBySearch.EndsWith("OR "))
                whereBySearch = whereBySearch.Substring(0, whereBySearch.Length - 4);

            if (!string.IsNullOrEmpty(whereBySearch))
            {
                string query = $"SELECT {sysConfig.customerPrimaryKey} FROM {sysConfig.customerTable} WHERE " + whereBySearch;

                try
                {
                    using (OracleCommand command = new OracleCommand(query, OracleConnection))
                    {
                        // Every placeholder gets the same search term, added as :param0, :param1
                        // and so on in the order the conditions were written.
                        for (int i = 0; i < paramCounter; i++)
                        {
                            command.Parameters.Add(string.Format(":param{0}", i), OracleDbType.Varchar2).Value = searchData.searchTerm;
                        }

                        using (OracleDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                string row = Convert.ToString(((OracleDataReader)reader)[0]);
                                if (!string.IsNullOrEmpty(row))
                                    result.Add(row);
                            }
                        }
                    }
                    result = result.Distinct().ToList();

                    if (result.Count > 0)
                    {
                        // Intersect keeps the order of filteredIDs. For example, filteredIDs
                        // [7,3,9] and hits [9,7] give [7,9].
                        result = filteredIDs.Intersect(result).ToList();
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog.CreateEntry("Oracle Search Data", ex.Message, LogType.ERROR);

                }
            }

            return result;
        }

        /// <summary>
        /// Runs any SELECT and returns every row as a list of column values, with DBNull turned
        /// into null. On an error it logs and returns the rows read so far.
        /// </summary>
        public override List<List<object>> Select(string selectStatement)
        {
            List<List<object>> Result = new List<List<object>>();
            try
            {

                using (OracleCommand command = new OracleCommand(selectStatement, OracleConnection))
                {
                    using (OracleDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (((OracleDataReader)reader).FieldCount > 0)
                            {
                                List<object> row = new List<object>();
                                for (int i = 0; i < ((OracleDataReader)reader).FieldCount; i++)
                                {
                                    if (((OracleDataReader)reader).IsDBNull(i))
                                    {
                                        row.Add(null);
                                    }
                                    else
                                    {
                                        row.Add(((OracleDataReader)reader).GetValue(i));
                                    }
                                }
                                Result.Add(row);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle SQL Select", ex.Message, LogType.ERROR);

            }

            return Result;
        }

        /// <summary>
        /// Reads the named columns of one customer row and returns their text forms in the order of
        /// colums. Nothing is read when the list is empty or customerTable is false.
        /// </summary>
        public override List<string> SelectValues(List<string> colums, string customerId, bool customerTable)
        {
            List<string> result = new List<string>();
            if (colums.Count == 0)
            {
                return result;
            }

            if (!customerTable)
            {
                return result;
            }

            string selectStmt = "";

            foreach (var valueParam in colums)
            {
                // Each entry has its brackets removed and is cut at the first comma, so "[Name],x"
                // selects Name.
                string colum = valueParam.Replace("[", "").Replace("]", "");
                try
                {
                    colum = colum.Split(',').ToList().First();
                }
                catch (Exception)
                {
                }

                selectStmt += colum + ",";
            }

            if (!string.IsNullOrEmpty(selectStmt))
            {
                selectStmt = selectStmt.Substring(0, selectStmt.Length - 1);
            }


            // This query is not wrapped in a try, so database errors reach the caller instead of
            // being logged. When no row matches, an empty list is returned.
            using (OracleCommand command = new OracleCommand($"SELECT {selectStmt} FROM {frmMainApp.GetSysConfig().customerTable} WHERE {frmMainApp.GetSysConfig().customerPrimaryKey}= :id", OracleConnection))
            {
                command.Parameters.Add(":id", OracleDbType.Varchar2).Value = customerId;
                using (OracleDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        foreach (var valueParam in colums)
                        {
                            string colum = valueParam.Replace("[", "").Replace("]", "");
                            try
                            {
                                colum = colum.Split(',').ToList().First();
                                // The name looked up in the reader is cleaned the same way and
                                // also has "sys_" removed.
                                colum = colum.Replace("sys_", "");
                            }
                            catch (Exception)
                            {
                            }

                            result.Add(Convert.ToString(((OracleDataReader)reader)[colum]));
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Like Select, but reads only the first row. No rows, or an error, give an empty list.
        /// </summary>
        public override List<object> SingleSelect(string selectStatement)
        {
            List<object> result = new List<object>();
            try
            {

                using (OracleCommand command = new OracleCommand(selectStatement, OracleConnection))
                {

                    using (OracleDataReader reader = command.ExecuteReader())
                    {


                        if (reader.Read())
                        {
                            if (((OracleDataReader)reader).FieldCount > 0)
                            {
                                for (int i = 0; i < ((OracleDataReader)reader).FieldCount; i++)
                                {
                                    if (((OracleDataReader)reader).IsDBNull(i))
                                    {
                                        result.Add(null);
                                    }
                                    else
                                    {
                                        result.Add(((OracleDataReader)reader).GetValue(i));
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle SQL Select", ex.Message, LogType.ERROR);

            }

            return result;
        }

        public override bool TableExists(string tableName)
        {
            return base.TableExists(tableName);
        }

        public override void UpdateCardType(IDO360_CardType cardType)
        {
            base.UpdateCardType(cardType);
        }

        public override void UpdateCardTypeVersion(IDO360_CardType cardType, bool updateStringOnly = false)
        {
            base.UpdateCardTypeVersion(cardType, updateStringOnly);
        }

        /// <summary>
        /// Writes the editable columns of one customer row back to the table in a transaction. The
        /// primary key, TIMESTAMP columns, columns with unknownType and columns that
        /// CheckColumnEnabled rejects are left out. A NULL value is written as a literal NULL, and
        /// every other value gets its own placeholder. If no row is updated, or anything fails, the
        /// transaction is rolled back, the error is logged and it is rethrown as a new Exception
        /// carrying the message.
        /// </summary>
        public override void UpdateCustomerEntry(CCustomerData entry)
        {
            string columnValues = "";
            List<OracleParameter> parameter = new List<OracleParameter>();

            // The counter grows only when a parameter is really added, so the placeholders stay
            // gapless (:param1, :param2, …) and follow the SQL order used for positional binding.
            int i = 1;
            foreach (var el in entry.customerDataList)
            {
                if (!el.column.name.Equals(entry.primaryKeyColumn) && el.column.type != DB_DataType.TIMESTAMP && string.IsNullOrEmpty(el.column.unknownType))
                {
                    if (DatabaseWrapper.CheckColumnEnabled(el.column.name, el.column.configuration.isBlocked, false, false))
                    {
                        columnValues += el.column.name + "=";
                        string paramName = string.Format(":param{0}", i);

                        if (el.value != null)
                        {
                            switch (el.column.type)
                            {
                                case DB_DataType.UNKNOWN:
                                    break;
                                case DB_DataType.INTEGER:
                                case DB_DataType.BOOLEAN:
                                case DB_DataType.LONG:
                                    OracleParameter numb = new OracleParameter(paramName, OracleDbType.Int64);
                                    numb.Value = el.value;
                                    parameter.Add(numb);
                                    columnValues += paramName + ",";
                                    i++;
                                    break;
                                case DB_DataType.STRING:
                                case DB_DataType.TEXT:
                                case DB_DataType.SWITCH:
                                case DB_DataType.SELECTION:
                                case DB_DataType.EDITOR:
                                    OracleParameter str = new OracleParameter(paramName, OracleDbType.Varchar2);
                                    str.Value = el.value.ToString();
                                    parameter.Add(str);
                                    columnValues += paramName + ",";
                                    i++;
                                    break;
                                case DB_DataType.BINARY:
                                    OracleParameter bin = new OracleParameter(paramName, OracleDbType.Blob);
                                    bin.Value = (byte[])el.value;
                                    parameter.Add(bin);
                                    columnValues += paramName + ",";
                                    i++;
                                    break;
                                case DB_DataType.DATETIME:
                                    OracleParameter date = new OracleParameter(paramName, OracleDbType.Date);
                                    date.Value = (DateTime)el.value;
                                    parameter.Add(date);
                                    columnValues += paramName + ",";
                                    i++;
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // A null value writes "col=NULL" and consumes no parameter number.
                            columnValues += "NULL,";
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(columnValues))
            {
                columnValues = columnValues.Remove(columnValues.Length - 1, 1);
            }

            // For NAME="Ann" (STRING) and AGE=null (INTEGER) with key ID, this gives "UPDATE T SET
            // NAME=:param1,AGE=NULL WHERE ID= :id", and the :id value is added after all the SET
            // parameters.
            string statement = $"UPDATE {entry.customerTable} SET {columnValues} WHERE {entry.primaryKeyColumn}= :id";

            OracleTransaction tr = OracleConnection.BeginTransaction();
            try
            {

                using (OracleCommand command = new OracleCommand(statement, OracleConnection))
                {
                    foreach (OracleParameter param in parameter)
                    {
                        command.Parameters.Add(param);
                    }
                    command.Parameters.Add(":id", OracleDbType.Varchar2).Value = entry.primaryKeyValue;
                    command.Transaction = tr;

                    // An id that matches no row is treated as a failure, so the caller learns of
                    // it through the rethrown exception instead of a silent no-op.
                    if (command.ExecuteNonQuery() == 0)
                    {
                        throw new Exception($"0 rows updated (ID:{entry.primaryKeyValue})");
                    }
                    else
                    {
                        tr.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle Update Entry", ex.Message, LogType.ERROR);
                tr.Rollback();
                throw new Exception(ex.Message);
            }
        }

        public override void UpdateLicense(IDOLicense license)
        {
            base.UpdateLicense(license);
        }

        /// <summary>
        /// Stores a picture name for one customer in its own transaction. As with
        /// UpdateCustomerEntry, zero updated rows count as a failure, which is rolled back, logged
        /// and rethrown.
        /// </summary>
        public override void UpdatePictureNameInCustomerTable(string Id, string column, string value)
        {
            // A null name is bound as an empty string, which Oracle stores as NULL, so clearing
            // the picture leaves the column NULL.
            string val = string.IsNullOrEmpty(value) ? "" : value;

            OracleTransaction tr = OracleConnection.BeginTransaction();
            try
            {

                using (OracleCommand command = new OracleCommand($"UPDATE {frmMainApp.GetSysConfig().customerTable} SET {column}= :valueParam WHERE {frmMainApp.GetSysConfig().customerPrimaryKey}= :id", OracleConnection))
                {
                    command.Parameters.Add(":valueParam", OracleDbType.Varchar2).Value = val;
                    command.Parameters.Add(":id", OracleDbType.Varchar2).Value = Id;
                    command.Transaction = tr;
                    if (command.ExecuteNonQuery() == 0)
                    {
                        throw new Exception($"0 rows updated (ID:{Id})");
                    }
                    else
                    {
                        tr.Commit();
                    }
                }


            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Oracle SQL Update Image Name", ex.Message, LogType.ERROR);
                tr.Rollback();
                throw new Exception(ex.Message);
            }
        }

        public override void UpdatePrintReport(PrintReport report)
        {
            base.UpdatePrintReport(report);
        }

        public override void AddUserConstraint()
        {
            base.AddUserConstraint();
        }


    }
}
