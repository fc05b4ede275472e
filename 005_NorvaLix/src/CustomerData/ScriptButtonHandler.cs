/*
 * Runs the SQL script configured for a script button, either once for each selected customer
 * record or once with no record. The constructor builds the customer and system database wrappers
 * and loads the column metadata, layouts, users and the ordered output field names. For each
 * record the steps are: load the record, run the script with the record's values, reload it, write
 * the scalar results into the output fields by position, save it, and add its affected row counts
 * to a summary. The detail view path works on one record that the caller passes in and saves it
 * only when the configuration asks for that. The main view path loops over the selected IDs on
 * connections it opens itself and always saves. Results reach the caller as a bool and a message
 * text passed by ref.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Language;
using NorvaLix.src.Licensing;
using NorvaLix.src.Logging;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;

namespace NorvaLix.src.CustomerData
{
    internal class ScriptButtonHandler
    {
        private ScriptButtonConfig scriptButtonConfig;
        private DatabaseWrapper systemDB;
        private DatabaseWrapper customerDB;
        private List<CustomerField> customerFields;
        private List<SystemField> systemFields;
        private List<IDO360_CardType> layouts;
        private List<IDO360_User> users;
        /// <summary>
        /// Output field names in configuration order; index i receives the i-th scalar result of
        /// the script.
        /// </summary>
        private List<string> output;
        private List<ColumnConfiguration> configs;
        /// <summary>
        /// Primary key values of the selected records; the detail view checks only the first entry.
        /// </summary>
        private List<string> customerIDs = new List<string>();
        private string buttonIdent = "";

        public ScriptButtonHandler(ScriptButtonConfig scriptButtonConfig, List<string> customerIDs, string buttonIdent)
        {
            this.scriptButtonConfig = scriptButtonConfig;
            this.customerIDs = customerIDs;
            this.buttonIdent = buttonIdent;
            DBConfiguration systemDBConfig = ConfigWrapper.GetConfigData(false).systemDBConfig;
            DBConfiguration customerDBConfig = ConfigWrapper.GetConfigData(false).customerDBConfig;
            systemDB = new DatabaseWrapper(systemDBConfig);
            customerDB = new DatabaseWrapper(customerDBConfig);
            // Customer columns are read for the configured customer table; the remaining lists
            // come from the system database.
            customerFields = customerDB.GetCustomerColumns(frmMainApp.GetSysConfig().customerTable, false, "");
            systemFields = systemDB.GetSystemFields();
            layouts = systemDB.GetLayouts(true, false, false).OrderBy(x => x.name).ToList();
            configs = systemDB.GetColumnConfigurations();
            users = systemDB.GetUsers();
            // Passed by ref, so the field lists used later are the ones this call leaves after
            // matching them with the column configurations.
            DatabaseWrapper.MatchColumnConfigs(configs, ref customerFields, ref systemFields);
            // fields which receive the values returned by the script
            output = GetOutputFields(scriptButtonConfig.outputFields);
        }

        private bool IsCustomerIDValid()
        {
            bool valid = true;
            if (customerIDs == null || customerIDs.Count == 0)
            {
                return false;
            }
            // Only the first ID is checked: an empty string or "0" fails. For example, ["0", "5"]
            // is invalid, while ["5", ""] is valid.
            if (string.IsNullOrEmpty(customerIDs[0]) || customerIDs[0] == "0")
            {
                valid = false;
            }
            return valid;
        }

        private bool RunScript(CCustomerData currentRecord, ref List<ScriptButtonResult> results, ref string message)
        {
            Dictionary<string, string> customerValues = GetCustomerValues(currentRecord);
            string script = scriptButtonConfig.scriptText;
            // It starts as the button text and is passed by ref, so the message and protocol entry
            // show whatever text the script call leaves here.
            string scriptInfo = scriptButtonConfig.buttonText ?? "";
            bool success = customerDB.RunSQLButtonScript(script, customerValues, ref results, ref scriptInfo);
            // 1 marks success and 0 marks failure; a protocol entry is written in both cases.
            int protocolResult = 1;
            if (!success)
            {
                if (currentRecord == null)
                {
                    message = LocaleWrapper.GetMsg(localeComponent.Script_ExecError);
                }
                else
                {
                    message = LocaleWrapper.GetMsg(localeComponent.Script_ExecErrorID) + " " + currentRecord.primaryKeyValue + ": " + scriptInfo;
                }
                protocolResult = 0;
            }
            // write protocol entry
            if (currentRecord == null)
            {
                // A run without a record is logged with card type 0 and no record.
                ProtocolWrapper.CreateProtocolEntry(UserAction.ScriptButtonExecute, ProtocolDesc.None, scriptInfo, protocolResult, 0, null);
            }
            else
            {
                ProtocolWrapper.CreateProtocolEntry(UserAction.ScriptButtonExecute, ProtocolDesc.None, scriptInfo, protocolResult, currentRecord.cardtype, currentRecord);
            }
            if (protocolResult == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The order matters: customer values and system values are both loaded before the mapping
        /// step combines them with layouts and users.
        /// </summary>
        private void GetCurrentRecord(ref CCustomerData currentRecord)
        {
            customerDB.GetCustomerEntryData(ref currentRecord);
            systemDB.GetSystemEntryData(ref currentRecord);
            DatabaseWrapper.MapCustomerValuesToSystem(ref currentRecord, layouts, users);
        }

        private bool InsertResultValues(CCustomerData currentRecord, List<ScriptButtonResult> results, ref string message)
        {
            List<object> resultValues = GetResults(results);
            // Only scalar results count. For example, the output fields "Name;City" and three
            // scalar results give the message "2 <> 3", and the record is left unchanged.
            if (output.Count != resultValues.Count)
            {
                message = LocaleWrapper.GetMsg(localeComponent.Script_OutputMismatch) + " (" + currentRecord.primaryKeyValue + "). "
                    + string.Format("{0}: {1} <> {2}", LocaleWrapper.GetMsg(localeComponent.Script_OutputMismatchInfo), output.Count, resultValues.Count);
                return false;
            }
            if (!FillOutputData(ref currentRecord, resultValues, ref message))
            {
                return false;
            }
            return true;
        }

        private string GetAffectedRecordsMessage(List<ScriptButtonResult> results)
        {
            StringBuilder builder = new StringBuilder();
            // The number counts every result, not only the NonQuery ones. For example, [Scalar,
            // NonQuery with 3 rows] produces "(Query 2): 3".
            int queryNumber = 1;
            string affectedMessage;
            foreach (ScriptButtonResult result in results)
            {
                if (result.resultType == SqlResultType.NonQuery)
                {
                    builder.AppendLine(string.Format("{0} (Query {1}): {2}", LocaleWrapper.GetMsg(localeComponent.Script_AffectedRecords), queryNumber, result.affectedRows));
                }
                queryNumber++;
            }
            affectedMessage = builder.ToString();
            // With no NonQuery result the method returns an empty string and adds no heading.
            if (!string.IsNullOrEmpty(affectedMessage))
            {
                affectedMessage = Environment.NewLine + LocaleWrapper.GetMsg(localeComponent.Script_NonQueryResults) + ":" + Environment.NewLine + affectedMessage;
            }
            return affectedMessage;
        }

        /// <summary>
        /// Totals each query position over all records. For example, two records that both ran one
        /// NonQuery, affecting 2 and 3 rows, give "(Query 1): 5".
        /// </summary>
        private string GetAffectedRecordsMessage(List<List<ScriptButtonResult>> results)
        {
            StringBuilder builder = new StringBuilder();
            string affectedMessage;
            try
            {
                // sum up the affected rows of each query over all records
                int queryCount = results.Max(r => r.Count);
                int[] affectedRows = new int[queryCount];
                string[] lines = new string[queryCount];
                for (int query = 0; query < queryCount; query++)
                {
                    foreach (List<ScriptButtonResult> recordResults in results)
                    {
                        if (query < recordResults.Count)
                        {
                            ScriptButtonResult result = recordResults[query];
                            if (result.resultType == SqlResultType.NonQuery)
                            {
                                affectedRows[query] += result.affectedRows;
                                lines[query] = string.Format("{0} (Query {1}): {2}", LocaleWrapper.GetMsg(localeComponent.Script_AffectedRecords), query + 1, affectedRows[query]);
                            }
                            else
                            {
                                // A position whose result is not a NonQuery gets an empty line,
                                // which the loop below leaves out.
                                lines[query] = "";
                            }
                        }
                    }
                }
                for (int index = 0; index < lines.Length; index++)
                {
                    if (!string.IsNullOrEmpty(lines[index]))
                    {
                        builder.AppendLine(lines[index]);
                    }
                }
            }
            catch (Exception ex)
            {
                builder.AppendLine(LocaleWrapper.GetMsg(localeComponent.Script_ErrorProcessingResults) + ": " + ex.Message);
            }
            affectedMessage = builder.ToString();
            if (!string.IsNullOrEmpty(affectedMessage))
            {
                affectedMessage = Environment.NewLine + LocaleWrapper.GetMsg(localeComponent.Script_NonQueryResults) + ":" + Environment.NewLine + affectedMessage;
            }
            return affectedMessage;
        }

        private bool IsValid(ref string message)
        {
            // A missing configuration or an empty script stops the run before any database work.
            if (scriptButtonConfig == null || string.IsNullOrEmpty(scriptButtonConfig.scriptText))
            {
                message = LocaleWrapper.GetMsg(localeComponent.Script_SettingsMissing);
                return false;
            }
            // Record mode needs at least one ID; a run without records needs none.
            if (scriptButtonConfig.useSelectedRecords && customerIDs.Count == 0)
            {
                message = LocaleWrapper.GetMsg(localeComponent.Script_NoRecordsSelected);
                return false;
            }
            return true;
        }

        public bool ExecuteScriptButtonFromDetailView(ref CCustomerData currentRecord, ref string message)
        {
            if (!IsValid(ref message))
            {
                return false;
            }
            try
            {
                // Record mode runs the script for the record shown in the editor; otherwise the
                // script runs once with no record.
                if (scriptButtonConfig.useSelectedRecords)
                {
                    if (!IsCustomerIDValid())
                    {
                        message = LocaleWrapper.GetMsg(localeComponent.Script_InputInvalid);
                        return false;
                    }
                    List<ScriptButtonResult> results = new List<ScriptButtonResult>();
                    if (!RunScript(currentRecord, ref results, ref message))
                    {
                        return false;
                    }
                    // reload the record, the script may have changed it
                    GetCurrentRecord(ref currentRecord);
                    // Result values are written only when output fields are configured, and only
                    // after the reload, so the reload does not overwrite them.
                    if (output.Count > 0 && !InsertResultValues(currentRecord, results, ref message))
                    {
                        return false;
                    }
                    // Here saving depends on updateRecordOnClick; the main view saves every
                    // record.
                    if (scriptButtonConfig.updateRecordOnClick && !UpdateCustomerRecord(customerDB, systemDB, currentRecord, configs, customerFields, layouts, users, ref message))
                    {
                        return false;
                    }
                    string affectedMessage = GetAffectedRecordsMessage(results);
                    // The count is fixed at 1 because this path handles a single record.
                    message = LocaleWrapper.GetMsg(localeComponent.Script_AffectedRecords) + ": 1." + Environment.NewLine + affectedMessage;
                }
                else if (!RunGeneralScript(ref message))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                message = LocaleWrapper.GetMsg(localeComponent.Script_ExecError) + ": " + ex.Message;
                ErrorLog.CreateEntry("ScriptButtonHandler", "Error executing script: " + ex.Message, LogType.ERROR);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds an empty record with every customer column except the primary key column, then
        /// fills it from both databases.
        /// </summary>
        private CCustomerData InitRecord(string ID)
        {
            CCustomerData record = systemDB.InitCustomerDataObject(frmMainApp.GetSysConfig(), systemFields);
            record.primaryKeyValue = ID;
            foreach (CustomerField field in customerFields)
            {
                if (!field.name.Equals(record.primaryKeyColumn))
                {
                    record.customerDataList.Add(new CustomerDBData() { column = field });
                }
            }
            GetCurrentRecord(ref record);
            return record;
        }

        public bool ExecuteScriptButtonFromMainView(ref string message)
        {
            if (!IsValid(ref message))
            {
                return false;
            }
            try
            {
                // Only records for which every step succeeded are counted here and added to
                // allResults.
                int successCount = 0;
                string errors = "";
                if (scriptButtonConfig.useSelectedRecords)
                {
                    // Both connections stay open for the whole loop and are closed after it or in
                    // the catch.
                    customerDB.Connect();
                    systemDB.Connect();
                    List<List<ScriptButtonResult>> allResults = new List<List<ScriptButtonResult>>();
                    string affectedMessage;
                    foreach (string customerID in customerIDs)
                    {
                        CCustomerData record = InitRecord(customerID);
                        List<ScriptButtonResult> results = new List<ScriptButtonResult>();
                        string recordMessage = "";
                        if (!RunScript(record, ref results, ref recordMessage))
                        {
                            // A failing record adds its message to errors and the loop moves on to
                            // the next ID.
                            errors = errors + recordMessage + "\r\n";
                        }
                        else
                        {
                            GetCurrentRecord(ref record);
                            if (output.Count > 0 && !InsertResultValues(record, results, ref recordMessage))
                            {
                                errors = errors + recordMessage + "\r\n";
                            }
                            else if (!UpdateCustomerRecord(customerDB, systemDB, record, configs, customerFields, layouts, users, ref recordMessage))
                            {
                                errors = errors + recordMessage + "\r\n";
                            }
                            else
                            {
                                allResults.Add(results);
                                successCount++;
                            }
                        }
                    }
                    customerDB.Disconnect();
                    systemDB.Disconnect();
                    affectedMessage = GetAffectedRecordsMessage(allResults);
                    // For example, three IDs with one failure give the count 2, followed by the
                    // errors section.
                    message = string.Format("{0}: {1}.\r\n{2}", LocaleWrapper.GetMsg(localeComponent.Script_AffectedRecords), successCount, affectedMessage);
                    if (!string.IsNullOrEmpty(errors))
                    {
                        message = message + "\r\n\r\n" + LocaleWrapper.GetMsg(localeComponent.Script_ErrosDetected) + ":\r\n" + errors;
                    }
                }
                else if (!RunGeneralScript(ref message))
                {
                    // In record mode this method returns true even when every record failed; the
                    // failures are only listed in the message.
                    return false;
                }
            }
            catch (Exception ex)
            {
                customerDB.Disconnect();
                systemDB.Disconnect();
                message = LocaleWrapper.GetMsg(localeComponent.Script_ExecError) + ": " + ex.Message;
                ErrorLog.CreateEntry("ScriptButtonHandler", "Error executing script: " + ex.Message, LogType.ERROR);
                return false;
            }
            return true;
        }

        private bool RunGeneralScript(ref string message)
        {
            List<ScriptButtonResult> results = new List<ScriptButtonResult>();
            // With a null record the script gets an empty value dictionary and the protocol entry
            // has no card type.
            if (!RunScript(null, ref results, ref message))
            {
                return false;
            }
            try
            {
                string affectedMessage = GetAffectedRecordsMessage(results);
                // The message is replaced by the affected row summary, which can be an empty
                // string.
                message = affectedMessage;
            }
            catch (Exception ex)
            {
                message = LocaleWrapper.GetMsg(localeComponent.Script_ErrorProcessingResults) + ": " + ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// For each output name, customer columns are searched first by exact, case-sensitive name,
        /// then system fields by the name of their enum value; the first match takes the value at
        /// the same index.
        /// </summary>
        private bool FillOutputData(ref CCustomerData currentSelectedDataset, List<object> resultValues, ref string message)
        {
            bool success = true;
            for (int index = 0; index < output.Count; index++)
            {
                string fieldName = output[index];
                bool found = false;
                foreach (CustomerDBData customerData in currentSelectedDataset.customerDataList)
                {
                    if (customerData.column.name.Equals(fieldName))
                    {
                        customerData.value = resultValues[index];
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    foreach (SystemDBData systemData in currentSelectedDataset.systemDataList)
                    {
                        if (systemData.column.systemField.ToString().Equals(fieldName))
                        {
                            // System fields also get a display value: the result's text, or an
                            // empty string for null.
                            systemData.value = resultValues[index];
                            systemData.displayValue = resultValues[index]?.ToString() ?? string.Empty;
                            found = true;
                            break;
                        }
                    }
                }
                if (!found)
                {
                    // Values written for earlier fields stay in the in-memory record, but the
                    // false result stops the record from being saved.
                    message = "Output field '" + fieldName + "' not found in customer data for ID " + currentSelectedDataset.primaryKeyValue + ". Record will not be updated, script was executed.";
                    return false;
                }
            }
            return success;
        }

        private Dictionary<string, string> GetCustomerValues(CCustomerData currentRecord)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            // A run without a record passes no values to the script.
            if (currentRecord == null)
            {
                return values;
            }
            // The editor's record also holds the primary key column; a customer column of a name
            // already present keeps one entry. A system field name equal to a column makes Add throw.
            values.Add(currentRecord.primaryKeyColumn, currentRecord.primaryKeyValue);
            foreach (CustomerDBData customerData in currentRecord.customerDataList)
            {
                // Every value goes to the script as text, with null turned into an empty string.
                string value = customerData.value?.ToString() ?? string.Empty;
                values[customerData.column.name] = value;
            }
            foreach (SystemDBData systemData in currentRecord.systemDataList)
            {
                // System fields provide their display value rather than their raw value.
                string value = systemData.displayValue?.ToString() ?? string.Empty;
                values.Add(systemData.column.systemField.ToString(), value);
            }
            return values;
        }

        private bool UpdateCustomerRecord(DatabaseWrapper customerDB, DatabaseWrapper systemDB, CCustomerData currentSelectedDataset, List<ColumnConfiguration> columnConfigs, List<CustomerField> allCustomerFields, List<IDO360_CardType> layouts, List<IDO360_User> users, ref string message)
        {
            bool success = true;
            try
            {
                IDO360_DBConfig dbConfig = ConfigWrapper.GetConfigData(false);
                SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
                // Sets the current user and the current time on the record before anything is
                // written.
                DatabaseWrapper.SetUpdated(frmMainApp.GetCurrentUser(), DateTime.Now, ref currentSelectedDataset);
                CCustomerData oldRecord = null;
                List<SystemField> sysFields = systemDB.GetSystemFields();
                // keep the record before the update for the auto export
                if (LicenseWrapper.AutoExportActive() && dbConfig.systemDBConfig.dbType == DB_TYPE.MSSQL)
                {
                    try
                    {
                        oldRecord = customerDB.InitCustomerDataObject(sysConfig, sysFields);
                        DatabaseWrapper.MatchSystemColumnConfigs(columnConfigs, ref oldRecord.systemDataList);
                        oldRecord.primaryKeyValue = currentSelectedDataset.primaryKeyValue;
                        foreach (CustomerField field in allCustomerFields)
                        {
                            oldRecord.customerDataList.Add(new CustomerDBData() { column = field });
                        }
                        customerDB.GetCustomerEntryData(ref oldRecord);
                        systemDB.GetSystemEntryData(ref oldRecord);
                        DatabaseWrapper.MapCustomerValuesToSystem(ref oldRecord, layouts, users);
                        if (oldRecord.cardtype == 0 && sysConfig.useDefaultCardtype)
                        {
                            oldRecord.cardtype = sysConfig.defaultCardtypeId;
                        }
                    }
                    catch (Exception)
                    {
                        // A failed snapshot is only logged; the update continues and oldRecord can
                        // stay null.
                        ErrorLog.CreateEntry("Auto Export Entry", "Error while trying to write into auto export table", LogType.ERROR);
                    }
                }
                // A read-only customer table skips only the customer update; the system data and
                // the protocol entry are still written.
                if (!sysConfig.customerTableReadOnly)
                {
                    customerDB.UpdateCustomerEntry(currentSelectedDataset);
                    if (dbConfig.customerDBConfig.dbType == DB_TYPE.ACCESS)
                    {
                        // With an Access customer database the thread waits 2000 ms before the
                        // system data is written.
                        System.Threading.Thread.Sleep(2000);
                    }
                }
                systemDB.InsertCustomerSystemData(currentSelectedDataset, false, false, false);
                ProtocolWrapper.CreateProtocolEntry(UserAction.EDIT, ProtocolDesc.None, "", 1, currentSelectedDataset.cardtype, currentSelectedDataset);
                if (LicenseWrapper.AutoExportActive() && dbConfig.systemDBConfig.dbType == DB_TYPE.MSSQL)
                {
                    try
                    {
                        CCustomerData newRecord = customerDB.InitCustomerDataObject(sysConfig, sysFields);
                        DatabaseWrapper.MatchSystemColumnConfigs(columnConfigs, ref newRecord.systemDataList);
                        newRecord.primaryKeyValue = currentSelectedDataset.primaryKeyValue;
                        foreach (CustomerField field in allCustomerFields)
                        {
                            newRecord.customerDataList.Add(new CustomerDBData() { column = field });
                        }
                        customerDB.GetCustomerEntryData(ref newRecord);
                        systemDB.GetSystemEntryData(ref newRecord);
                        DatabaseWrapper.MapCustomerValuesToSystem(ref newRecord, layouts, users);
                        if (newRecord.cardtype == 0 && sysConfig.useDefaultCardtype)
                        {
                            newRecord.cardtype = sysConfig.defaultCardtypeId;
                        }
                        // newRecord is reloaded from the databases, so the export compares the
                        // stored state before and after the update.
                        systemDB.InsertAutoExportEntry(newRecord, ExportAction.Update, oldRecord);
                    }
                    catch (Exception)
                    {
                        ErrorLog.CreateEntry("Auto Export Entry", "Error while trying to write into auto export table", LogType.ERROR);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures outside the two auto export blocks reach this point and make the
                // method return false.
                success = false;
                ErrorLog.CreateEntry("ScriptButtonHandler", "Error updating customer record: " + ex.Message, LogType.ERROR);
                message = "ID: " + currentSelectedDataset.primaryKeyValue + "\r\n" + LocaleWrapper.GetMsg(localeComponent.Script_ErrorUpdatingRecord);
            }
            return success;
        }

        /// <summary>
        /// Keeps the scalar values in script order. For example, [NonQuery, Scalar "A", Scalar 5]
        /// gives ["A", 5].
        /// </summary>
        private List<object> GetResults(List<ScriptButtonResult> results)
        {
            List<object> values = new List<object>();
            try
            {
                foreach (ScriptButtonResult result in results)
                {
                    if (result.resultType == SqlResultType.Scalar)
                    {
                        values.Add(result.value);
                    }
                }
            }
            catch (Exception)
            {
            }
            return values;
        }

        /// <summary>
        /// Splits on semicolons, drops empty parts and trims the rest. For example, "Name; City;"
        /// gives ["Name", "City"]. A null string throws inside the try and leaves the list empty,
        /// so no output fields are used.
        /// </summary>
        private List<string> GetOutputFields(string fields)
        {
            List<string> outputFields = new List<string>();
            try
            {
                foreach (string field in fields.Split(new char[] { ';' }))
                {
                    if (!string.IsNullOrEmpty(field))
                    {
                        outputFields.Add(field.Trim());
                    }
                }
            }
            catch (Exception)
            {
            }
            return outputFields;
        }
    }
}
