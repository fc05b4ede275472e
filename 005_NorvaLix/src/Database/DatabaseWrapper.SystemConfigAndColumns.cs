/*
 * Saves the system configuration into the CONFIG and CUST_MAP tables, lists system fields and
 * customer table columns, adds and drops columns, and runs script-button SQL, all through the
 * shared database object of DatabaseWrapper. The SQL is built as text: for databases other than
 * Access, a schema prefix is added and literals get an N prefix, and string values pass through
 * EscStr. The larger JSON settings are instead handed to SaveWithStrParam with a named
 * placeholder. Some methods always call Connect and Disconnect themselves. Others call Connect
 * only when isConnected is false and then close only the connection they opened, so a caller's
 * open connection stays open.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using DRAROTIA.Core.Models;
using DRAROTIA.Core.Enums;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomerData;
using NorvaLix.src.Language;
using NorvaLix.src.Logging;
using DRAROTIA.Core.Extensions;
using Newtonsoft.Json;
using Oracle.ManagedDataAccess.Client;

namespace NorvaLix.src.Database
{
    public partial class DatabaseWrapper
    {


        /// <summary>
        /// Runs in three stages. It first collects one UPDATE per simple setting without executing
        /// any of them. It then writes the four JSON settings, each under its own connection and
        /// try block. Finally it runs the collected updates and inserts or updates the customer
        /// mapping row. Only the last stage passes exceptions back to the caller; a failure in a
        /// JSON stage is swallowed and the next stage still runs.
        /// </summary>
        public void SaveSystemConfig(SystemConfiguration config)
        {
            List<string> list = new List<string>();
            // For SQL Server and Oracle the N prefix marks a literal as national (Unicode) text,
            // so a value such as Zürich is sent as N'Zürich'; Access has no such prefix, so it
            // gets an empty string.
            string N = ((database.GetDbType() == DB_TYPE.ACCESS) ? "" : "N");

            // Each statement only rewrites the VALUE of the row whose TAG matches, so a tag with
            // no row in CONFIG updates nothing and is not created. The schema is concatenated
            // straight in front of the table name with no separator, so any dot must already be
            // part of dBConfiguration.schema. Booleans are stored as the text '1' or '0'.
            list.Add(
                $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                $"{ConfigTable.VALUE}={N}'{(config.useCategory ? "1" : "0")}' " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.useCategory}';");


            list.Add(
                $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                $"{ConfigTable.VALUE}={N}'{(config.useDefaultCardtype ? "1" : "0")}' " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.useDefaultCardtype}';");

            // Numeric settings are stored as text literals, for example a card type id of 7
            // becomes '7'.
            list.Add(
                $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                $"{ConfigTable.VALUE}={N}'{config.defaultCardtypeId.ToString()}' " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.defaultCardtype}';");


            // A null or empty folder is written as an empty literal ''; any other value is escaped
            // with EscStr before it goes into the quotes.
            list.Add(
                $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                $"{ConfigTable.VALUE}={N}'{(string.IsNullOrEmpty(config.codingSourceFolder) ? "" : EscStr(config.codingSourceFolder))}' " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.codingSourceFolder}';");

            // The setting names and the tags do not always match: unic10Webservice is stored under
            // codingSourceUniC10, and retryFails further down is stored under showRetryPopup.
            list.Add(
                $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                $"{ConfigTable.VALUE}={N}'{(string.IsNullOrEmpty(config.unic10Webservice) ? "" : EscStr(config.unic10Webservice))}' " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.codingSourceUniC10}';");

            list.Add(
                $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                $"{ConfigTable.VALUE}={N}'{(config.useUniC10Webservice ? "1" : "0")}' " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.useUniC10Webservice}';");

            list.Add(
                $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                $"{ConfigTable.VALUE}={N}'{(string.IsNullOrEmpty(config.unic10User) ? "" : EscStr(config.unic10User))}' " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.unic10User}';");

            list.Add(
                $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                $"{ConfigTable.VALUE}={N}'{(string.IsNullOrEmpty(config.unic10Password) ? "" : EscStr(config.unic10Password))}' " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.uniC10Pw}';");

            list.Add(
                $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                $"{ConfigTable.VALUE}={N}'{(string.IsNullOrEmpty(config.imageDir) ? "" : EscStr(config.imageDir))}' " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.imageDir}';");

            list.Add(
                $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                $"{ConfigTable.VALUE}={N}'{(config.privacyActive ? "1" : "0")}' " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.PRIVACY_ACTIVE}';");

            list.Add(
                $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                $"{ConfigTable.VALUE}={N}'{(string.IsNullOrEmpty(config.splashScreenFile) ? "" : EscStr(config.splashScreenFile))}' " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.splashScreenImage}';");

            // The enum is cast to int, so the row holds the member's numeric value rather than its
            // name.
            list.Add(
                $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                $"{ConfigTable.VALUE}={N}'{((int)config.autoNumTrigger).ToString()}' " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.AUTONUM_TRIG}';");

            list.Add(
                $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                $"{ConfigTable.VALUE}={N}'{(config.globalAutoNum ? "1" : "0")}' " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.globalAutoNumActive}';");


            list.Add(
                $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                $"{ConfigTable.VALUE}={N}'{config.autoNumFrom.ToString()}' " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.globalAutoNumFrom}';");


            list.Add(
                $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                $"{ConfigTable.VALUE}={N}'{config.autoNumTo.ToString()}' " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.globalAutoNumTo}';");

            list.Add(
                $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                $"{ConfigTable.VALUE}={N}'{EscStr(config.autoNumCol)}' " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.AUTONUM_COL}';");

            list.Add(
                $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                $"{ConfigTable.VALUE}={N}'{(config.allowDuplicates ? "1" : "0")}' " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.ALLOW_DUPLICATES}';");


            list.Add(
                $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                $"{ConfigTable.VALUE}={N}'{(config.retryFails ? "1" : "0")}' " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.showRetryPopup}';");

            // save the pictureconfig outside the general save request
            try
            {
                // With pcValue starting as "", a null pictureConfig overwrites the stored value
                // with an empty string instead of keeping the previous JSON.
                string pcValue = "";
                string pcvar = "@picConfig";
                if (config.pictureConfig != null)
                {                    
                    pcValue = JsonConvert.SerializeObject(config.pictureConfig);                   
                }
                // Each JSON block opens and closes its own connection, so a failure here does not
                // affect the blocks that follow.
                database.Connect();
                string sql = $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                             $"{ConfigTable.VALUE}={pcvar} " +
                             $"WHERE {ConfigTable.TAG}='{ConfigTag.useOnlinePictureConfig}';";

                // The JSON is passed to SaveWithStrParam as a value for the @picConfig placeholder
                // rather than being inlined into the SQL text, so it is not run through EscStr.
                database.SaveWithStrParam(sql, pcValue, pcvar);

                database.Disconnect();
            }
            catch (Exception)
            {
                // The exception is dropped after the connection is closed, so the caller never
                // learns that the picture configuration was not saved.
                database.Disconnect();
            }

            // save the active directory config outside the general save request
            try
            {
                string adValue = "";
                string adVar = "@adConfig";
                if (config.activeDirectoryConfig != null)
                {
                    adValue = JsonConvert.SerializeObject(config.activeDirectoryConfig);
                }
                database.Connect();
                // The Active Directory JSON goes into the row tagged advCondingPort; changing this
                // tag changes where that JSON is stored.
                string sqlad = $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                             $"{ConfigTable.VALUE}={adVar} " +
                             $"WHERE {ConfigTable.TAG}='{ConfigTag.advCondingPort}';";

                database.SaveWithStrParam(sqlad, adValue, adVar);

                database.Disconnect();
            }
            catch (Exception)
            {
                database.Disconnect();
            }

            // save the advanced config outside the general save request because we have to encrypt first
            try
            {
                // As with the other JSON blocks, a null advancedSettings leaves the value as ""
                // before encryption.
                string advValue = "";
                string advVar = "@advConfig";
                if (config.advancedSettings != null)
                {                    
                    advValue = JsonConvert.SerializeObject(config.advancedSettings);
                }
                // Encryption runs whether or not advancedSettings was null, so whatever lands in
                // this row has passed through EncryptHelper.Encrypt and is never the raw JSON.
                advValue = EncryptHelper.Encrypt(advValue);

                database.Connect();
                string sqlad = $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                             $"{ConfigTable.VALUE}={advVar} " +
                             $"WHERE {ConfigTable.TAG}='{ConfigTag.useAdvancedConfig}';";

                database.SaveWithStrParam(sqlad, advValue, advVar);
                database.Disconnect();
            }
            catch (Exception)
            {
                database.Disconnect();
            }

            // save the extended autonum config outside the general save request
            try
            {
                // no encryption needed, no password inside
                string autonumValue = "";
                string autonumVar = "@extAutoNum";
                if (config.extendedAutoNumSettings != null)
                {
                    // The extended autonumber settings are stored as plain JSON under the
                    // useExtendedAutoNum tag.
                    autonumValue = JsonConvert.SerializeObject(config.extendedAutoNumSettings);
                }
                database.Connect();
                string sqlad = $"UPDATE {((database.GetDbType() == DB_TYPE.ACCESS) ? "" : (dBConfiguration.schema ?? ""))}{DB_Tables.CONFIG} SET " +
                             $"{ConfigTable.VALUE}={autonumVar} " +
                             $"WHERE {ConfigTable.TAG}='{ConfigTag.useExtendedAutoNum}';";

                database.SaveWithStrParam(sqlad, autonumValue, autonumVar);
                database.Disconnect();

            }
            catch (Exception)
            {
                database.Disconnect();
            }

            // save the custom customer mapping and data
            try
            {

                // The plain updates run only here, after the four JSON blocks. If any one throws,
                // the remaining updates and the customer mapping are skipped, and the outer catch
                // closes the connection and passes the error on to the caller.
                database.Connect();


                // first save the general information
                foreach (string qry in list)
                {
                    // The statements run one at a time in list order. Nothing here wraps them in a
                    // transaction, so updates that ran before a failing one stay applied.
                    database.ExecuteSQLQuery(qry);
                }


                // we have to serialize the data as json because of the easy way to save an reload as complex data
                string extraTableConfigJson = JsonConvert.SerializeObject(config.extraTableConfig);


                // count first
                string sqlCnt = $"SELECT {CustomerTableMapping.CUST_MAP_ID} FROM {dBConfiguration.schema}{DB_Tables.CUST_MAP} " +
                                $"WHERE {CustomerTableMapping.CUSTOMER_TABLE_NAME}='{EscStr(config.customerTable)}';";

                // The branch below treats exactly one returned entry as an existing mapping. Zero
                // entries, or more than one entry for the same table name, lead to the INSERT
                // path.
                List<object> res = database.SingleSelect(sqlCnt);

                // check if this is the first time (cnt=0) => insert else update

                if (res.Count == 1)
                {
                    // Unboxing with (int) requires the value to be boxed as Int32. Any other
                    // numeric type throws InvalidCastException, which reaches the outer catch and
                    // is rethrown.
                    int id = (int)res[0];
                    // Rewrites the matched row by its id, including the table name itself. IS_BCOM
                    // receives the extraTableConfig JSON as an escaped N literal. CUST_MAP_COPIED
                    // is written as 1 unless customerTableReadOnly is false. Unlike the CONFIG
                    // statements, the CUST_MAP statements use dBConfiguration.schema for every
                    // database type.
                    string sqlUpdate = $"UPDATE {dBConfiguration.schema}{DB_Tables.CUST_MAP} " +
                                       $"SET {CustomerTableMapping.CUSTOMER_TABLE_NAME}={N}'{EscStr(config.customerTable)}'," +
                                       $"{CustomerTableMapping.CUSTOMER_TABLE_PK}={N}'{EscStr(config.customerPrimaryKey)}'," +
                                       $"{CustomerTableMapping.CUST_MAP_COPIED}={((config.customerTableReadOnly != false) ? 1 : 0)}," +
                                       $"{CustomerTableMapping.IS_BCOM}={N}'{EscStr(extraTableConfigJson)}' " +
                                      $"WHERE {CustomerTableMapping.CUST_MAP_ID}={id};";

                    // Save
                    try
                    {
                        database.ExecuteSQLQuery(sqlUpdate);
                    }
                    catch (Exception)
                    {
                        // do nothing catch is here because the multple input
                        // "CustomerTableMapping" is new
                    }
                }
                else
                {

                    // Creates the mapping row with the same four values as the update; the id
                    // column is left for the database to assign.
                    string sqlInsert = $"INSERT INTO {dBConfiguration.schema}{DB_Tables.CUST_MAP} " +
                                       $"({CustomerTableMapping.CUSTOMER_TABLE_NAME},{CustomerTableMapping.CUSTOMER_TABLE_PK}," +
                                       $"{CustomerTableMapping.CUST_MAP_COPIED},{CustomerTableMapping.IS_BCOM}) " +
                                       $"VALUES ({N}'{EscStr(config.customerTable)}', {N}'{EscStr(config.customerPrimaryKey)}'," +
                                       $"{((config.customerTableReadOnly != false) ? 1 : 0)},{N}'{EscStr(extraTableConfigJson)}');";
                    // A failed INSERT is swallowed and the method still closes the connection
                    // normally, so the caller sees success.
                    try
                    {
                        database.ExecuteSQLQuery(sqlInsert);
                    }
                    catch (Exception)
                    {    // no need to care about this - new table field
                    }
                }
                database.Disconnect();
            }
            catch (Exception)
            {
                database.Disconnect();
                // throw; keeps the original stack trace; the caller receives failures from the
                // plain updates, the mapping lookup or the id cast.
                throw;
            }

        }


        /// <summary>
        /// This is a global save to the customer mapping table
        /// must be atomic so seperated from the general save
        /// </summary>
        public void SaveCustomerMappingValues(SystemConfiguration config)
        {
            // Performs the same select-then-insert-or-update on CUST_MAP as the last stage of
            // SaveSystemConfig, but on its own and without touching CONFIG. Every exception is
            // caught, so callers get no signal of failure.
            try
            {

                // Same N-prefix choice as in SaveSystemConfig, because the mapping literals here
                // also carry it.
                string N = ((database.GetDbType() == DB_TYPE.ACCESS) ? "" : "N");
                // we have to serialize the data as json because of the easy way to save an reload as complex data
                string extraTableConfigJson = JsonConvert.SerializeObject(config.extraTableConfig);

                // send the count query
                database.Connect();

                // count first
                string sqlCnt = $"SELECT {CustomerTableMapping.CUST_MAP_ID} FROM {dBConfiguration.schema}{DB_Tables.CUST_MAP} " +
                                $"WHERE {CustomerTableMapping.CUSTOMER_TABLE_NAME}='{EscStr(config.customerTable)}';";

                // As above, exactly one entry updates the existing row; any other count inserts a
                // new one.
                List<object> res = database.SingleSelect(sqlCnt);

                // check if this is the first time (cnt=0) => insert else update
                if (res.Count == 1)
                {
                    // Same Int32 unboxing requirement; a mismatch throws and is swallowed by the
                    // outer catch.
                    int id = (int)res[0];
                    string sqlUpdate = $"UPDATE {dBConfiguration.schema}{DB_Tables.CUST_MAP} " +
                                       $"SET {CustomerTableMapping.CUSTOMER_TABLE_NAME}={N}'{EscStr(config.customerTable)}'," +
                                       $"{CustomerTableMapping.CUSTOMER_TABLE_PK}={N}'{EscStr(config.customerPrimaryKey)}'," +
                                       $"{CustomerTableMapping.CUST_MAP_COPIED}={((config.customerTableReadOnly != false) ? 1 : 0)}," +
                                       $"{CustomerTableMapping.IS_BCOM}={N}'{EscStr(extraTableConfigJson)}' " +
                                      $"WHERE {CustomerTableMapping.CUST_MAP_ID}={id};";

                    // Save
                    try
                    {
                        database.ExecuteSQLQuery(sqlUpdate);
                    }
                    catch (Exception)
                    {
                        // do nothing catch is here because the multple input
                        // "CustomerTableMapping" is new
                    }
                }
                else
                {
                    // The insert differs from the update only in letting the database assign the
                    // id.
                    string sqlInsert = $"INSERT INTO {dBConfiguration.schema}{DB_Tables.CUST_MAP} " +
                                       $"({CustomerTableMapping.CUSTOMER_TABLE_NAME},{CustomerTableMapping.CUSTOMER_TABLE_PK}," +
                                       $"{CustomerTableMapping.CUST_MAP_COPIED},{CustomerTableMapping.IS_BCOM}) " +
                                       $"VALUES ({N}'{EscStr(config.customerTable)}', {N}'{EscStr(config.customerPrimaryKey)}'," +
                                       $"{((config.customerTableReadOnly != false) ? 1 : 0)}, {N}'{EscStr(extraTableConfigJson)}');";
                    try
                    {
                        database.ExecuteSQLQuery(sqlInsert);
                    }
                    catch (Exception)
                    {    // no need to care about this - new table field
                    }

                }
                database.Disconnect();
            }
            catch (Exception)
            {
                // Closes the connection and returns quietly, whatever failed.
                database.Disconnect();
            }

        }


        /// <summary>
        /// Returns required Systemfields from DB
        /// </summary>
        /// <returns>List of all SystemFields</returns>

        public List<SystemField> GetSystemFields()
        {
            // The list follows the declaration order of ESystemField.
            List<SystemField> list = new List<SystemField>();
            // Builds one entry per sys_ member of ESystemField (the system fields); AddSystemType
            // gives each its column in CUSTOMER_DATA, e.g. sys_cardId gives CARD_ID. localeComponent
            // must have a member with exactly the same name, or Enum.Parse throws and the list fails.
            foreach (ESystemField item in Enum.GetValues(typeof(ESystemField)))
            {
                // Enum members without the sys_ prefix are not system fields and are left out.
                if (!item.ToString().StartsWith("sys_")) continue;
                SystemField systemField = new SystemField();
                // Strips the prefix for the display key, for example sys_cardId gives cardId.
                systemField.systemFieldName = item.ToString().Replace("sys_", "");
                systemField.systemField = item;
                systemField.localeName = LocaleWrapper.GetMsg((localeComponent)Enum.Parse(typeof(localeComponent), item.ToString()));
                // new in version 2.9 - add system types                
                AddSystemType(ref systemField);
                list.Add(systemField);
            }

            return list;
        }
        /// <summary> 
        /// Returns a list of customercolumns from 
        /// </summary>
        /// <returns></returns>
        public List<CustomerField> GetCustomerColumns(string tableName, bool translateProtNames = false, string configschema = "")
        {
            // Stays empty if the lookup throws, so callers cannot tell an error from a table with
            // no columns.
            List<CustomerField> ret = new List<CustomerField>();
            bool keepAlive = false;
            // keepAlive becomes true only when this method opens the connection itself. It is then
            // closed further down, while a connection the caller had open is left open.
            if (!database.isConnected())
            {
                keepAlive = true;
                database.Connect();
            }
            try
            {                
                // Inside the try block, so a failure reading the main form's configuration also
                // ends in an empty list.
                string schema = frmMainApp.GetSysConfig().extraTableConfig.schemaName;
                // on some machines this does not work, we just have to try :(
                if(string.IsNullOrEmpty(schema) && !string.IsNullOrEmpty(configschema))
                {
                    // try the user login scheme
                    schema = configschema;
                }
                // the schema of the system tables is a different one => get the systemschema from the base config (this weird construct is done to avoid updatin the sys conf 
                if (tableName.Equals(DB_Tables.CUSTOMER_DATA.ToString()))
                {
                    // CUSTOMER_DATA takes its schema from the system database config with the dot
                    // removed, for example DBO. becomes DBO. This overrides both the table config
                    // schema and configschema.
                    schema = ConfigWrapper.GetConfigData(false).systemDBConfig.schema.Replace(".", "");
                }
                
                // Any exception from the column query is swallowed here, and ret stays empty.
                ret = database.GetCustomerColums(tableName, schema);
            }
            catch (Exception)
            {
                //nothing to return
            }
            // Closes only a connection opened at the start of this method.
            if (keepAlive)
            {
                database.Disconnect();
            }

            // Translation happens after the connection is closed because GetTranslatedName needs
            // no database access.
            if (translateProtNames)
            { // some system fields do not have a longer title => we translate them
                for (int i = 0; i < ret.Count; i++)
                {

                    // Columns that GetTranslatedName does not know get an empty localeName,
                    // overwriting whatever GetCustomerColums set.
                    ret[i].localeName = GetTranslatedName(ret[i].name);
                }
            }
            return ret;
        }

        /// <summary>
        /// Maps a fixed set of column names to German or English labels and returns "" for every
        /// other name.
        /// </summary>
        private string GetTranslatedName(string name)
        {
            string ret = "";
            bool de = false;
            // The match is exact and case-sensitive, so only the setting DE gives German; values
            // such as de or EN fall back to English.
            if (Properties.Settings.Default.ApplicationLanguage.Equals("DE"))
            {
                de = true;
            }
            // For example ACTION_ID gives Aktion in German and Action otherwise. Several names,
            // such as PROTOCOL_ID and CARDTYPE_VERSION, have the same label in both languages.
            switch (name)
            {
                case "PROTOCOL_ID":
                    if (de) { ret = "ID"; }
                    else
                    {
                        ret = "ID";
                    }
                    break;
                case "ACTION_ID":
                    if (de) { ret = "Aktion"; }
                    else
                    {
                        ret = "Action";
                    }
                    break;
                case "USER_ID":
                    if (de)
                    {
                        ret = "Benutzer";
                    }
                    else
                    {
                        ret = "User";
                    }
                    break;
                case "ACTION_TIME":
                    if (de) { ret = "Datum"; }
                    else { ret = "Date"; }
                    break;
                case "SUCCESS":
                    if (de) { ret = "Ergebnis"; }
                    else
                    {
                        ret = "Result";
                    }
                    break;
                case "MESSAGE":
                    if (de) { ret = "Beschreibung"; }
                    else { ret = "Description"; }
                    break;
                case "REFERENCE":
                    if (de) { ret = "Kunden-ID"; }
                    else { ret = "Customer-ID"; }
                    break;
                case "CARDTYPE_NAME":
                    if (de) { ret = "Ausweistyp"; }
                    else
                    {

                        ret = "Cardtype";
                    }
                    break;
                case "CLIENT_NAME":
                    if (de) { ret = "SW"; }
                    else
                    {
                        ret = "SW";
                    }
                    break;
                case "ENTRY_ID":
                    if (de) { ret = "DB"; }
                    else { ret = "DB"; }
                    break;
                case "CARDTYPE_ID":
                    if (de) { ret = "Ausweistyp"; }
                    else { ret = "Cardtype"; }
                    break;
                case "CARDTYPE_VERSION":
                    if (de) { ret = "Version"; }
                    else { ret = "Version"; }
                    break;

                // Unknown names leave ret at "", which is what callers then receive.
                default:
                    break;
            }







            return ret;
        }



        /// <summary>
        /// Deletes a custom Column from DB
        /// </summary>
        /// <param name="columnName">Name of column to delete</param>

        public void DeleteColumn(string columnName, string tableName)
        {
            // MS Access syntax is NOT the same as ms sql
            string removeSQL = "ALTER TABLE " + (database.GetDbType() == DB_TYPE.ACCESS ? "" : (BracketName(GetShemaName()) + ".")) + $"{BracketName(tableName)} DROP COLUMN {BracketName(columnName)};";
            // Unlike CreateNewColumn, this method connects and disconnects without checking
            // isConnected. It has no try block, so a failing DROP COLUMN propagates to the caller.
            database.Connect();
            database.ExecuteSQLQuery(removeSQL);
            database.Disconnect();
        }

        /// <summary>
        /// Wraps an identifier in brackets, doubling any closing bracket inside it
        /// </summary>
        private static string BracketName(string name)
        {
            // For example a]b becomes [a]]b] and null becomes [], so a name cannot end the
            // bracketed identifier early.
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Deletes entry from tblSys_customerFlashOptions
        /// </summary>
        /// <param name="columnName">Name of column to delete</param>
        public void DeleteCustomerColFromSys(string columnName)
        {
            string removeSQL = "";
            // Only the row for the active table's mapping id is removed; a column with the same
            // name under another mapping is kept.
            removeSQL = $"DELETE FROM {(database.GetDbType() == DB_TYPE.ACCESS ? "" : (dBConfiguration.schema ?? ""))}" +
                        $"{DB_Tables.COLUMN_CONFIG} WHERE {TableColumnConfiguration.COLUMN_NAME}='{EscStr(columnName)}' AND " +
                        $"{Col_Protocol.MAPPING_ID}={frmMainApp.GetSysConfig().activeTableID};";

            // The delete and the following CONFIG update each run under a separate connection, and
            // exceptions from either go to the caller.
            database.Connect();
            database.ExecuteSQLQuery(removeSQL);
            database.Disconnect();

            // set crosspoint to null
            string ssql = $"UPDATE {(database.GetDbType() == DB_TYPE.ACCESS ? "" : (dBConfiguration.schema ?? ""))}" +
                                    $"{DB_Tables.CONFIG} SET {ConfigTable.VALUE}=NULL WHERE {ConfigTable.TAG}='{ConfigTag.AUTONUM_COL}' AND {ConfigTable.VALUE}='{EscStr(columnName)}';";

                // The autonumber column setting is cleared to NULL only when it currently names
                // the deleted column, so any other autonumber column stays configured.
                database.Connect();
                database.ExecuteSQLQuery(ssql);
                database.Disconnect();

        }
        /// <summary>
        /// Creates a new Column on given Table
        /// </summary>
        /// <param name="columnName">New Column Name</param>
        /// <param name="type">Field Type, possible values are AUTOINC or Connection specific types</param>

        public void CreateNewColumn(string columnName, string type, string tableName)
        {
            // not the most elegeant way however it works
            string typestr = type;
            // Only these four exact, case-sensitive type strings are converted for Access:
            // NVARCHAR(50) becomes VARCHAR(50), NVARCHAR(MAX) becomes MEMO and VARBINARY(MAX)
            // becomes OLEObject. Any other string, such as nvarchar(50), passes through unchanged.
            if (dBConfiguration.dbType == DB_TYPE.ACCESS)
            {
                if (typestr.Equals("NVARCHAR(250)") || typestr.Equals("NVARCHAR(50)"))
                {
                    // NVARCHAR contains a single N, so Replace removes only the leading one,
                    // leaving VARCHAR(250) or VARCHAR(50).
                    typestr = typestr.Replace("N", "");
                }
                else if (typestr.Equals("NVARCHAR(MAX)"))
                {
                    typestr = "MEMO";
                }
                else if (typestr.Equals("VARBINARY(MAX)"))
                {
                    typestr = "OLEObject";
                }
            }
            // On databases other than Access the target becomes [schema].[table], while Access
            // gets just [table]. The type string is inserted as given.
            string newCol = "ALTER TABLE " + (database.GetDbType() == DB_TYPE.ACCESS ? "" : (BracketName(GetShemaName()) + ".")) + $"{BracketName(tableName)} ADD {BracketName(columnName)} {typestr};";
            // The same rule as in GetCustomerColumns: only a connection opened here is closed
            // here.
            bool keepAlive = false;
            if (!database.isConnected())
            {
                keepAlive = true;
                database.Connect();
            }
            // There is no try block, so a failing ALTER TABLE propagates to the caller; in that
            // case a connection opened here is not reached by the Disconnect below.
            database.ExecuteSQLQuery(newCol);
            if (keepAlive)
            {
                database.Disconnect();
            }
        }

        // script button run
        public bool RunSQLButtonScript(string statement, Dictionary<string, string> values, ref List<ScriptButtonResult> results, ref string err)
        {
            // Stays false unless ExecParam reports success.
            bool ret = false;
            // Script buttons run only on MS SQL; every other database type takes the error path
            // below.
            if (database.GetDbType() == DB_TYPE.MS_SQL)
            {
                bool keepAlive = false;
                if (!database.isConnected())
                {
                    database.Connect();
                    keepAlive = true;
                }
                // The cast assumes that when GetDbType reports MS_SQL, database is a DB_MS_SQL
                // instance; otherwise it throws InvalidCastException. ExecParam fills results and
                // err through the ref parameters and gives the success flag.
                ret = ((DB_MS_SQL)database).ExecParam(statement, values, ref results, ref err);
                if (keepAlive)
                {
                    database.Disconnect();
                }
            }
            else
            {
                // On other databases, results is left untouched, err carries the message, the
                // message is logged as an error, and the method returns false.
                err = "Database must be MS SQL";   
                ErrorLog.CreateEntry("Script Button", err, LogType.ERROR);

            }
            // True only when the MS SQL path ran and ExecParam returned true.
            return ret;
        }
    }
}
