/*
 * Builds SQL against the customer data table and turns search terms, filter elements and
 * card-number queries into lists of customer IDs or single values; several other customer
 * operations are passed straight to the underlying database object. Queries are assembled as
 * strings with bracketed table and column names, a schema prefix from the configuration (left out
 * for MS Access in most queries) and rows limited to the active mapping table ID. SearchSystemData
 * narrows a given ID list with a LIKE search by intersecting its matches with those IDs. Methods
 * that open a connection themselves close it again afterwards and leave an already open connection
 * untouched. The list and delete methods log a failed query or return false instead of throwing.
 */
using NorvaLix.src.Configuration;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Logging;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using Newtonsoft.Json;
using Oracle.ManagedDataAccess.Client;
using SDKShim;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;

namespace NorvaLix.src.Database
{
    public partial class DatabaseWrapper
    {
        /// <summary>
        /// Narrows filteredIDs to the customers whose card ID, mail, UID1 or UID2 column contains
        /// the search term. The escaped term goes into a LIKE '%term%' test for each eligible
        /// column, and the tests are joined with OR. The matching IDs are deduplicated and
        /// intersected with filteredIDs, so the result follows filteredIDs' order. With no search
        /// term the input list is returned; with no eligible column or no match the result is
        /// empty.
        /// </summary>
        public List<string> SearchSystemData(DbSearchRequest searchData, List<string> filteredIDs)
        {
            List<string> list = new List<string>();
            // An empty candidate list can't yield any match, so no query is run.
            if (filteredIDs.Count == 0)
            {
                return list;
            }
            string text = "";
            if (!string.IsNullOrEmpty(searchData.searchTerm))
            {
                foreach (object searchColumn in searchData.searchColumns)
                {
                    // Only system fields can be searched here; any other column object in
                    // searchColumns is skipped.
                    if (!(searchColumn is SystemField))
                    {
                        continue;
                    }
                    SystemField systemField = (SystemField)searchColumn;
                    // BIT columns are left out of the text search, and among the rest only the
                    // four fields in the switch are searched.
                    if (!(systemField.type == DB_DataType.BIT))
                    {
                        switch (systemField.systemField)
                        {
                        case ESystemField.sys_cardId:
                        case ESystemField.sys_mail:
                        case ESystemField.sys_UID1:
                        case ESystemField.sys_UID2:
                            // Each eligible column adds one LIKE test followed by OR, so term 12
                            // with cardId and mail gives [CUSTOMER_DATA].[cardId] LIKE '%12%' OR
                            // [CUSTOMER_DATA].[mail] LIKE '%12%' OR.
                            text = text + string.Format("[{0}].[{1}] LIKE '%{2}%' OR ", DB_Tables.CUSTOMER_DATA, systemField.systemFieldName, EscStr(searchData.searchTerm));
                            break;
                        }
                    }
                }
                // Trims the OR left after the last test so that the WHERE clause ends with a
                // complete condition.
                if (text.EndsWith("OR "))
                {
                    text = text.Substring(0, text.Length - 4);
                }
            }
            else
            {
                // Without a search term there is nothing to narrow, so the caller's own list
                // object is handed back.
                return filteredIDs;
            }
            // When no selected column was eligible, no query runs and the empty list is returned.
            if (!string.IsNullOrEmpty(text))
            {
                string sQLSelectStatement = string.Format("SELECT [{0}].[{1}] ", DB_Tables.CUSTOMER_DATA, CustomerTableReference.CUSTOMER_TABLE_ID) + $"FROM {dBConfiguration.schema}{DB_Tables.CUSTOMER_DATA} " + "WHERE " + text + ";";
                try
                {
                    List<List<object>> rows = database.Select(sQLSelectStatement);
                    foreach (List<object> item in rows)
                    {
                        string id = Convert.ToString(item[0]);
                        if (!string.IsNullOrEmpty(id))
                        {
                            list.Add(id);
                        }
                    }
                    // Duplicate IDs from repeated rows are removed before the intersection.
                    list = list.Distinct().ToList<string>();
                    if (list.Count > 0)
                    {
                        // Intersect keeps only the IDs also present in filteredIDs, in
                        // filteredIDs' order; when nothing matched, the empty list is returned as
                        // it is.
                        list = filteredIDs.Intersect(list).ToList<string>();
                    }
                }
                catch (Exception ex)
                {
                    // A failed query is logged instead of thrown, and the list built so far, empty
                    // if Select itself failed, is returned.
                    ErrorLog.CreateEntry("Database", ex.Message, LogType.ERROR);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the distinct customer IDs of the active mapping table that pass every filter
        /// element, in the requested order. One WHERE clause is built from the mapping condition
        /// and from one condition per filter element that has a system column. When no card-type
        /// element is given, it also gets a limit to the current user's card types. All parts are
        /// joined with AND. sortBySystem is set to true only when orderBy names one of the system
        /// search columns, and is otherwise left as the caller passed it.
        /// </summary>
        public List<string> FilterSystemData(SystemConfiguration sysConfig, DbSearchRequest searchData, List<DbFilterElement> filterRequests, ref bool sortBySystem, string orderBy = "", bool asc = true)
        {
            List<string> customerIds = new List<string>();
            string orderByClause = "";
            if (!string.IsNullOrEmpty(orderBy))
            {
                bool sortColumnFound = false;
                foreach (object searchColumn in searchData.searchColumns)
                {
                    if (!(searchColumn is SystemField))
                    {
                        continue;
                    }
                    SystemField systemField = (SystemField)searchColumn;
                    // orderBy arrives as the enum name of a system field and is replaced by that
                    // field's column name, so ORDER BY uses the real column.
                    if (systemField.systemField.ToString().Equals(orderBy))
                    {
                        sortColumnFound = true;
                        orderBy = systemField.systemFieldName;
                        sortBySystem = true;
                        break;
                    }
                }
                // An unknown sort key falls back to ascending customer table ID, the same order
                // that is used when no key is given.
                if (sortColumnFound)
                {
                    orderByClause = $"ORDER BY [{DB_Tables.CUSTOMER_DATA}].[{orderBy}] {((!asc) ? "DESC" : "ASC")}";
                }
                else
                {
                    orderByClause = $"ORDER BY [{DB_Tables.CUSTOMER_DATA}].[{CustomerTableReference.CUSTOMER_TABLE_ID}] ASC";
                }
            }
            else
            {
                orderByClause = $"ORDER BY [{DB_Tables.CUSTOMER_DATA}].[{CustomerTableReference.CUSTOMER_TABLE_ID}] ASC";
            }
            // MS Access gets no schema prefix; other databases get the configured schema, or none
            // when it is null.
            string selectStatement = $"SELECT [{DB_Tables.CUSTOMER_DATA}].[{CustomerTableReference.CUSTOMER_TABLE_ID}] " + $"FROM {((database.GetDbType() != DB_TYPE.MS_ACCESS) ? (dBConfiguration.schema ?? "") : "")}[{DB_Tables.CUSTOMER_DATA}]";
            // Built with a trailing ' AND (' that the next step trims; for active table 5 this
            // reads ([CUSTOMER_DATA].[CUSTOMER_MAPPING_ID]=5) AND ( .
            string mappingFilter = $"([{DB_Tables.CUSTOMER_DATA}].[{CustomerTableReference.CUSTOMER_MAPPING_ID}]={sysConfig.activeTableID}) AND (";
            if (mappingFilter.EndsWith(" OR "))
            {
                mappingFilter = mappingFilter.Substring(0, mappingFilter.Length - 4);
                mappingFilter += ")";
            }
            else
            {
                // Removing the six characters ' AND (' leaves ([...]=5), which is wrapped once
                // more below as (([...]=5)).
                mappingFilter = mappingFilter.Substring(0, mappingFilter.Length - 6);
            }
            string mappingCondition = "";
            if (!string.IsNullOrEmpty(mappingFilter))
            {
                mappingCondition = "(" + mappingFilter + ")";
            }
            string filterConditions = "";
            bool hasCardtypeFilter = false;
            // Each filter element adds one parenthesised condition followed by AND; the trailing
            // AND is cut once after the loop.
            foreach (DbFilterElement filterRequest in filterRequests)
            {
                // Elements without a system column add nothing; for card-type elements this also
                // means they don't replace the default card-type limit.
                if (filterRequest.systemColumn == null)
                {
                    continue;
                }
                switch (filterRequest.filterType)
                {
                case DbFilterElementType.CARDTYPE:
                {
                    // Any card-type element with a system column, whatever its condition, stops
                    // the default role-based card-type limit from being added after the loop.
                    hasCardtypeFilter = true;
                    string cardtypeCondition = "";
                    switch (filterRequest.condition)
                    {
                    case DbFilterCondition.NULL:
                        cardtypeCondition = $"[{DB_Tables.CUSTOMER_DATA}].[{filterRequest.systemColumn.systemFieldName}] IS NULL";
                        filterConditions = filterConditions + "(" + cardtypeCondition + ") AND ";
                        break;
                    case DbFilterCondition.NOT_NULL:
                    {
                        cardtypeCondition += $"[{DB_Tables.CUSTOMER_DATA}].[{RequiredCustomerFields.CATEGORY_FIELD}] IN (";
                        // A role without card types only gets rows with no category or category 0.
                        if (frmMainApp.GetCurrentUser().userRole.cardTypesList.Count <= 0)
                        {
                            filterConditions = filterConditions + $"([{DB_Tables.CUSTOMER_DATA}].[{RequiredCustomerFields.CATEGORY_FIELD}] IS NULL OR [{DB_Tables.CUSTOMER_DATA}].[{RequiredCustomerFields.CATEGORY_FIELD}]=0) AND ";
                            break;
                        }
                        // A role with card types 3 and 7 yields [CUSTOMER_DATA].[CATEGORY_FIELD]
                        // IN (3,7).
                        foreach (IDO360_CardType cardTypes in frmMainApp.GetCurrentUser().userRole.cardTypesList)
                        {
                            cardtypeCondition += $"{cardTypes.cardTypeId},";
                        }
                        if (cardtypeCondition.EndsWith(","))
                        {
                            cardtypeCondition = cardtypeCondition.Substring(0, cardtypeCondition.Length - 1);
                            cardtypeCondition += ")";
                            filterConditions = filterConditions + "(" + cardtypeCondition + ") AND ";
                        }
                        break;
                    }
                    case DbFilterCondition.VALUE:
                    {
                        cardtypeCondition += $"[{DB_Tables.CUSTOMER_DATA}].[{RequiredCustomerFields.CATEGORY_FIELD}] IN (";
                        foreach (int cardTypeId in filterRequest.cardTypeIds)
                        {
                            cardtypeCondition += $"{cardTypeId},";
                        }
                        // With an empty cardTypeIds list no IN clause is added, so this element
                        // adds no card-type condition at all.
                        if (cardtypeCondition.EndsWith(","))
                        {
                            cardtypeCondition = cardtypeCondition.Substring(0, cardtypeCondition.Length - 1);
                            cardtypeCondition += ")";
                            filterConditions = filterConditions + "(" + cardtypeCondition + ") AND ";
                        }
                        break;
                    }
                    }
                    break;
                }
                case DbFilterElementType.DATETIME_BASIC:
                {
                    string nullCondition = "";
                    // Only NULL asks for missing values; every other condition is treated as a
                    // request for rows that have a value.
                    if (filterRequest.condition == DbFilterCondition.NULL)
                    {
                        nullCondition += $"[{DB_Tables.CUSTOMER_DATA}].[{filterRequest.systemColumn.systemFieldName}] IS NULL";
                    }
                    else
                    {
                        nullCondition += $"[{DB_Tables.CUSTOMER_DATA}].[{filterRequest.systemColumn.systemFieldName}] IS NOT NULL";
                    }
                    filterConditions = filterConditions + "(" + nullCondition + ") AND ";
                    break;
                }
                case DbFilterElementType.DATETIME_SPECIFIC:
                {
                    // Covers the whole of specificDate. Non-Access databases get a half-open range
                    // from midnight to the next midnight as ISO strings, so any time of day
                    // matches. MS Access gets BETWEEN with #yyyy/MM/dd# literals from 00:00:00 to
                    // 23:59:59. The date is formatted with dots and the dots are then swapped for
                    // slashes, because '/' in a .NET format string stands for the culture's date
                    // separator and not for a literal slash.
                    string specificDateCondition = ((!(database is DB_MS_ACCESS)) ? (string.Format("[{0}].[{1}] >= ", DB_Tables.CUSTOMER_DATA, filterRequest.systemColumn.systemFieldName) + "'" + filterRequest.specificDate.ToString("yyyy-MM-dd") + "T00:00:00' AND " + $"[{DB_Tables.CUSTOMER_DATA}].[{filterRequest.systemColumn.systemFieldName}] < " + "'" + filterRequest.specificDate.AddDays(1.0).ToString("yyyy-MM-dd") + "T00:00:00'") : (string.Format("[{0}].[{1}] BETWEEN ", DB_Tables.CUSTOMER_DATA, filterRequest.systemColumn.systemFieldName) + "#" + filterRequest.specificDate.ToString("yyyy.MM.dd").Replace(".", "/") + " 00:00:00# AND #" + filterRequest.specificDate.ToString("yyyy.MM.dd").Replace(".", "/") + " 23:59:59#"));
                    filterConditions = filterConditions + "(" + specificDateCondition + ") AND ";
                    break;
                }
                case DbFilterElementType.DATETIME_FROM:
                {
                    // Matches from midnight of dateFrom onward, with dateFrom included, in the
                    // literal syntax of the database type.
                    string dateFromCondition = ((!(database is DB_MS_ACCESS)) ? (string.Format("[{0}].[{1}] >= ", DB_Tables.CUSTOMER_DATA, filterRequest.systemColumn.systemFieldName) + "'" + filterRequest.dateFrom.ToString("yyyy-MM-dd") + "T00:00:00'") : $"[{DB_Tables.CUSTOMER_DATA}].[{filterRequest.systemColumn.systemFieldName}] >=#{filterRequest.dateFrom.ToString("yyyy.MM.dd").Replace(".", "/")}" + " 00:00:00#");
                    filterConditions = filterConditions + "(" + dateFromCondition + ") AND ";
                    break;
                }
                case DbFilterElementType.DATETIME_TO:
                {
                    // dateTo counts as a whole included day: non-Access compares below midnight of
                    // the following day, and Access compares up to 23:59:59 of dateTo itself.
                    string dateToCondition = ((!(database is DB_MS_ACCESS)) ? (string.Format("[{0}].[{1}] < ", DB_Tables.CUSTOMER_DATA, filterRequest.systemColumn.systemFieldName) + "'" + filterRequest.dateTo.AddDays(1.0).ToString("yyyy-MM-dd") + "T00:00:00'") : $"[{DB_Tables.CUSTOMER_DATA}].[{filterRequest.systemColumn.systemFieldName}] <=#{filterRequest.dateTo.ToString("yyyy.MM.dd").Replace(".", "/")}" + " 23:59:59#");
                    filterConditions = filterConditions + "(" + dateToCondition + ") AND ";
                    break;
                }
                case DbFilterElementType.DATETIME_FROM_TO:
                {
                    // Combines the two bounds above, with both dateFrom and dateTo included as
                    // whole days.
                    string dateRangeCondition = ((!(database is DB_MS_ACCESS)) ? (string.Format("[{0}].[{1}] >= ", DB_Tables.CUSTOMER_DATA, filterRequest.systemColumn.systemFieldName) + "'" + filterRequest.dateFrom.ToString("yyyy-MM-dd") + "T00:00:00' " + $"AND [{DB_Tables.CUSTOMER_DATA}].[{filterRequest.systemColumn.systemFieldName}] < " + "'" + filterRequest.dateTo.AddDays(1.0).ToString("yyyy-MM-dd") + "T00:00:00'") : (string.Format("[{0}].[{1}] BETWEEN ", DB_Tables.CUSTOMER_DATA, filterRequest.systemColumn.systemFieldName) + "#" + filterRequest.dateFrom.ToString("yyyy.MM.dd").Replace(".", "/") + " 00:00:00# AND #" + filterRequest.dateTo.ToString("yyyy.MM.dd").Replace(".", "/") + " 23:59:59#"));
                    filterConditions = filterConditions + "(" + dateRangeCondition + ") AND ";
                    break;
                }
                case DbFilterElementType.OTHER:
                {
                    string valueCondition = "";
                    // NULL tests that the value is missing; otherwise an empty notNullValue means
                    // any value, and a given value must match exactly as an escaped string
                    // literal.
                    if (filterRequest.condition == DbFilterCondition.NULL)
                    {
                        valueCondition += $"[{DB_Tables.CUSTOMER_DATA}].[{filterRequest.systemColumn.systemFieldName}] IS NULL";
                    }
                    else if (string.IsNullOrEmpty(filterRequest.notNullValue))
                    {
                        valueCondition += $"[{DB_Tables.CUSTOMER_DATA}].[{filterRequest.systemColumn.systemFieldName}] IS NOT NULL";
                    }
                    else
                    {
                        valueCondition += $"[{DB_Tables.CUSTOMER_DATA}].[{filterRequest.systemColumn.systemFieldName}]='{EscStr(filterRequest.notNullValue)}'";
                    }
                    filterConditions = filterConditions + "(" + valueCondition + ") AND ";
                    break;
                }
                }
            }
            // Without a card-type element the result is still limited by the user's role: rows of
            // the role's card types plus uncategorised rows (NULL or 0), or only uncategorised
            // rows when the role has no types.
            if (!hasCardtypeFilter)
            {
                string categoryCondition = $"[{DB_Tables.CUSTOMER_DATA}].[{RequiredCustomerFields.CATEGORY_FIELD}] IN (";
                if (frmMainApp.GetCurrentUser().userRole.cardTypesList.Count == 0)
                {
                    categoryCondition = $"[{DB_Tables.CUSTOMER_DATA}].[{RequiredCustomerFields.CATEGORY_FIELD}] IS NULL OR [{DB_Tables.CUSTOMER_DATA}].[{RequiredCustomerFields.CATEGORY_FIELD}]=0";
                    filterConditions = filterConditions + "(" + categoryCondition + ") AND ";
                }
                else
                {
                    foreach (IDO360_CardType cardType in frmMainApp.GetCurrentUser().userRole.cardTypesList)
                    {
                        categoryCondition += $"{cardType.cardTypeId},";
                    }
                    if (categoryCondition.EndsWith(","))
                    {
                        categoryCondition = categoryCondition.Substring(0, categoryCondition.Length - 1);
                        categoryCondition += ")";
                    }
                    filterConditions += $"({categoryCondition} OR [{RequiredCustomerFields.CATEGORY_FIELD}] IS NULL OR [{DB_Tables.CUSTOMER_DATA}].[{RequiredCustomerFields.CATEGORY_FIELD}]=0) AND ";
                }
            }
            // Removes the last ' AND ' (five characters) left by the condition loop.
            if (filterConditions.EndsWith(" AND "))
            {
                filterConditions = filterConditions.Substring(0, filterConditions.Length - 5);
            }
            string whereClause = "";
            bool joinWithAnd = !string.IsNullOrEmpty(mappingCondition) && !string.IsNullOrEmpty(filterConditions);
            // mappingFilter comes from a fixed non-empty string, so a WHERE clause is always
            // added; AND goes between the mapping part and the filter part only when both exist.
            if (!string.IsNullOrEmpty(mappingFilter) || !string.IsNullOrEmpty(filterConditions))
            {
                // For example: WHERE ((([...]=5)) AND (cond1) AND (cond2)), with the ORDER BY
                // clause appended after it.
                whereClause = " WHERE (" + mappingCondition + ((!joinWithAnd) ? "" : " AND ") + filterConditions + ")";
            }
            selectStatement += whereClause;
            if (!string.IsNullOrEmpty(orderByClause))
            {
                selectStatement = $"{selectStatement} {orderByClause}";
            }
            selectStatement += ";";
            try
            {
                List<List<object>> rows = database.Select(selectStatement);
                foreach (List<object> item in rows)
                {
                    if (!string.IsNullOrEmpty(Convert.ToString(item[0])))
                    {
                        customerIds.Add(Convert.ToString(item[0]));
                    }
                }
                // Duplicate IDs from repeated rows are removed.
                customerIds = customerIds.Distinct().ToList<string>();
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the IDs read so far, usually none, are
                // returned.
                ErrorLog.CreateEntry("Database", ex.Message, LogType.ERROR);
            }
            return customerIds;
        }

        public List<string> GetAllCustomerIDs(SystemConfiguration sysConfig)
        {
            return database.GetAllCustomerIDs(sysConfig);
        }

        /// <summary>
        /// Returns the distinct, non-empty customer table IDs whose mapping ID equals the active
        /// table, with no further filtering; on a query error it logs the error and returns what it
        /// has.
        /// </summary>
        public List<string> GetAllSystemIDs(SystemConfiguration sysConfig)
        {
            List<string> list = new List<string>();
            string sQLSelectStatement = string.Format("SELECT [{0}].[{1}] ", DB_Tables.CUSTOMER_DATA, CustomerTableReference.CUSTOMER_TABLE_ID) + $"FROM {((database.GetDbType() != DB_TYPE.MS_ACCESS) ? (dBConfiguration.schema ?? "") : "")}[{DB_Tables.CUSTOMER_DATA}] " + string.Format("WHERE [{0}].[{1}]={2};", DB_Tables.CUSTOMER_DATA, CustomerTableReference.CUSTOMER_MAPPING_ID, sysConfig.activeTableID);
            try
            {
                List<List<object>> rows = database.Select(sQLSelectStatement);
                foreach (List<object> item in rows)
                {
                    string text = Convert.ToString(item[0]);
                    if (!string.IsNullOrEmpty(text))
                    {
                        list.Add(text);
                    }
                }
                list = list.Distinct().ToList<string>();
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Database", ex.Message, LogType.ERROR);
            }
            return list;
        }

        public List<string> FilterCustomerData(SystemConfiguration sysConfig, DbSearchRequest searchData, List<DbFilterElement> filterRequests, ref bool sortBySystem, string orderBy = "", bool asc = true)
        {
            return database.FilterCustomerData(sysConfig, searchData, filterRequests, ref sortBySystem, orderBy, asc);
        }

        /// <summary>
        /// Writes the entry's reference data through InsertCustomerReferenceData with false as the
        /// second argument. It connects first if needed and disconnects only if this method made
        /// the connection.
        /// </summary>
        public void ChangeCustomerCardtype(CCustomerData entry)
        {
            bool flag = false;
            if (!database.isConnected())
            {
                flag = true;
                database.Connect();
            }
            database.InsertCustomerReferenceData(entry, false);
            if (flag)
            {
                database.Disconnect();
            }
        }

        public void UpdateCustomerEntry(CCustomerData entry)
        {
            // An entry without customer data fields has nothing to write, so no connection is
            // opened.
            if (entry.customerDataList.Count == 0)
            {
                return;
            }
            bool flag = false;
            if (!database.isConnected())
            {
                database.Connect();
                flag = true;
            }
            database.UpdateCustomerEntry(entry);
            if (flag)
            {
                database.Disconnect();
            }
        }

        /// <summary>
        /// Deletes the customer table row that links entry.primaryKeyValue to entry.mappingID; any
        /// exception turns into false and is not logged.
        /// </summary>
        public bool DeleteSystemReference(CCustomerData entry)
        {
            string sQLQuery = string.Format("DELETE FROM {0}{1} ", dBConfiguration.schema, DB_Tables.CUSTOMER_DATA) + string.Format("WHERE ({0}='{1}' AND {2}={3});", CustomerTableReference.CUSTOMER_TABLE_ID, EscStr(Convert.ToString(entry.primaryKeyValue)), CustomerTableReference.CUSTOMER_MAPPING_ID, entry.mappingID);
            try
            {
                database.ExecuteSQLQuery(sQLQuery);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Works like the overload above, but takes the mapping ID from the active table of the
        /// current system configuration.
        /// </summary>
        public bool DeleteSystemReference(string id)
        {
            string sQLQuery = string.Format("DELETE FROM {0}{1} ", dBConfiguration.schema, DB_Tables.CUSTOMER_DATA) + string.Format("WHERE ({0}='{1}' AND {2}={3});", CustomerTableReference.CUSTOMER_TABLE_ID, EscStr(id), CustomerTableReference.CUSTOMER_MAPPING_ID, frmMainApp.GetSysConfig().activeTableID);
            try
            {
                database.ExecuteSQLQuery(sQLQuery);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool DeleteCustomerEntry(string id)
        {
            return database.DeleteCustomerEntry(id);
        }

        /// <summary>
        /// Reports whether cardId is already used in cardIdCol of customerTable within the active
        /// mapping table. When pkCol is given, rows whose pkCol value equals pkVal are ignored, so
        /// the record identified by pkVal does not clash with its own card ID. Without pkCol, any
        /// row found counts.
        /// </summary>
        public bool CardIdExists(string cardId, string customerTable, string cardIdCol, string pkCol = "", string pkVal = "")
        {
            bool result = false;
            if (string.IsNullOrEmpty(cardId))
            {
                return false;
            }
            // The card ID goes into the SQL as an unquoted number, so it is queried only if it
            // parses as a whole number; anything else returns false.
            if (!BigInteger.TryParse(cardId, out BigInteger _))
            {
                return false;
            }
            string text = "SELECT [" + customerTable + "].[" + cardIdCol + "] FROM " + ((database.GetDbType() != DB_TYPE.MS_ACCESS) ? (dBConfiguration.schema ?? "") : "") + "[" + customerTable + "] WHERE [" + customerTable + "].[" + cardIdCol + "]=" + cardId + " " + string.Format("AND [{0}].[{1}]={2};", customerTable, CustomerTableReference.CUSTOMER_MAPPING_ID, frmMainApp.GetSysConfig().activeTableID);
            if (!string.IsNullOrEmpty(pkCol))
            {
                text = "SELECT [" + customerTable + "].[" + cardIdCol + "],[" + customerTable + "].[" + pkCol + "] FROM " + ((database.GetDbType() != DB_TYPE.MS_ACCESS) ? (dBConfiguration.schema ?? "") : "") + "[" + customerTable + "] WHERE [" + customerTable + "].[" + cardIdCol + "]=" + cardId + " " + string.Format("AND [{0}].[{1}]={2};", customerTable, CustomerTableReference.CUSTOMER_MAPPING_ID, frmMainApp.GetSysConfig().activeTableID);
                bool openedHere = false;
                if (!database.isConnected())
                {
                    database.Connect();
                    openedHere = true;
                }
                List<List<object>> list = database.Select(text);
                if (openedHere)
                {
                    database.Disconnect();
                }
                foreach (List<object> item in list)
                {
                    // A null key, or a key equal to pkVal, is skipped; the first other row means
                    // the card ID belongs to another record.
                    if (item[1] != null && !item[1].ToString().Equals(pkVal))
                    {
                        result = true;
                        break;
                    }
                }
            }
            else
            {
                bool openedHere = false;
                if (!database.isConnected())
                {
                    database.Connect();
                    openedHere = true;
                }
                List<object> row = database.SingleSelect(text);
                if (openedHere)
                {
                    database.Disconnect();
                }
                // A non-null value in the first column of the returned row means a matching row
                // exists.
                if (row.Count > 0 && row[0] != null)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Connection-handling wrapper around the database object's GetMaxCardnumber; here result
        /// only records whether this method opened the connection, and result2 is what is returned.
        /// </summary>
        public bool GetMaxCardnumberCard(int cardTypeId, ref CCustomerData customerData, BigInteger from, BigInteger to)
        {
            bool result = false;
            if (!database.isConnected())
            {
                database.Connect();
                result = true;
            }
            bool result2 = database.GetMaxCardnumber(cardTypeId, ref customerData, from, to);
            if (result)
            {
                database.Disconnect();
            }
            return result2;
        }

        /// <summary>
        /// Same connection handling as GetMaxCardnumberCard: connect if needed, delegate, and
        /// disconnect only if this method connected.
        /// </summary>
        public bool GetGlobalMaxNumber(List<IDO360_CardType> layouts, ref CCustomerData customerData, BigInteger from, BigInteger to)
        {
            bool result = false;
            if (!database.isConnected())
            {
                database.Connect();
                result = true;
            }
            bool result2 = database.GetGlobalMaxNumber(layouts, ref customerData, from, to);
            if (result)
            {
                database.Disconnect();
            }
            return result2;
        }

        /// <summary>
        /// Returns the highest CARD_ID among rows of the given card type in the active mapping
        /// table, or zero when there are none.
        /// </summary>
        public BigInteger GetMaxCardnumber(int cardtypeId)
        {
            string text = string.Format("SELECT MAX([{0}]) ", RequiredCustomerFields.CARD_ID) + $"FROM {((database.GetDbType() != DB_TYPE.MS_ACCESS) ? (dBConfiguration.schema ?? "") : "")}[{DB_Tables.CUSTOMER_DATA}] " + "WHERE " + string.Format("[{0}]={1} AND [{2}]={3};", RequiredCustomerFields.CATEGORY_FIELD, cardtypeId, CustomerTableReference.CUSTOMER_MAPPING_ID, frmMainApp.GetSysConfig().activeTableID);
            // For MS Access every square bracket is removed, so the identifiers appear without
            // brackets in the statement.
            if (database.GetDbType() == DB_TYPE.MS_ACCESS)
            {
                text = text.Replace("[", "");
            }
            if (database.GetDbType() == DB_TYPE.MS_ACCESS)
            {
                text = text.Replace("]", "");
            }
            bool flag = false;
            if (!database.isConnected())
            {
                database.Connect();
                flag = true;
            }
            List<object> list = database.SingleSelect(text);
            if (flag)
            {
                database.Disconnect();
            }
            // MAX over no rows gives NULL, which becomes zero; a value that isn't a number would
            // make BigInteger.Parse throw.
            if (list[0] == null)
            {
                return BigInteger.Zero;
            }
            return BigInteger.Parse(list[0].ToString());
        }

        /// <summary>
        /// Returns the highest CARD_ID across card types that are not auto-numbered, using the
        /// per-category maxima from a GROUP BY query. For categories 1, 2 and 3 with maxima 50, 900
        /// and 120, where category 2 is autoNum, the result is 120. Zero is returned when no
        /// qualifying row exists.
        /// </summary>
        public BigInteger GetMaxGlobalCardId(List<IDO360_CardType> cardtypes)
        {
            BigInteger bigInteger = BigInteger.Zero;
            string text = string.Format("SELECT MAX([{0}]),[{1}] ", RequiredCustomerFields.CARD_ID, RequiredCustomerFields.CATEGORY_FIELD) + $"FROM {((database.GetDbType() != DB_TYPE.MS_ACCESS) ? (dBConfiguration.schema ?? "") : "")}[{DB_Tables.CUSTOMER_DATA}] " + string.Format("WHERE [{0}]={1} ", CustomerTableReference.CUSTOMER_MAPPING_ID, frmMainApp.GetSysConfig().activeTableID) + $"GROUP BY [{RequiredCustomerFields.CATEGORY_FIELD}];";
            if (database.GetDbType() == DB_TYPE.MS_ACCESS)
            {
                text = text.Replace("[", "");
            }
            if (database.GetDbType() == DB_TYPE.MS_ACCESS)
            {
                text = text.Replace("]", "");
            }
            bool flag = false;
            if (!database.isConnected())
            {
                database.Connect();
                flag = true;
            }
            List<List<object>> list = database.Select(text);
            if (flag)
            {
                database.Disconnect();
            }
            List<BigInteger> maxCardIds = new List<BigInteger>();
            foreach (List<object> item in list)
            {
                // A NULL category is read as 0, and a NULL maximum as zero.
                int num = (item[1] == null) ? 0 : Convert.ToInt32(item[1]);
                BigInteger item2 = (item[0] == null) ? BigInteger.Zero : BigInteger.Parse(item[0].ToString());
                bool isAutoNumCardtype = false;
                // A category not found in cardtypes counts as not auto-numbered and is included in
                // the maximum.
                foreach (IDO360_CardType cardtype in cardtypes)
                {
                    if (cardtype.autoNum && cardtype.cardTypeId == num)
                    {
                        isAutoNumCardtype = true;
                        break;
                    }
                }
                if (!isAutoNumCardtype)
                {
                    maxCardIds.Add(item2);
                }
            }
            // After the ascending sort, the last element is the largest remaining card ID.
            maxCardIds = maxCardIds.Distinct().OrderBy((BigInteger x) => x).ToList<BigInteger>();
            if (maxCardIds.Count > 0)
            {
                bigInteger = maxCardIds[maxCardIds.Count - 1];
            }
            return bigInteger;
        }

        /// <summary>
        /// Loads the card-type JSON for cardtypeId and copies its UniC10 coding information. It
        /// then refreshes each coding file's XML and commission version ID from the commissions
        /// currently returned for the saved commission. Returns null when the card type has no row
        /// or no coding information, or when no commissions come back.
        /// </summary>
        public UniC10CodingInformation GetUniC10CodingInformation(int cardtypeId)
        {
            UniC10CodingInformation result = null;
            string text = $"SELECT {ECardtypeSettings.CARD_JSON} " + $"FROM {((database.GetDbType() != DB_TYPE.MS_ACCESS) ? (dBConfiguration.schema ?? "") : "")}{DB_Tables.CARDTYPE} WHERE {Col_CardtypeUniC10Commission.CARDTYPE_ID}={cardtypeId};";
            bool flag = false;
            if (!database.isConnected())
            {
                flag = true;
                database.Connect();
            }
            List<object> list = database.SingleSelect(text);
            if (flag)
            {
                database.Disconnect();
            }
            // The single-column select gives one value, the card JSON, when the card type row
            // exists.
            if (list.Count == 1)
            {
                IDO360_CardType iDO360_CardType = (IDO360_CardType)JsonConvert.DeserializeObject(list[0] as string, typeof(IDO360_CardType));
                if (iDO360_CardType.uniC10CodingInfo != null)
                {
                    result = new UniC10CodingInformation();
                    result.savedCommission = iDO360_CardType.uniC10CodingInfo.savedCommission;
                    result.batchName = iDO360_CardType.uniC10CodingInfo.batchName;
                    result.codingBatchId = iDO360_CardType.uniC10CodingInfo.codingBatchId;
                    result.commissions = iDO360_CardType.uniC10CodingInfo.commissions;
                }
                if (result != null)
                {
                    UniC10Wrapper uniC10Wrapper = new UniC10Wrapper();
                    List<UniC10Commission> commissions = uniC10Wrapper.GetCommissions(result.savedCommission);
                    // Without any current commission the coding information is dropped and null is
                    // returned.
                    if (commissions.Count == 0)
                    {
                        return null;
                    }
                    foreach (UniC10Commission item in commissions)
                    {
                        // Coding files are matched to commissions by ID; a coding file without a
                        // matching commission keeps its stored XML and version.
                        foreach (CodingFile commission in result.commissions)
                        {
                            if (commission.id == item.commissionID)
                            {
                                commission.codingSettings.xmlString = item.commissionVersion.xmlFile;
                                commission.codingSettings.CommissionVersionID = item.commissionVersion.commissionVersionID;
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }
    }
}
