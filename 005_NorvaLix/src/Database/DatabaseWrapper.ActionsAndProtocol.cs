/*
 * Stores per-user prefilter settings, queues cloud-service requests, maps user actions to display
 * text, reads card type names and versions, and writes and searches protocol rows, all by building
 * SQL strings run through the shared `database` object. Most methods open the connection only if
 * `database.isConnected()` is false and disconnect afterwards only in that case, so a caller's
 * open connection is left open. GetProtocolIdsByCardtype and SearchProtocolDetails, and
 * GetProtocolCustomerValues when withConnect is true, call Connect and Disconnect regardless of
 * the prior state. RemoveProtocolData touches neither. Table names carry `dBConfiguration.schema`
 * as a prefix for every engine except MS Access. InsertProtocolEntry stores customer and system
 * values as a JSON list of ProtocolData, which GetProtocolCustomerValues reads back.
 */
using NorvaLix.src.Configuration;
using NorvaLix.src.DataStructures;
using DRAROTIA.Core;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using OnlineServicesLib;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;

namespace NorvaLix.src.Database
{
    public partial class DatabaseWrapper
    {
        public void SaveUserPrefilter(int userId, UserPreFilter filter)
        {
            // Records whether this call opened the connection, so that the disconnect at the end
            // closes only what this method opened.
            bool dbOpenedByMe = false;
            if (!database.isConnected())
            {
                dbOpenedByMe = true;
                database.Connect();
            }

            try
            {
                // The schema is concatenated directly before the table name with no separator, so
                // any dot must be part of the configured schema value. A null schema becomes an
                // empty prefix.
                string sqlUserPrefilter = $"SELECT {UserSettingsColumns.USER_SETTINGS_ID} " +
                    $"FROM {(database.GetDbType() != DB_TYPE.MS_ACCESS ? dBConfiguration.schema ?? "" : "")}{DB_Tables.USER_SETTINGS} " +
                    $"WHERE {UserSettingsColumns.USER_ID}={userId} AND {UserSettingsColumns.CONFIG_TYPE}='{UserConfigType.PREFILTER}';";

                List<object> userPrefilterId = database.SingleSelect(sqlUserPrefilter);
                int idUserPrefilter = 0;

                // Only exactly one returned value counts as an existing row. An empty or null
                // result, or a null ID, leaves idUserPrefilter at 0, which selects the insert
                // branch. The unboxing cast requires the provider to return the ID as int.
                if (userPrefilterId != null && userPrefilterId.Count == 1)
                    idUserPrefilter = userPrefilterId[0] == null ? 0 : (int)userPrefilterId[0];

                string sql = "";
                string serializedFilter = Newtonsoft.Json.JsonConvert.SerializeObject(filter);

                // check if user already have configuration
                if (idUserPrefilter == 0) // insert
                {
                    // The new row is tied to userId and the PREFILTER config type, so the lookup
                    // above finds it on the next save.
                    sql = $"INSERT INTO {(database.GetDbType() != DB_TYPE.MS_ACCESS ? dBConfiguration.schema ?? "" : "")}{DB_Tables.USER_SETTINGS} " +
                        $"({UserSettingsColumns.USER_ID},{UserSettingsColumns.COLUMN_SETTINGS}, {UserSettingsColumns.CONFIG_TYPE}) " +
                        $"VALUES " +
                        $"({userId},@preFilter,'{UserConfigType.PREFILTER}');";
                    database.SaveWithStrParam(sql, serializedFilter, "@preFilter");
                }
                else // update
                {
                    // The update targets the row by the settings ID found above and changes only
                    // the stored JSON.
                    sql = $"UPDATE {(database.GetDbType() != DB_TYPE.MS_ACCESS ? dBConfiguration.schema ?? "" : "")}{DB_Tables.USER_SETTINGS} " +
                        $"SET {UserSettingsColumns.COLUMN_SETTINGS}=@preFilter " +
                        $"WHERE {UserSettingsColumns.USER_SETTINGS_ID}={idUserPrefilter};";
                    database.SaveWithStrParam(sql, serializedFilter, "@preFilter");
                }

            } catch (Exception e)
            {

            }

            // This disconnect sits after the try/catch, so it still runs when an exception was
            // caught inside.
            if (dbOpenedByMe)
                database.Disconnect();
        }

        /// <summary>
        /// Inserts one row into ID_CloudService holding the customer ID, an empty image object, the
        /// request type as its integer value and a delete date. Returns whatever ExecQueryWithRes
        /// reports for the insert.
        /// </summary>
        public bool sendWallet(string customerID, RequestType type)
        {
            bool dbOpenedByMe = false;
            if (!database.isConnected())
            {
                database.Connect();
                dbOpenedByMe = true;
            }

            // The delete date is the current local time plus 30 days, formatted as yyyy-MM-dd, so
            // the time of day is dropped.
            DateTime deletedate = DateTime.Now.AddDays(30);
            string validDate = deletedate.ToString("yyyy-MM-dd");

            string sql = "INSERT INTO " +
                $"{(database.GetDbType() != DB_TYPE.MS_ACCESS ? dBConfiguration.schema ?? "" : "")}ID_CloudService " +
                $"({DBServiceConfig.customerId},{DBServiceConfig.imgObj},{DBServiceConfig.requestType},{DBServiceConfig.deleteDate}) " +
                $"VALUES " +
                $"('{customerID?.Replace("'", "''")}','',{(int)type},'{validDate}');";
            bool isSuccesfull = database.ExecQueryWithRes(sql);

            if (dbOpenedByMe)
                database.Disconnect();

            return isSuccesfull;
        }

        /// <summary>
        /// Works the same way as sendWallet, but writes the request type as the literal 0 and omits
        /// the delete date column, so that column gets whatever the table supplies.
        /// </summary>
        public bool RequestImgOnline(string customerID)
        {
            bool dbOpenedByMe = false;
            if (!database.isConnected())
            {
                database.Connect();
                dbOpenedByMe = true;
            }

            string sql = "INSERT INTO " +
                $"{(database.GetDbType() != DB_TYPE.MS_ACCESS ? dBConfiguration.schema ?? "" : "")}ID_CloudService " +
                $"({DBServiceConfig.customerId},{DBServiceConfig.imgObj},{DBServiceConfig.requestType}) " +
                $"VALUES " +
                $"('{customerID?.Replace("'", "''")}','',0);";
            bool isSuccesfull = database.ExecQueryWithRes(sql);

            if (dbOpenedByMe)
                database.Disconnect();

            return isSuccesfull;
        }

        /// <summary>
        /// Builds a map from each UserAction's integer value to its display text, leaving out
        /// UNKNOWN. Enum.GetValues returns the values in ascending numeric order.
        /// </summary>
        public Dictionary<int, string> GetUserActions()
        {
            Dictionary<int, string> actions = new Dictionary<int, string>();
            foreach (UserAction ua in Enum.GetValues(typeof(UserAction)))
            {
                if (ua != UserAction.UNKNOWN)
                    actions.Add(((int)ua), UserActionWrapper.GetDisplayValue(ua));
            }
            return actions;
        }

        /// <summary>
        /// The ID is just the enum's underlying integer; GetUserActionName performs the reverse
        /// mapping.
        /// </summary>
        public int GetUserActionID(UserAction action)
        {
            return ((int)action);
        }

        public string GetUserActionName(int id)
        {
            return UserActionWrapper.GetDisplayValue((UserAction)id);
        }

        /// <summary>
        /// Returns the highest stored version for a card type, or 0. The query sorts versions in
        /// descending order so that the newest comes first. A value is taken only when SingleSelect
        /// returns exactly one item.
        /// </summary>
        public int GetCardtypeVersion(int id)
        {
            int latestVersion = 0;

            string sql = $"SELECT {DB_ColumnNames.VERSION} " +
                $"FROM {(database.GetDbType() != DB_TYPE.MS_ACCESS ? dBConfiguration.schema ?? "" : "")}{DB_Tables.CARDTYPE_VERSION} WHERE " +
                $"{DB_ColumnNames.CARDTYPE_ID}={id} ORDER BY {DB_ColumnNames.VERSION} DESC;";

            // dbWasOpen is set when this method opens the connection, and it controls the
            // disconnect below.
            bool dbWasOpen = false;
            if (!database.isConnected())
            {
                dbWasOpen = true;
                database.Connect();
            }
            List<object> response = database.SingleSelect(sql);

            if (dbWasOpen)
                database.Disconnect();

            // The unboxing cast requires VERSION to come back as a boxed int.
            if (response.Count == 1)
                latestVersion = (int)response[0];

            return latestVersion;
        }

        /// <summary>
        /// Returns the card type's name. The result is an empty string unless exactly one value
        /// comes back, and it is null if that value is not a string.
        /// </summary>
        public string GetCardtypeName(int id)
        {
            string cardtypeName = "";
            string sql = $"SELECT {DB_ColumnNames.NAME} FROM {(database.GetDbType() != DB_TYPE.MS_ACCESS ? dBConfiguration.schema ?? "" : "")}{DB_Tables.CARDTYPE} WHERE {DB_ColumnNames.CARDTYPE_ID}={id};";
            bool dbWasOpen = false;
            if (!database.isConnected())
            {
                database.Connect();
                dbWasOpen = true;
            }
            List<object> response = database.SingleSelect(sql);
            if (dbWasOpen)
            {
                database.Disconnect();
            }
            if (response.Count == 1)
                cardtypeName = response[0] as string;

            return cardtypeName;
        }

        /// <summary>
        /// Deletes every protocol row whose REFERENCE equals the customer ID written as a quoted
        /// string. No connection is opened here, so the caller must already have one open.
        /// </summary>
        public void RemoveProtocolData(int customerID)
        {
            string sql = $"DELETE FROM {(database.GetDbType() != DB_TYPE.MS_ACCESS ? dBConfiguration.schema ?? "" : "")}{DB_Tables.PROTOCOL} WHERE {Col_Protocol.REFERENCE}='{customerID}';";
            database.ExecuteSQLQuery(sql);
        }

        /// <summary>
        /// Flattens the customer's column values and system field values into name/value pairs,
        /// serializes them as JSON and passes them with the entry to the database layer. The entry
        /// is passed by ref, so any replacement the underlying call makes is visible to the caller.
        /// </summary>
        public void InsertProtocolEntry(SkyProtocolEntry entry, CCustomerData customerData)
        {
            string newLastReadData = "";

            List<ProtocolData> protocolData = new List<ProtocolData>();
            // When customerData is null, the list stays empty and the JSON stored is "[]".
            if (customerData != null)
            {
                foreach (CustomerDBData cdbd in customerData.customerDataList)
                {
                    string value = "";
                    // BLOB columns are stored only as the marker "[BLOB]", or as "" when their
                    // value is null, so binary content never enters the JSON. Other values are
                    // converted with ToString.
                    if (cdbd.column.type == DB_DataType.BLOB)
                    {
                        if (cdbd.value != null)
                            value = "[BLOB]";
                    }
                    else if (cdbd.value != null)
                        value = cdbd.value.ToString();

                    ProtocolData pd = new ProtocolData();
                    pd.columnName = cdbd.column.name;
                    pd.columnValue = value;
                    protocolData.Add(pd);

                }
                foreach (SystemDBData sdbd in customerData.systemDataList)
                {
                    string value = "";
                    // Picture and signature system fields are treated as binary, like the BLOB
                    // columns above. The column name recorded is the enum member name of the
                    // system field.
                    if (sdbd.column.systemField == ESystemField.sys_pictureData || sdbd.column.systemField == ESystemField.sys_signature)
                    {
                        if (sdbd.value != null)
                            value = "[BLOB]";
                    }
                    else if (sdbd.value != null)
                        value = sdbd.value.ToString();

                    ProtocolData pd = new ProtocolData();
                    pd.columnName = sdbd.column.systemField.ToString();
                    pd.columnValue = value;
                    protocolData.Add(pd);
                }
            }
            // GetProtocolCustomerValues deserializes this JSON back into a List<ProtocolData>, so
            // the shape of ProtocolData must stay compatible with existing rows.
            newLastReadData = Newtonsoft.Json.JsonConvert.SerializeObject(protocolData);

            bool dbOpenedByMe = false;
            if (!database.isConnected())
            {
                database.Connect();
                dbOpenedByMe = true;
            }

            database.InsertProtocolEntry(ref entry, newLastReadData);

            if (dbOpenedByMe)
                database.Disconnect();
        }

        /// <summary>
        /// Returns the protocol IDs for a card type, newest first. Connect and Disconnect are
        /// called unconditionally, so a connection the caller had open is disconnected here.
        /// </summary>
        public List<BigInteger> GetProtocolIdsByCardtype(int cardtype)
        {
            List<BigInteger> result = new List<BigInteger>();

            // The card type ID column is read from the protocol table itself; no join is involved.
            string sql = $"SELECT {Col_Protocol.PROTOCOL_ID} " +
                $"FROM {(database.GetDbType() != DB_TYPE.MS_ACCESS ? dBConfiguration.schema ?? "" : "")}{DB_Tables.PROTOCOL} " +
                $"WHERE {Col_ProtocolCardtype.CARDTYPE_ID}={cardtype} " +
                $"ORDER BY {Col_Protocol.PROTOCOL_ID} DESC;";

            database.Connect();
            List<List<object>> response = database.Select(sql);
            database.Disconnect();
            foreach (List<object> item in response)
            {
                // Access returns the ID boxed as int and other engines as long. Both widen
                // implicitly to BigInteger. Each unboxing cast must match the boxed type exactly,
                // or an InvalidCastException is thrown.
                if (database is DB_MS_ACCESS)
                    result.Add((int)item[0]);
                else
                    result.Add((long)item[0]);
            }

            return result;
        }

        /// <summary>
        /// Finds protocol IDs for one customer reference and mapping ID, newest first. A protocolId
        /// of 0 means no ID filter is applied.
        /// </summary>
        public List<BigInteger> SearchProtocolDetails(BigInteger protocolId, string customerId, int mappingID)
        {
            List<BigInteger> result = new List<BigInteger>();

            string sql = $"SELECT {DB_Tables.PROTOCOL}.{Col_Protocol.PROTOCOL_ID} " +
                $"FROM {(database.GetDbType() != DB_TYPE.MS_ACCESS ? dBConfiguration.schema ?? "" : "")}{DB_Tables.PROTOCOL} " +
                $"WHERE {Col_Protocol.REFERENCE}='{customerId?.Replace("'", "''")}' AND {Col_Protocol.MAPPING_ID}={mappingID}" +
                (protocolId == 0 ? " " : $" AND {DB_Tables.PROTOCOL}.{Col_Protocol.PROTOCOL_ID}={protocolId} ") +
                $"ORDER BY {DB_Tables.PROTOCOL}.{Col_Protocol.PROTOCOL_ID} DESC;";

            database.Connect();
            List<List<object>> response = database.Select(sql);
            database.Disconnect();
            foreach (List<object> item in response)
            {
                if (database is DB_MS_ACCESS)
                    result.Add((int)item[0]);
                else
                    result.Add((long)item[0]);
            }

            // Distinct keeps the first occurrence of each ID, so the descending order is
            // preserved.
            result = result.Distinct().ToList();

            return result;
        }

        /// <summary>
        /// Returns protocol IDs for a card type whose action ID is in userActions, newest first.
        /// </summary>
        public List<BigInteger> SearchCardtypeHistory(int cardtypeID, List<int> userActions)
        {
            List<BigInteger> result = new List<BigInteger>();

            // Builds a comma-separated list. For example, [1,4,7] first becomes ",1,4,7" and then
            // "1,4,7" once the leading comma is cut. An empty list leaves actions empty, and the
            // SQL then reads "in ()".
            string actions = "";
            foreach (int action in userActions)
            {
                actions += $",{action}";
            }
            if (!string.IsNullOrEmpty(actions))
                actions = actions.Substring(1, actions.Length - 1);

            string sql = $"SELECT {DB_Tables.PROTOCOL}.{Col_Protocol.PROTOCOL_ID} " +
                $"FROM {(database.GetDbType() != DB_TYPE.MS_ACCESS ? dBConfiguration.schema ?? "" : "")}{DB_Tables.PROTOCOL} " +
                $"WHERE {Col_ProtocolCardtype.CARDTYPE_ID}={cardtypeID} " +
                $"AND {Col_Protocol.ACTION_ID} in ({actions})" +
                $"ORDER BY {DB_Tables.PROTOCOL}.{Col_Protocol.PROTOCOL_ID} DESC;";

            bool dbOpenedByMe = false;
            if (!database.isConnected())
            {
                dbOpenedByMe = true;
                database.Connect();
            }

            List<List<object>> response = database.Select(sql);

            if (dbOpenedByMe)
                database.Disconnect();

            foreach (List<object> item in response)
            {
                if (database is DB_MS_ACCESS)
                    result.Add((int)item[0]);
                else
                    result.Add((long)item[0]);
            }

            result = result.Distinct().ToList();

            return result;
        }

        /// <summary>
        /// Reads the DYNAMIC_DATA JSON of one protocol row back into name/value pairs. Pass
        /// withConnect false when the caller already holds the connection; when it is true, Connect
        /// and Disconnect run unconditionally. An empty list is returned when no single non-null
        /// value comes back or when deserialization throws.
        /// </summary>
        public List<ProtocolData> GetProtocolCustomerValues(BigInteger protId, bool withConnect = true)
        {
            List<ProtocolData> protocolData = new List<ProtocolData>();

            string sql = $"SELECT {Col_Protocol.DYNAMIC_DATA} " +
                $"FROM {(database.GetDbType() != DB_TYPE.MS_ACCESS ? dBConfiguration.schema ?? "" : "")}{DB_Tables.PROTOCOL} " +
                $"WHERE {Col_Protocol.PROTOCOL_ID}={protId};";

            if (withConnect)
                database.Connect();
            List<object> oProtocolData = database.SingleSelect(sql);
            if (withConnect)
                database.Disconnect();
            if (oProtocolData.Count == 1 && oProtocolData[0] != null)
            {
                string last_data = oProtocolData[0] as string;

                try
                {
                    protocolData = (List<ProtocolData>)Newtonsoft.Json.JsonConvert.DeserializeObject(last_data, typeof(List<ProtocolData>));
                }
                catch (Exception e)
                {

                }
            }

            return protocolData;
        }

        /// <summary>
        /// Builds one SELECT over the protocol table from an optional free-text search and a list
        /// of filters, runs it, and maps each row to a SkyProtocolEntry, newest first.
        /// </summary>
        public List<SkyProtocolEntry> SearchPrototolEntries(List<DbFilterElement> filterRequests, DbSearchRequest search)
        {
            List<SkyProtocolEntry> result = new List<SkyProtocolEntry>();
            string orderBy = $"ORDER BY {DB_Tables.PROTOCOL}.{Col_Protocol.PROTOCOL_ID} DESC";

            // The mapping loop below reads item[0] to item[11] by position, so the order of this
            // column list must match those indexes.
            string sql = "SELECT " +
                $"{DB_Tables.PROTOCOL}.{Col_Protocol.PROTOCOL_ID}," +
                $"{DB_Tables.PROTOCOL}.{Col_Protocol.ACTION_ID}," +
                $"{DB_Tables.PROTOCOL}.{Col_Protocol.USER_ID}," +
                $"{DB_Tables.PROTOCOL}.{Col_Protocol.ACTION_TIME}," +
                $"{DB_Tables.PROTOCOL}.{Col_Protocol.SUCCESS}," +
                $"{DB_Tables.PROTOCOL}.{Col_Protocol.MESSAGE}," +
                $"{DB_Tables.PROTOCOL}.{Col_Protocol.REFERENCE}," +
                $"{DB_Tables.PROTOCOL}.{Col_Protocol.CLIENT_NAME}," +
                $"{DB_Tables.PROTOCOL}.{Col_Protocol.ENTRY_ID}," +
                $"{DB_Tables.PROTOCOL}.{Col_ProtocolCardtype.CARDTYPE_ID}," +
                $"{DB_Tables.PROTOCOL}.{Col_ProtocolCardtype.CARDTYPE_NAME}," +
                $"{DB_Tables.PROTOCOL}.{Col_ProtocolCardtype.CARDTYPE_VERSION} " +
                $"FROM {(database.GetDbType() != DB_TYPE.MS_ACCESS ? dBConfiguration.schema ?? "" : "")}{DB_Tables.PROTOCOL}";

            string searchCondition = "";
            // The search term is matched as a substring of both the message and the dynamic-data
            // JSON. The OR pair is wrapped in parentheses below so that it does not bind with the
            // ANDed filters.
            if (!string.IsNullOrEmpty(search.searchTerm))
                searchCondition += $"{DB_Tables.PROTOCOL}.{Col_Protocol.MESSAGE}" +
                 $" LIKE '%{EscStr(search.searchTerm)}%' " +
                 $"OR " +
                 $"{DB_Tables.PROTOCOL}.{Col_Protocol.DYNAMIC_DATA}" +
                 $" LIKE '%{EscStr(search.searchTerm)}%'";
            string searchSql = "";
            if (!string.IsNullOrEmpty(searchCondition))
                searchSql = $"({searchCondition})";

            string filterConditions = "";
            // Each filter appends "(condition) AND ". The trailing " AND " is removed after the
            // loop.
            foreach (DbFilterElement request in filterRequests)
            {
                switch (request.filterType)
                {
                    case DbFilterElementType.DATETIME_SPECIFIC:
                        string specificDateCondition = "";
                        // Access gets #...# date literals with slashes, and other engines get
                        // quoted 'yyyyMMdd' strings with milliseconds. A given day D spans from
                        // 00:00:00 to 23:59:59 (or 23:59:59.999). The "." in the format string is
                        // a literal character, which the Replace then turns into "/" or removes.
                        if (database is DB_MS_ACCESS)
                            specificDateCondition =
                                $"{DB_Tables.PROTOCOL}.[{request.customerColumn.name}] " +
                                $"BETWEEN " +
                                $"#" + request.specificDate.ToString("yyyy.MM.dd").Replace(".", "/") + " 00:00:00#" +
                                $" AND " +
                                $"#" + request.specificDate.ToString("yyyy.MM.dd").Replace(".", "/") + " 23:59:59#";
                        else
                            specificDateCondition =
                                $"{DB_Tables.PROTOCOL}.[{request.customerColumn.name}] " +
                                $"BETWEEN" +
                                $"'" + request.specificDate.ToString("yyyy.MM.dd").Replace(".", "") + " 00:00:00.000'" +
                                $" AND " +
                                $"'" + request.specificDate.ToString("yyyy.MM.dd").Replace(".", "") + " 23:59:59.999'";
                        filterConditions += $"({specificDateCondition}) AND ";
                        break;
                    // A FROM filter includes the whole start day by comparing against its
                    // midnight.
                    case DbFilterElementType.DATETIME_FROM:
                        string fromConditions = "";
                        if (database is DB_MS_ACCESS)
                            fromConditions =
                                $"{DB_Tables.PROTOCOL}.[{request.customerColumn.name}] >=#{request.dateFrom.ToString("yyyy.MM.dd").Replace(".", "/")}" +
                                " 00:00:00#";
                        else
                            fromConditions =
                                $"{DB_Tables.PROTOCOL}.[{request.customerColumn.name}] >='{request.dateFrom.ToString("yyyy.MM.dd").Replace(".", "")}" +
                                " 00:00:00.000'";
                        filterConditions += $"({fromConditions}) AND ";
                        break;

                    // A TO filter includes the whole end day by comparing against 23:59:59 (or
                    // 23:59:59.999).
                    case DbFilterElementType.DATETIME_TO:
                        string toConditions = "";
                        if (database is DB_MS_ACCESS)
                            toConditions =
                                $"{DB_Tables.PROTOCOL}.[{request.customerColumn.name}] <=#{request.dateTo.ToString("yyyy.MM.dd").Replace(".", "/")}" +
                                " 23:59:59#";
                        else
                            toConditions =
                                $"{DB_Tables.PROTOCOL}.[{request.customerColumn.name}] <='{request.dateTo.ToString("yyyy.MM.dd").Replace(".", "")}" +
                                " 23:59:59.999'";

                        filterConditions += $"({toConditions}) AND ";
                        break;

                    case DbFilterElementType.DATETIME_FROM_TO:
                        string fromToConditions = "";
                        if (database is DB_MS_ACCESS)
                            fromToConditions =
                                $"{DB_Tables.PROTOCOL}.[{request.customerColumn.name}] BETWEEN " + "#" + request.dateFrom.ToString("yyyy.MM.dd").Replace(".", "/") +
                                " 00:00:00#" +
                                " AND " +
                                "#" + request.dateTo.ToString("yyyy.MM.dd").Replace(".", "/") +
                                " 23:59:59#";
                        else
                            fromToConditions =
                                $"{DB_Tables.PROTOCOL}.[{request.customerColumn.name}] BETWEEN " + "'" + request.dateFrom.ToString("yyyy.MM.dd").Replace(".", "") +
                                " 00:00:00" + (database is DB_MS_ACCESS ? "" : ".000") + "'" +
                                " AND " +
                                "'" + request.dateTo.ToString("yyyy.MM.dd").Replace(".", "") +
                                " 23:59:59" + (database is DB_MS_ACCESS ? "" : ".999") + "'";
                        filterConditions += $"({fromToConditions}) AND ";
                        break;

                    // For the CARDTYPE column, the filter targets the protocol's card type ID and
                    // is applied only when protocolValue is greater than 0, so 0 adds no
                    // condition. Any other column is compared directly to protocolValue without
                    // quotes.
                    case DbFilterElementType.OTHER:
                        string others = "";
                        if (request.customerColumn.name.Equals(RequiredCustomerFields.CARDTYPE.ToString()))
                        {
                            if (request.protocolValue > 0)
                            {
                                others = $"{DB_Tables.PROTOCOL}.{Col_ProtocolCardtype.CARDTYPE_ID}={request.protocolValue}";
                            }
                        }
                        else
                            others = $"{DB_Tables.PROTOCOL}.[{request.customerColumn.name}]={request.protocolValue}";
                        filterConditions += string.IsNullOrEmpty(others) ? "" : $"({others}) AND ";
                        break;
                }
            }
            // Strips the trailing " AND ", which is 5 characters long.
            if (filterConditions.EndsWith(" AND "))
                filterConditions = filterConditions.Substring(0, filterConditions.Length - 5);

            string filterSql = "";
            // Produces the WHERE clause from the search alone, the filters alone, or both joined
            // by AND. For example, a search plus one date filter gives " WHERE (... LIKE ... OR
            // ... LIKE ...) AND (... BETWEEN ...)".
            bool useAnd = (!string.IsNullOrEmpty(searchSql) && !string.IsNullOrEmpty(filterConditions)) ? true : false;

            if (!string.IsNullOrEmpty(searchCondition) || !string.IsNullOrEmpty(filterConditions))
                filterSql = $" WHERE {searchSql}" + (useAnd ? $" AND " : "") + $"{ filterConditions}";
            sql = $"{sql}{ filterSql}";

            if (!string.IsNullOrEmpty(orderBy))
                sql = $"{sql} {orderBy}";

            sql = $"{sql};";

            bool dbOpenedByMe = false;
            if (!database.isConnected())
            {
                dbOpenedByMe = true;
                database.Connect();
            }

            List<List<object>> protocolRaw = database.Select(sql);
            if (dbOpenedByMe)
                database.Disconnect();

            foreach (List<object> item in protocolRaw)
            {
                SkyProtocolEntry entry = new SkyProtocolEntry();
                if (database is DB_MS_ACCESS)
                    entry.entryId = (int)item[0];
                else
                    entry.entryId = (long)item[0];
                // The action, user and card type columns must come back as boxed int and SUCCESS
                // as a boxed byte, or the unboxing casts throw.
                entry.userAction = (UserAction)((int)item[1]);
                entry.userId = (int)item[2];
                entry.date = (DateTime)item[3];
                entry.result = (byte)item[4];
                string desc = item[5] as string;
                // An empty MESSAGE maps to ProtocolDesc.None. Otherwise semicolons become
                // underscores, so "A;B" becomes "A_B", and after TrimUnderscore the text is parsed
                // as a ProtocolDesc member name. If parsing fails, the entry becomes User_Settings
                // and keeps the text in additionalDesc.
                if (string.IsNullOrEmpty(desc))
                    entry.desc = ProtocolDesc.None;
                else
                {
                    desc = desc.Replace(";", "_");
                    desc = TrimUnderscore(desc);
                    try
                    {
                        entry.desc = (ProtocolDesc)Enum.Parse(typeof(ProtocolDesc), desc);
                    }
                    catch (Exception ex)
                    {
                        entry.desc = ProtocolDesc.User_Settings;
                        entry.additionalDesc = desc;
                    }
                }
                // Convert.ToString accepts a numeric or a string REFERENCE and turns null into an
                // empty string.
                entry.customerId = Convert.ToString(item[6]);
                // Positions 7 and 8 hold the CLIENT_NAME and ENTRY_ID columns; they are stored in
                // swVersion and dbVersion respectively.
                entry.swVersion = item[7] as string;
                entry.dbVersion = (int)item[8];

                // A null card type ID means the row has no card type, so all three card type
                // fields are set to 0 or "".
                if (item[9] != null)
                {
                    entry.cardtype = (int)item[9];
                    entry.cardtypeName = item[10] as string;
                    entry.cardtypeVer = (int)item[11];
                }
                else
                {
                    entry.cardtype = 0;
                    entry.cardtypeName = "";
                    entry.cardtypeVer = 0;
                }

                result.Add(entry);
            }

            return result;
        }

        /// <summary>
        /// Returns the highest protocol ID for a mapping ID, or 0. MAX over no matching rows yields
        /// NULL, which the null check leaves at 0, as it does when anything other than exactly one
        /// value comes back.
        /// </summary>
        public BigInteger GetLastProtocolEntry(int mappingID)
        {
            BigInteger result = 0;
            string sql = $"SELECT MAX({Col_Protocol.PROTOCOL_ID}) " +
                $"FROM {(database.GetDbType() != DB_TYPE.MS_ACCESS ? dBConfiguration.schema ?? "" : "")}{DB_Tables.PROTOCOL} " +
                $"WHERE {Col_Protocol.MAPPING_ID}={mappingID};";

            bool dbOpenedByMe = false;
            if (!database.isConnected())
            {
                dbOpenedByMe = true;
                database.Connect();
            }
            List<object> response = database.SingleSelect(sql);

            if (dbOpenedByMe)
                database.Disconnect();

            if (response.Count == 1 && response[0] != null)
            {
                if (database is DB_MS_ACCESS)
                    result = (int)response[0];
                else
                    result = (long)response[0];
            }

            return result;
        }
    }
}
