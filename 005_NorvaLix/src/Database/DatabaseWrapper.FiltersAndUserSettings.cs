/*
 * Stores and loads per-user saved filters, per-table column configurations and per-user settings
 * rows for export, import, column order and prefilter. Each method builds SQL text from the
 * configured schema, table and column names and runs it through the shared database object. Many
 * queries drop the schema prefix when the database type is SQLite, and `?? ""` keeps a null schema
 * from adding text. Most methods open the connection only if it is closed and close it only if
 * they opened it, so they also work inside a caller's open session. Settings writes look up an
 * existing row id to choose between UPDATE and INSERT, and pass the serialized payload as a named
 * parameter rather than as concatenated text.
 */
using DRAROTIA.Core;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using NorvaLix.src.Configuration;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Export.Models;
using NorvaLix.src.Import.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace NorvaLix.src.Database
{
    public partial class DatabaseWrapper
    {
        /// <summary>
        /// Marks one saved filter as the active one by setting FILTER_ACTION to 1 on it and 0 on
        /// the current user's other rows. An id of 0 or less only clears the flags. The connection
        /// is always opened and closed here, whatever its earlier state.
        /// </summary>
        public void SaveFilterOnShutdown(int id)
        {
            DB_TYPE type = database.GetDbType();

            // Clears the flag on every row whose CARDTYPE_ID column equals the current user's
            // userId.
            string s1 = "UPDATE " + dBConfiguration.schema + DB_Tables.SAVED_FILTERS + " "
                + "SET " + SavedFilterColumns.FILTER_ACTION + "=0 "
                + "WHERE " + SavedFilterColumns.CARDTYPE_ID + "=" + frmMainApp.GetCurrentUser().userId + ";";

            string s2 = "UPDATE " + dBConfiguration.schema + DB_Tables.SAVED_FILTERS + " "
                + "SET " + SavedFilterColumns.FILTER_ACTION + "=1 "
                + "WHERE " + SavedFilterColumns.FILTER_ID + "=" + id + ";";

            database.Connect();
            database.ExecuteSQLQuery(s1);

            // The clearing query runs before the setting query. If the order were reversed, the
            // filter just set would be cleared again whenever it is among the cleared rows.
            if (id > 0)
            {
                database.ExecuteSQLQuery(s2);
            }

            database.Disconnect();
        }

        /// <summary>
        /// Returns the current user's saved filters, matched on the CARDTYPE_ID column against the
        /// user's userId, and keeps the stored constraint JSON as raw text. It always connects and
        /// disconnects before it builds the list.
        /// </summary>
        public List<CSavedFilter> GetFilterList()
        {
            List<CSavedFilter> retVal = new List<CSavedFilter>();
            string s = "SELECT " + SavedFilterColumns.FILTER_ID + "," + SavedFilterColumns.FILTER_NAME + ","
                + SavedFilterColumns.FILTER_ACTION + "," + SavedFilterColumns.CONSTRAINTS + " "
                + "FROM " + dBConfiguration.schema + DB_Tables.SAVED_FILTERS + " "
                + "WHERE " + SavedFilterColumns.CARDTYPE_ID + "=" + frmMainApp.GetCurrentUser().userId + ";";

            database.Connect();
            List<List<object>> result = database.Select(s);
            database.Disconnect();

            foreach (List<object> x in result)
            {
                CSavedFilter fltr = new CSavedFilter();
                // The casts expect the id column to come back as int and the action column as
                // byte. Any other runtime type throws InvalidCastException.
                fltr.filterID = (int)x[0];
                fltr.name = x[1] as string;
                // Only a stored value of exactly 1 marks the filter as active. For example, 0 or 2
                // both give false.
                fltr.isActive = (byte)x[2] == 1 ? true : false;
                fltr.filterJSON = x[3] as string;
                
                retVal.Add(fltr);
            }
            return retVal;
        }

        /// <summary>
        /// Deletes a saved filter by id without calling Connect or Disconnect, so it relies on
        /// whatever connection state the database object already has.
        /// </summary>
        public void DeleteSavedFilter(int filterID)
        {
            string s = "DELETE FROM " + dBConfiguration.schema + DB_Tables.SAVED_FILTERS + " "
                + "WHERE " + SavedFilterColumns.FILTER_ID + "=" + filterID + ";";

            database.ExecuteSQLQuery(s);
        }

        /// <summary>
        /// Loads every column configuration of the active table by deserializing the settings JSON
        /// of each row. It then reworks the dropdown fields from two raw JSON keys, rebuilds the
        /// displayed values, and collapses duplicate names into one entry each.
        /// </summary>
        public List<ColumnConfiguration> GetColumnConfigurations()
        {
            List<ColumnConfiguration> retVal = new List<ColumnConfiguration>();

            string s = "SELECT " 
                + TableColumnConfiguration.COLUMN_CONFIG_ID + "," + TableColumnConfiguration.COLUMN_NAME + "," + TableColumnConfiguration.COLUMN_SETTINGS + " "
                + "FROM " + (database.GetDbType() == DB_TYPE.SQLITE ? "" : dBConfiguration.schema ?? "") + DB_Tables.COLUMN_CONFIG + " "
                + "WHERE " + Col_Protocol.MAPPING_ID + "=" + frmMainApp.GetSysConfig().activeTableID + ";";
            // hasToClose records whether this call opened the connection, so a connection the
            // caller already held is left open afterwards.
            bool hasToClose = false;
            if (!database.isConnected())
            {
                hasToClose = true;
                database.Connect();
            }
            List<List<object>> result = database.Select(s);
            if (hasToClose)
            {
                database.Disconnect();
            }

            foreach (List<object> x in result)
            {
                // The whole ColumnConfiguration is deserialized first. The JSON is then read again
                // as a raw object for the two dropdown keys below.
                ColumnConfiguration newCnf = JsonConvert.DeserializeObject(x[2] as string, typeof(ColumnConfiguration)) as ColumnConfiguration;

                try
                {
                    string json = x[2] as string;
                    if (!string.IsNullOrEmpty(json))
                    {
                        JObject obj = JObject.Parse(json) as JObject;

                        // When useDbValuesAsDropdown is present, true sets the mode to DBVALUES
                        // and false sets it to DISABLED. When the key is absent, the mode keeps
                        // whatever deserialization produced.
                        if (obj.TryGetValue("useDbValuesAsDropdown", out JToken value) 
                            && value != null)
                        {
                            bool useDbValues = value.Value<bool>();
                            newCnf.AdvancedDropdownConfig.Mode = useDbValues ? 
                                DropdownMode.DBVALUES : 
                                DropdownMode.DISABLED;
                        }
                        
                        // Each entry in dropDownValues is appended with only its databaseValue
                        // copied. This key is handled after the mode flag, so the CUSTOM switch
                        // below sees the mode the flag just set.
                        if (obj.TryGetValue("dropDownValues", out JToken jToken) && jToken != null)
                        {
                            var dropdownList = JsonConvert.DeserializeObject<List<DropDownValue>>(jToken.ToString());
                            foreach (DropDownValue val in dropdownList)
                            {
                                newCnf.AdvancedDropdownConfig.DropDownValues.Add(new DropDownValue
                                {
                                    databaseValue = val.databaseValue,
                                });
                            }
                            // A non-empty list switches a DISABLED mode to CUSTOM. For example,
                            // {"useDbValuesAsDropdown":false,"dropDownValues":[{"databaseValue":"A"}]}
                            // first gives DISABLED and then CUSTOM, while a true flag keeps
                            // DBVALUES.
                            if (dropdownList.Count > 0 && newCnf.AdvancedDropdownConfig.Mode == DropdownMode.DISABLED)
                            {
                                newCnf.AdvancedDropdownConfig.Mode = DropdownMode.CUSTOM;
                            }
                        }
                    }
                }
                catch (Exception )
                {
                }

                try
                {
                    // DisplayedValues is replaced with a new list on every load, and only CUSTOM
                    // mode fills it.
                    newCnf.AdvancedDropdownConfig.DisplayedValues = new List<string>();
                    if (newCnf.AdvancedDropdownConfig.Mode == DropdownMode.CUSTOM)
                    {
                        // Entries with an empty databaseValue are skipped, and the displayed text
                        // falls back to databaseValue. For example,
                        // [{db:"A",disp:"Alpha"},{db:"B"},{db:""}] gives ["Alpha","B"].
                        foreach (DropDownValue val in newCnf.AdvancedDropdownConfig.DropDownValues)
                        {
                            if (!string.IsNullOrEmpty(val.databaseValue))
                            {
                                if (!string.IsNullOrEmpty(val.displayedValue))
                                {
                                    newCnf.AdvancedDropdownConfig.DisplayedValues.Add(val.displayedValue);
                                }
                                else
                                {
                                    newCnf.AdvancedDropdownConfig.DisplayedValues.Add(val.databaseValue);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                // The id and name come from the row's own columns and overwrite any values that
                // came from the JSON.
                newCnf.id = (int)x[0];
                newCnf.name = x[1] as string;
                retVal.Add(newCnf);
            }

            if (retVal.Count > 0)
            {
                try
                {
                    // Configurations sharing a name collapse to the first one in result order. For
                    // example, rows "Price" with id 3 and then "Price" with id 7 leave only id 3.
                    retVal = retVal.GroupBy(o => o.name).Select(group => group.First()).ToList();
                }
                catch (Exception)
                {
                }
            }

            return retVal;
        }

        /// <summary>
        /// Saves each configuration as JSON in the active table's config rows, matched by column
        /// name, and removes extra rows that share that name. It does not open or close the
        /// connection itself.
        /// </summary>
        public void SaveColumnConfigurations(List<ColumnConfiguration> columns)
        {
            foreach (ColumnConfiguration col in columns)
            {
                // The JSON is sent through SaveWithStrParam under the @colParam placeholder
                // instead of being put into the SQL text.
                var serializedObject = JsonConvert.SerializeObject(col);

                string strParam = "@colParam";
                string s = "";

                // Finds every existing row of the active table with this column name, so the
                // branches below can update one row and delete the rest.
                string select = "SELECT " + TableColumnConfiguration.COLUMN_CONFIG_ID + "," + TableColumnConfiguration.COLUMN_NAME + " "
                    + "FROM " + (database.GetDbType() == DB_TYPE.SQLITE ? "" : dBConfiguration.schema ?? "") + DB_Tables.COLUMN_CONFIG + " "
                    + "WHERE " + Col_Protocol.MAPPING_ID + "=" + frmMainApp.GetSysConfig().activeTableID
                    + " AND " + TableColumnConfiguration.COLUMN_NAME + "='" + EscStr(col.name) + "';";

                List<List<object>> selectResult = database.Select(select);

                // An id of 0 means the configuration has no database id yet. An existing row with
                // the same name is reused before a new one is inserted.
                if (col.id == 0)
                {
                    if (selectResult.Count > 0)
                    {
                        if (selectResult.Count > 1)
                        {
                            // Starts at index 1 so that the first matching row survives and every
                            // later duplicate is deleted. For example, ids [4, 9, 12] leave only
                            // 4.
                            for (int i = 1; i < selectResult.Count; i++)
                            {
                                try
                                {
                                    var deleteQuery = "DELETE "
                                    + "FROM " + (database.GetDbType() == DB_TYPE.SQLITE ? "" : dBConfiguration.schema ?? "") + DB_Tables.COLUMN_CONFIG + " "
                                    + "WHERE " + TableColumnConfiguration.COLUMN_CONFIG_ID + "=" + (int)selectResult[i][0] + ";";
                                    database.ExecuteSQLQuery(deleteQuery);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        try
                        {
                            // If the first row's id is not an int, the cast throws and `continue`
                            // skips saving this column entirely.
                            int configId = (int)selectResult[0][0];
                            s = "UPDATE " + dBConfiguration.schema + DB_Tables.COLUMN_CONFIG + " "
                                + "SET " + TableColumnConfiguration.COLUMN_NAME + "='" + EscStr(col.name) + "',"
                                + TableColumnConfiguration.COLUMN_SETTINGS + "=" + strParam + " "
                                + "WHERE " + TableColumnConfiguration.COLUMN_CONFIG_ID + "=" + configId + ";";
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        s = "INSERT INTO " + dBConfiguration.schema + DB_Tables.COLUMN_CONFIG + " "
                            + "(" + TableColumnConfiguration.COLUMN_NAME + "," + TableColumnConfiguration.COLUMN_SETTINGS + "," + Col_Protocol.MAPPING_ID + ") "
                            + "VALUES " + "('" + EscStr(col.name) + "'," + strParam + "," + frmMainApp.GetSysConfig().activeTableID + ")";
                    }
                }
                else
                {
                    // A known id is updated directly. Other rows with the same name are deleted
                    // only when the lookup found more than one row.
                    s = "UPDATE " + dBConfiguration.schema + DB_Tables.COLUMN_CONFIG + " "
                        + "SET " + TableColumnConfiguration.COLUMN_NAME + "='" + EscStr(col.name) + "',"
                        + TableColumnConfiguration.COLUMN_SETTINGS + "=" + strParam + " "
                        + "WHERE " + TableColumnConfiguration.COLUMN_CONFIG_ID + "=" + col.id + ";";

                    if (selectResult.Count > 1)
                    {
                        foreach(List<object> configRow in selectResult)
                        {
                            try
                            {
                                // The row being updated is skipped so that it is not deleted. For
                                // example, rows [5, 8] with col.id 8 delete only 5.
                                if ((int)configRow[0] == col.id)
                                {
                                    continue;
                                }
                                var deleteQuery = "DELETE "
                                + "FROM " + (database.GetDbType() == DB_TYPE.SQLITE ? "" : dBConfiguration.schema ?? "") + DB_Tables.COLUMN_CONFIG + " "
                                + "WHERE " + TableColumnConfiguration.COLUMN_CONFIG_ID + "=" + (int)configRow[0] + ";";
                                database.ExecuteSQLQuery(deleteQuery);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                // Runs whichever INSERT or UPDATE was chosen and binds the serialized JSON to
                // @colParam.
                database.SaveWithStrParam(s, serializedObject, strParam);
            }
        }

        /// <summary>
        /// Returns the names of the columns to show. A role that overrides the global settings
        /// supplies its own list; otherwise the configurations flagged isVisible are used.
        /// </summary>
        public List<string> GetVisibleColumns()
        {
            List<string> retVal = new List<string>();

            string s = "SELECT " 
                + TableColumnConfiguration.COLUMN_CONFIG_ID + "," + TableColumnConfiguration.COLUMN_NAME + "," + TableColumnConfiguration.COLUMN_SETTINGS + " "
                + "FROM " + (database.GetDbType() == DB_TYPE.SQLITE ? "" : dBConfiguration.schema ?? "") + DB_Tables.COLUMN_CONFIG + " "
                + "WHERE " + Col_Protocol.MAPPING_ID + "=" + frmMainApp.GetSysConfig().activeTableID + ";";
            bool hasToClose = false;
            if (!database.isConnected())
            {
                hasToClose = true;
                database.Connect();
            }
            List<List<object>> result = database.Select(s);
            if (hasToClose)
            {
                database.Disconnect();
            }
            List<ColumnConfiguration> configs = new List<ColumnConfiguration>();
            
            foreach (List<object> x in result)
            {
                // Rows named after ESystemField.Dummy are skipped, so they never reach either
                // branch.
                if ((x[1] as string) != ESystemField.Dummy.ToString())
                {
                    ColumnConfiguration newCnf = JsonConvert.DeserializeObject(x[2] as string, typeof(ColumnConfiguration)) as ColumnConfiguration;
                    newCnf.id = (int)x[0];
                    newCnf.name = x[1] as string;
                    configs.Add(newCnf);
                }
            }

            // With the override set, the role's visibleFields are returned as they are and the
            // loaded configurations are not used.
            if (frmMainApp.GetCurrentUser().userRole.overrideGlobalVisibleSettings)
            {
                foreach(string x in frmMainApp.GetCurrentUser().userRole.visibleFields)
                {
                    retVal.Add(x);
                }
            }
            else
            {
                // Names come back in the order the query returned the rows.
                foreach (ColumnConfiguration x in configs)
                {
                    if (x.isVisible)
                    {
                        retVal.Add(x.name);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Stores the user's export settings as one JSON row keyed by user id and the FILE_EXPORT
        /// config type, inserting the row or updating the existing one.
        /// </summary>
        public void SaveExportSettings(int userId, List<FileExportSettings> settings)
        {
            bool hasToClose = false;
            if (!database.isConnected())
            {
                hasToClose = true;
                database.Connect();
            }
            try
            {
                var query = "SELECT " + UserSettingsColumns.USER_SETTINGS_ID + " "
                    + "FROM " + (database.GetDbType() == DB_TYPE.SQLITE ? "" : dBConfiguration.schema ?? "") + DB_Tables.USER_SETTINGS + " "
                    + "WHERE " + UserSettingsColumns.USER_ID + "=" + userId + " AND " + UserSettingsColumns.CONFIG_TYPE + "='" + UserConfigType.FILE_EXPORT + "';";
                List<object> result = database.SingleSelect(query);
                int id = 0;
                // The row id is taken only when the lookup returns exactly one non-null value. Any
                // other result leaves id at 0 and leads to an INSERT.
                if (result != null && result.Count == 1)
                {
                    id = result[0] == null ? 0 : (int)result[0];
                }

                string s = "";
                string serializedSettings = JsonConvert.SerializeObject(settings);
                if (id == 0)
                {
                    s = "INSERT INTO " + dBConfiguration.schema + DB_Tables.USER_SETTINGS + " "
                        + "(" + UserSettingsColumns.USER_ID + "," + UserSettingsColumns.COLUMN_SETTINGS + ", "
                        + UserSettingsColumns.CONFIG_TYPE + ") " + "VALUES "
                        + "(" + userId + ",@exportSettings,'" + UserConfigType.FILE_EXPORT + "');";
                    database.SaveWithStrParam(s, serializedSettings, paramName: "@exportSettings");
                }
                else
                {
                    s = "UPDATE " + (database.GetDbType() == DB_TYPE.SQLITE ? "" : dBConfiguration.schema ?? "") + DB_Tables.USER_SETTINGS + " "
                        + "SET " + UserSettingsColumns.COLUMN_SETTINGS + "=@exportSettings "
                        + "WHERE " + UserSettingsColumns.USER_SETTINGS_ID + "=" + id + ";";
                    database.SaveWithStrParam(s, serializedSettings, paramName: "@exportSettings");
                }
                
            }
            catch (Exception)
            {
            }

            if (hasToClose)
            {
                database.Disconnect();
            }
        }

        /// <summary>
        /// Stores the user's column order as one semicolon-joined string under the COLUMN config
        /// type, inserting the row or updating the existing one.
        /// </summary>
        public void SaveUserColumnOrder(UserCustomSettings settings)
        {
            bool hasToClose = false;
            if (!database.isConnected())
            {
                hasToClose = true;
                database.Connect();
            }
            try
            {
                var query = "SELECT " + UserSettingsColumns.USER_SETTINGS_ID + " "
                    + "FROM " + (database.GetDbType() == DB_TYPE.SQLITE ? "" : dBConfiguration.schema ?? "") + DB_Tables.USER_SETTINGS + " "
                    + "WHERE " + UserSettingsColumns.USER_ID + "=" + settings.userId + " AND " + UserSettingsColumns.CONFIG_TYPE + "='" + UserConfigType.COLUMN + "';";
                List<object> result = database.SingleSelect(query);
                int id = 0;
                if (result != null && result.Count == 1)
                {
                    id = result[0] == null ? 0 : (int)result[0];
                }

                string s = "";
                string columnsOrder = "";

                List<string> columnsList = new List<string>();
                foreach(ColumnOrder col in settings.savedOrder)
                {
                    columnsList.Add(col.columnName);
                }

                // Duplicates are removed and the first occurrence order is kept, and every name
                // gets a trailing semicolon. For example, [B, A, B] becomes "B;A;", and an empty
                // order becomes "".
                columnsList = columnsList.Distinct().ToList();

                foreach (string col in columnsList)
                {
                    columnsOrder = columnsOrder + col + ";";
                }
                if (id == 0)
                {
                    s = "INSERT INTO " + dBConfiguration.schema + DB_Tables.USER_SETTINGS + " "
                        + "(" + UserSettingsColumns.USER_ID + "," + UserSettingsColumns.COLUMN_SETTINGS + ", "
                        + UserSettingsColumns.CONFIG_TYPE + ") " + "VALUES "
                        + "(" + settings.userId + ",@colOrder,'" + UserConfigType.COLUMN + "');";
                    database.SaveWithStrParam(s, columnsOrder, paramName: "@colOrder");
                }
                else
                {
                    s = "UPDATE " + (database.GetDbType() == DB_TYPE.SQLITE ? "" : dBConfiguration.schema ?? "") + DB_Tables.USER_SETTINGS + " "
                        + "SET " + UserSettingsColumns.COLUMN_SETTINGS + "=@colOrder "
                        + "WHERE " + UserSettingsColumns.USER_SETTINGS_ID + "=" + id + ";";
                    database.SaveWithStrParam(s, columnsOrder, paramName: "@colOrder");
                }
                
            }
            catch (Exception)
            {
            }

            if (hasToClose)
            {
                database.Disconnect();
            }
        }

        /// <summary>
        /// The DELETE has no WHERE clause, so it removes every settings row of every user and
        /// config type.
        /// </summary>
        public void DeleteUserSettings()
        {
            var query = "DELETE FROM " + (database.GetDbType() == DB_TYPE.SQLITE ? "" : dBConfiguration.schema ?? "") + DB_Tables.USER_SETTINGS + ";";

            bool hasToClose = false;
            if (!database.isConnected())
            {
                hasToClose = true;
                database.Connect();
            }

            try
            {
                database.ExecuteSQLQuery(query);
            }
            catch (Exception)
            {
            }
            if (hasToClose)
            {
                database.Disconnect();
            }
        }

        /// <summary>
        /// Returns the stored export settings list, or an empty list when there is no single stored
        /// value or reading fails.
        /// </summary>
        public List<FileExportSettings> GetFileExportSettings(int userId)
        {
            List<FileExportSettings> userExportSettings = new List<FileExportSettings>();

            bool hasToClose = false;
            if (!database.isConnected())
            {
                hasToClose = true;
                database.Connect();
            }
            try
            {
                var query = "SELECT " + UserSettingsColumns.COLUMN_SETTINGS + " "
                    + "FROM " + (database.GetDbType() == DB_TYPE.SQLITE ? "" : dBConfiguration.schema ?? "") + DB_Tables.USER_SETTINGS + " "
                    + "WHERE " + UserSettingsColumns.USER_ID + "=" + userId + " AND " + UserSettingsColumns.CONFIG_TYPE + "='" + UserConfigType.FILE_EXPORT + "';";
                List<object> result = database.SingleSelect(query);
                if (result != null && result.Count == 1 && result[0] != null)
                {
                    // Deserializes the whole JSON array that SaveExportSettings wrote for this
                    // user.
                    userExportSettings = JsonConvert.DeserializeObject<List<FileExportSettings>>(result[0] as string);
                }
            }
            catch (Exception)
            {
            }

            if (hasToClose)
            {
                database.Disconnect();
            }

            return userExportSettings;
        }

        /// <summary>
        /// Rebuilds the column order saved by SaveUserColumnOrder. userId is set first, so the
        /// result carries it even when nothing is stored.
        /// </summary>
        public UserCustomSettings GetUserCustomSettings(int userId)
        {
            UserCustomSettings retVal = new UserCustomSettings();
            retVal.userId = userId;

            bool hasToClose = false;
            if (!database.isConnected())
            {
                hasToClose = true;
                database.Connect();
            }
            try
            {
                var query = "SELECT " + UserSettingsColumns.COLUMN_SETTINGS + " "
                    + "FROM " + (database.GetDbType() == DB_TYPE.SQLITE ? "" : dBConfiguration.schema ?? "") + DB_Tables.USER_SETTINGS + " "
                    + "WHERE " + UserSettingsColumns.USER_ID + "=" + userId + " AND " + UserSettingsColumns.CONFIG_TYPE + "='" + UserConfigType.COLUMN + "';";
                List<object> result = database.SingleSelect(query);
                if (result != null && result.Count == 1 && result[0] != null)
                {
                   // Splitting "B;A;" gives "B", "A" and an empty string from the trailing
                   // semicolon. Distinct drops repeats, and the empty string is skipped below.
                   foreach (string x in (result[0] as string).Split(';').ToList().Distinct().ToList())
                    {
                        if (!string.IsNullOrEmpty(x))
                        {
                            ColumnOrder cOrder = new ColumnOrder();
                            cOrder.columnName = x;
                            retVal.savedOrder.Add(cOrder);
                        }
                    }
                    // displayedIndex is 1-based and follows the stored order, so "B;A;" gives B =
                    // 1 and A = 2.
                    for(int i = 0; i < retVal.savedOrder.Count; i++)
                    {
                        retVal.savedOrder[i].displayedIndex = i + 1;
                    }
                }
            }
            catch(Exception )
            {
            }
            

            if (hasToClose)
            {
                database.Disconnect();
            }

            return retVal;
        }

        /// <summary>
        /// Reads the FILE_IMPORT settings row the same way as the export settings, and returns an
        /// empty list when nothing single is stored or reading fails.
        /// </summary>
        public List<FileImportSettings> GetFileImportSettings(int userId)
        {
            List<FileImportSettings> userImportSettings = new List<FileImportSettings>();

            bool hasToClose = false;
            if (!database.isConnected())
            {
                hasToClose = true;
                database.Connect();
            }
            try
            {
                var query = "SELECT " + UserSettingsColumns.COLUMN_SETTINGS + " "
                    + "FROM " + (database.GetDbType() == DB_TYPE.SQLITE ? "" : dBConfiguration.schema ?? "") + DB_Tables.USER_SETTINGS + " "
                    + "WHERE " + UserSettingsColumns.USER_ID + "=" + userId + " AND " + UserSettingsColumns.CONFIG_TYPE + "='" + UserConfigType.FILE_IMPORT + "';";
                List<object> result = database.SingleSelect(query);
                if (result != null && result.Count == 1 && result[0] != null)
                {
                    userImportSettings = JsonConvert.DeserializeObject<List<FileImportSettings>>(result[0] as string);
                }
            }
            catch (Exception)
            {
            }

            if (hasToClose)
            {
                database.Disconnect();
            }

            return userImportSettings;
        }

        /// <summary>
        /// Inserts or updates the user's FILE_IMPORT row with the serialized list. The row id is
        /// used only when the lookup returns exactly one non-null value; otherwise it stays 0.
        /// </summary>
        public void SaveFileImportSettings(int userId, List<FileImportSettings> settings)
        {
            bool hasToClose = false;
            if (!database.isConnected())
            {
                hasToClose = true;
                database.Connect();
            }
            try
            {
                var query = "SELECT " + UserSettingsColumns.USER_SETTINGS_ID + " "
                    + "FROM " + (database.GetDbType() == DB_TYPE.SQLITE ? "" : dBConfiguration.schema ?? "") + DB_Tables.USER_SETTINGS + " "
                    + "WHERE " + UserSettingsColumns.USER_ID + "=" + userId + " AND " + UserSettingsColumns.CONFIG_TYPE + "='" + UserConfigType.FILE_IMPORT + "';";
                List<object> result = database.SingleSelect(query);
                int id = 0;
                if (result != null && result.Count == 1)
                {
                    id = result[0] == null ? 0 : (int)result[0];
                }

                string s = "";
                string serializedSettings = JsonConvert.SerializeObject(settings);
                if (id == 0)
                {
                    s = "INSERT INTO " + dBConfiguration.schema + DB_Tables.USER_SETTINGS + " "
                        + "(" + UserSettingsColumns.USER_ID + "," + UserSettingsColumns.COLUMN_SETTINGS + ", "
                        + UserSettingsColumns.CONFIG_TYPE + ") " + "VALUES "
                        + "(" + userId + ",@importSettings,'" + UserConfigType.FILE_IMPORT + "');";
                    // The JSON is bound to @importSettings instead of being put into the SQL text.
                    database.SaveWithStrParam(s, serializedSettings, paramName: "@importSettings");
                }
                else
                {
                    s = "UPDATE " + (database.GetDbType() == DB_TYPE.SQLITE ? "" : dBConfiguration.schema ?? "") + DB_Tables.USER_SETTINGS + " "
                        + "SET " + UserSettingsColumns.COLUMN_SETTINGS + "=@importSettings "
                        + "WHERE " + UserSettingsColumns.USER_SETTINGS_ID + "=" + id + ";";
                    database.SaveWithStrParam(s, serializedSettings, paramName: "@importSettings");
                }

            }
            catch (Exception)
            {
            }

            if (hasToClose)
            {
                database.Disconnect();
            }

        }

        /// <summary>
        /// Returns the user's PREFILTER settings deserialized from JSON, or a new default
        /// UserPreFilter when no single value is stored or reading throws.
        /// </summary>
        public UserPreFilter GetUserPrefilter(int userId)
        {
            UserPreFilter retVal = new UserPreFilter();

            bool hasToClose = false;
            if (!database.isConnected())
            {
                hasToClose = true;
                database.Connect();
            }
            try
            {
                var query = "SELECT " + UserSettingsColumns.COLUMN_SETTINGS + " "
                    + "FROM " + (database.GetDbType() == DB_TYPE.SQLITE ? "" : dBConfiguration.schema ?? "") + DB_Tables.USER_SETTINGS + " "
                    + "WHERE " + UserSettingsColumns.USER_ID + "=" + userId + " AND " + UserSettingsColumns.CONFIG_TYPE + "='" + UserConfigType.PREFILTER + "';";
                List<object> result = database.SingleSelect(query);
                if (result != null && result.Count == 1 && result[0] != null)
                {
                    retVal = JsonConvert.DeserializeObject<UserPreFilter>(result[0] as string);
                }
            }
            catch (Exception)
            {
            }

            if (hasToClose)
            {
                database.Disconnect();
            }

            return retVal;
        }
    }
}
