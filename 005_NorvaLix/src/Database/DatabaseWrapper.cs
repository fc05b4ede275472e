/*
 * Opens connections, runs catalog checks and schema creation, and reads and writes configuration
 * rows against one backend object chosen in the constructor from the configured database type.
 * Most public methods open a connection themselves, make one or more backend calls and then
 * disconnect, so callers do not have to manage the connection. Configuration is stored as
 * tag/value rows and turned into a SystemConfiguration. Some values are held as JSON, and a few of
 * them go through the Decrypt and Encrypt string extensions. Many methods catch exceptions and
 * return a default value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using DRAROTIA.Core.Models;
using NorvaLix.src.Configuration;
using NorvaLix.src.Logging;
using Newtonsoft.Json;
using System.Windows.Forms;

using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Extensions;

namespace NorvaLix.src.Database
{
    public partial class DatabaseWrapper
    {

        /// <summary>
        /// Backend that receives every call. The constructor replaces it with the class for the
        /// configured type; for any other type it stays a plain DBBase.
        /// </summary>
        DBBase database;
        /// <summary>
        /// Kept for the schema prefix and database name used when building queries and making
        /// backend calls.
        /// </summary>
        DBConfiguration dBConfiguration;


        /// <summary>
        /// The field starts as a DBBase so it is never null. Only MDB, MSSQL and ORACLE get a
        /// specific backend; any other dbType falls through to default and keeps the DBBase
        /// instance.
        /// </summary>
        public DatabaseWrapper(DBConfiguration dbConfig)
        {
            dBConfiguration = dbConfig;
            database = new DBBase();

            switch (dBConfiguration.dbType)
            {
                case DB_TYPE.MDB:
                    database = new DB_MS_ACCESS(dBConfiguration);
                    break;
                case DB_TYPE.MSSQL:
                    database = new DB_MS_SQL(dBConfiguration);
                    break;
                case DB_TYPE.ORACLE:
                    database = new DB_ORACLE(dBConfiguration);
                    break;
                default:
                    break;
            }
            

        }

        /// <summary>
        /// Returns true when ConnectToMasterDB does not throw. On failure the exception message is
        /// written into res and logged, and on success res is left as the caller passed it.
        /// </summary>
        public bool TryMasterConnection(ref string res )
        {
            bool ret = true;

            try
            {
                
                database.ConnectToMasterDB();
                
                
            }
            catch (Exception ex)
            {
                ret = false;
                res = ex.Message;
                ErrorLog.CreateEntry("Database", ex.Message, LogType.ERROR);
            }
            finally {
                // Runs after both a successful and a failed connect, so the master connection is
                // never left open by this check.
                database.Disconnect();
            }
            return ret;
        }


        public void Connect() {
            database.Connect();
        }
        public void Disconnect() {
            database.Disconnect();
        }

        /// <summary>
        /// Delegates straight to the backend and opens nothing itself.
        /// </summary>
        public bool isConnected() {
            return database.isConnected();
        }

        /// <summary>
        /// Returns true only if GetCurrentDBVersion and GetDBVersion report the same number. ret
        /// starts as true and the empty catch does not change it, so a connect or version read that
        /// throws also yields true.
        /// </summary>
        public bool isDBCompatible() {
            bool ret = true;


            try
            {
                database.Connect();

                int currentDbVersion = database.GetCurrentDBVersion();
                int databaseVersion = database.GetDBVersion();
                ret = databaseVersion == currentDbVersion;
                
                

            }
            catch (Exception ex)
            {
                
            }
            finally {
                // Runs whether or not the version reads succeeded.
                database.Disconnect();
            }
            return ret;
        }

        /// <summary>
        /// Lists databases through the master connection. If any step throws, the error is logged
        /// and an empty list is returned; Disconnect is inside the try, so it is skipped on that
        /// path.
        /// </summary>
        public List<string> GetAvailableDatabases() {
            List<string> ret = new List<string>();
            try
            {
                database.ConnectToMasterDB();

                ret = database.GetSystemDatabases();

                database.Disconnect();

            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Database Get Databases", ex.Message, LogType.ERROR);
                
            }
            return ret;
        }

        /// <summary>
        /// Follows the same pattern on the normal connection and passes the configured dbName to
        /// the backend. A failure gives an empty list and is not logged.
        /// </summary>
        public List<string> GetAvailableTables() {
            List<string> ret = new List<string>();
            try
            {
                database.Connect();
                

                ret = database.GetDatabaseTables(dBConfiguration.dbName);

                database.Disconnect();

            }
            catch (Exception ex)
            {
            }
            return ret;
        }

        /// <summary>
        /// Asks the master connection whether databaseName exists. Any exception gives false.
        /// </summary>
        public bool DatabaseExists(string databaseName) {
            bool ret = false;
            try
            {
                database.ConnectToMasterDB();


                ret = database.DatabaseExists(databaseName);

                database.Disconnect();

            }
            catch (Exception ex)
            {
               
            }
            return ret;
        }

        public bool SystemTablesExist()
        {
            bool ret = false;
            try
            {
                database.ConnectToMasterDB();


                // default(DB_Tables) is the enum value 0, so the name checked is that member's
                // text.
                ret = database.TableExists(default(DB_Tables).ToString());

                database.Disconnect();

            }
            catch (Exception ex)
            {

            }
            return ret;
        }

        /// <summary>
        /// No connect call and no catch: the backend is called directly and any exception reaches
        /// the caller.
        /// </summary>
        public void CreateNewDatabase(string name) {        
                database.CreateDatabase(name);    
        }

        /// <summary>
        /// Connects, creates the table with the given key column and schema, then disconnects.
        /// Exceptions from creation propagate to the caller.
        /// </summary>
        public void CreateNewTable(string name, string primaryKey, string schema = "")
        {
            database.Connect();
            database.CreateNewCustomerTable(name, primaryKey, schema);
            database.Disconnect();
        }

        /// <summary>
        /// Works through the master connection, unlike CreateSystemDatabaseTables below, which uses
        /// Connect. Exceptions propagate.
        /// </summary>
        public void CreateSystemDatabase()
        {

            database.ConnectToMasterDB();
            database.CreateSystemDatabase();
            
            
            database.Disconnect();

        }
        /// <summary>
        /// Creates the system tables and then calls UpdateSystemDatabase, in that order. Any
        /// failure reaches the caller as a new Exception.
        /// </summary>
        public void CreateSystemDatabaseTables()
        {
            try
            {
                database.Connect();
                database.CreateSystemDBTables();
                database.UpdateSystemDatabase();
                database.Disconnect();
            }
            catch (Exception ex)
            {
                throw new Exception();
            }
        }



        /// <summary>
        /// Fills conf from the CUST_MAP row whose table name equals tablename. It does this in
        /// three steps, each with its own try, so a failure in one step does not stop the next.
        /// Fields that no step sets keep the values the caller passed in.
        /// </summary>
        public void GetMappingForSysCon(string tablename, ref SystemConfiguration conf)
        {
            

            // The schema prefix is added for every backend except MDB, and a null schema becomes
            // empty. The prefix is joined directly to the table name, so it must carry its own
            // separator: for example, "dbo." on MSSQL gives "dbo.CUST_MAP". The table name passes
            // through EscStr before it is placed inside the quotes.
            string mySelectQuery = $"SELECT {CustomerTableMapping.CUST_MAP_ID},{CustomerTableMapping.CUSTOMER_TABLE_NAME}," +
                $"{CustomerTableMapping.CUSTOMER_TABLE_PK},{CustomerTableMapping.CUST_MAP_COPIED} " +
                $"FROM {(database.GetDbType() != DB_TYPE.MDB ? dBConfiguration.schema ?? "" : "") }{DB_Tables.CUST_MAP} " +
                $"WHERE {CustomerTableMapping.CUSTOMER_TABLE_NAME}='{EscStr(tablename)}';";


            try
            {
                database.Connect();
                // The returned list is indexed in the order the columns are selected: id, table
                // name, primary key, copied flag. An empty list leaves conf unchanged.
                List<object> res = database.SingleSelect(mySelectQuery);
                database.Disconnect();

                if (res.Count > 0)
                {
                    // The id must come back as an int and the flag as a byte. Any other runtime
                    // type throws an InvalidCastException, which the catch below absorbs; fields
                    // assigned before that point keep their new values.
                    conf.activeTableID = (int)res[0];
                    conf.customerTable = (string)res[1];
                    if (res[2] != null)
                    {
                        conf.customerPrimaryKey = (string)res[2];
                    }
                    
                    // A null copied flag means the table is writable. Only a stored byte of 1
                    // marks it read-only.
                    conf.customerTableReadOnly = false;
                    if (res[3] != null)
                    {
                        conf.customerTableReadOnly = (byte)res[3] == 1;
                    }
                }

            }
            catch (Exception ex)
            {
                
            }


          
            //Getting Extra Table Config

            try
            {
                // A second query reads IS_BCOM from the same mapping row and deserializes it as
                // ExtraTableConfig JSON.
                string mySelectQuery3 = $"SELECT {CustomerTableMapping.IS_BCOM} " +
            $"FROM {(database.GetDbType() != DB_TYPE.MDB ? dBConfiguration.schema ?? "" : "")}{DB_Tables.CUST_MAP} " +
            $"WHERE {CustomerTableMapping.CUSTOMER_TABLE_NAME}='{EscStr(tablename)}';";

            

                database.Connect();
                List<object> res3 = database.SingleSelect(mySelectQuery3);
                database.Disconnect();

                if (res3.Count > 0)
                {
                    // A null column leaves extraTableConfig as it was.
                    if(res3[0] != null)
                    {
                        conf.extraTableConfig = (ExtraTableConfig)JsonConvert.DeserializeObject(res3[0] as string, typeof(ExtraTableConfig));
                    }

                }

            }
            catch (Exception ex)
            {
                // Disconnects here because the exception may have been thrown after Connect
                // succeeded.
                database.Disconnect();
            }



            try
            {
                // Runs when the mapping had no key or the first step failed before setting one.
                // The backend then resolves the key from customerTable and the configured schema.
                if (string.IsNullOrEmpty(conf.customerPrimaryKey))
                {
                    database.Connect();
                    conf.customerPrimaryKey = database.GetPrimaryKey(conf.customerTable, dBConfiguration.schema);
                    database.Disconnect();

                }

            }
            catch (Exception ex)
            {
                database.Disconnect();
            }


            
        }

        /// <summary>
        /// Reads the CONFIG row tagged userScript1 and decrypts its value into a list of buttons.
        /// An empty value, a missing row, a null value, or a decrypt or JSON failure all give four
        /// default buttons.
        /// </summary>
        public List<ScriptButtonConfig> GetScriptButtons() {
            List<ScriptButtonConfig> ret = new List<ScriptButtonConfig>();
            try
            {
                string mySelectQuery = $"SELECT {ConfigTable.VALUE} " + 
                $"FROM {(database.GetDbType() != DB_TYPE.MDB ? dBConfiguration.schema ?? "" : "") }{DB_Tables.CONFIG} " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.userScript1.ToString()}';";

                database.Connect();
                List<object> res = database.SingleSelect(mySelectQuery);
                database.Disconnect();

                // res[0] is the VALUE column. A missing row or a null value throws here, and the
                // catch handles it.
                string jsonStr = res[0].ToString();

                if (!string.IsNullOrEmpty(jsonStr))
                {
                    ret = JsonConvert.DeserializeObject<List<ScriptButtonConfig>>(jsonStr.Decrypt());

                }
                else
                {
                    ret.Add(new ScriptButtonConfig());
                    ret.Add(new ScriptButtonConfig());
                    ret.Add(new ScriptButtonConfig());
                    ret.Add(new ScriptButtonConfig());

                }

            }
            catch (Exception ex)
            {
                // ret is still the empty list at this point, because it is only replaced by the
                // last statement of the try. The result therefore has exactly four entries.
                ret.Add(new ScriptButtonConfig());
                ret.Add(new ScriptButtonConfig());
                ret.Add(new ScriptButtonConfig());
                ret.Add(new ScriptButtonConfig());
            }
            return ret;
        }

        /// <summary>
        /// Does the reverse of GetScriptButtons: it serializes and encrypts the list, then writes
        /// it to the userScript1 row through the named parameter, so the JSON is not part of the
        /// SQL text. Only an UPDATE is issued, so if no such row exists, nothing is stored. Errors
        /// are absorbed after disconnecting.
        /// </summary>
        public void SaveScriptButtons(List<ScriptButtonConfig> buttons) {
            try
            {
                string jsonString = "";
                string buttonParamName = "@paramScriptButton";
                jsonString = JsonConvert.SerializeObject(buttons);
                jsonString = jsonString.Encrypt();

                database.Connect();

                string addBadBitmapEntryToConfigQuery = $"UPDATE " +
                     $"{(database.GetDbType() != DB_TYPE.MDB ? dBConfiguration.schema ?? "" : "")}{DB_Tables.CONFIG} " +
                $"SET {ConfigTable.VALUE}={buttonParamName} " +
                $"WHERE {ConfigTable.TAG}='{ConfigTag.userScript1.ToString()}';";

                 database.SaveWithStrParam(addBadBitmapEntryToConfigQuery, jsonString, buttonParamName);

                database.Disconnect();
            }
            catch (Exception ex)
            {
                database.Disconnect();
            }

        }

        /// <summary>
        /// Loads every CONFIG row and maps each known tag onto a field of a new
        /// SystemConfiguration; unknown tags are ignored. Returns null only when the table has no
        /// rows. If the query or any row throws, the outer catch returns conf with the fields
        /// filled before that row.
        /// </summary>
        public SystemConfiguration GetSystemConfiguration() {
            SystemConfiguration conf = new SystemConfiguration();

            string mySelectQuery = $"SELECT {ConfigTable.TAG},{ConfigTable.VALUE} " +
                $"FROM {(database.GetDbType() != DB_TYPE.MDB ? dBConfiguration.schema ?? "" : "") }{DB_Tables.CONFIG};";

            try
            {
                database.Connect();
                List<List<object>> res = database.Select(mySelectQuery);
                database.Disconnect();

                if(res.Count == 0)
                {
                    return null;
                }

               
                foreach (List<object> row in res)
                {

                    string tag = row[0] as string;
                    // A null value becomes an empty string, so the checks below can call Equals
                    // without a null test.
                    string value = row[1]==null?"" :row[1] as string;
                    
                    // Boolean tags are true only for the exact text "1". Any other value,
                    // including an empty one, gives false.
                    if (tag.Equals(ConfigTag.useCategory.ToString()))
                    {
                        if(value.Equals("1"))
                            conf.useCategory = true;
                        else
                            conf.useCategory = false;
                    }
                    else if (tag.Equals(ConfigTag.useDefaultCardtype.ToString()))
                    {
                        if (value.Equals("1"))
                            conf.useDefaultCardtype = true;
                        else
                            conf.useDefaultCardtype = false;
                    }
                    else if (tag.Equals(ConfigTag.defaultCardtype.ToString()))
                    {
                        // An empty value means 0. Non-numeric text throws, and the outer catch
                        // stops processing the remaining rows.
                        conf.defaultCardtypeId = string.IsNullOrEmpty(value) ? 0 : Convert.ToInt32(value);
                    }
                    else if (tag.Equals(ConfigTag.useUniC10Webservice.ToString()))
                    {
                        if (value.Equals("1"))
                            conf.useUniC10Webservice = true;
                        else
                            conf.useUniC10Webservice = false;
                    }
                    else if (tag.Equals(ConfigTag.codingSourceUniC10.ToString()))
                    {
                        conf.unic10Webservice = string.IsNullOrEmpty(value) ? "" : value;
                    }
                    else if (tag.Equals(ConfigTag.unic10User.ToString()))
                    {
                        conf.unic10User = string.IsNullOrEmpty(value) ? "" : value;
                    }
                    else if (tag.Equals(ConfigTag.uniC10Pw.ToString()))
                    {
                        conf.unic10Password = string.IsNullOrEmpty(value) ? "" : value;
                    }
                    else if (tag.Equals(ConfigTag.codingSourceFolder.ToString()))
                    {
                        conf.codingSourceFolder = string.IsNullOrEmpty(value) ? "" : value;
                    }
                    else if (tag.Equals(ConfigTag.imageDir.ToString()))
                    {
                        conf.imageDir = string.IsNullOrEmpty(value) ? "" : value;
                    }
                    else if (tag.Equals(ConfigTag.PRIVACY_ACTIVE.ToString()))
                    {
                        if (value.Equals("1"))
                            conf.privacyActive = true;
                        else
                            conf.privacyActive = false;
                    }
                    else if (tag.Equals(ConfigTag.splashScreenImage.ToString()))
                    {
                        conf.splashScreenFile = string.IsNullOrEmpty(value) ? "" : value;
                    }
                    else if (tag.Equals(ConfigTag.globalAutoNumActive.ToString()))
                    {
                        if (value.Equals("1"))
                            conf.globalAutoNum = true;
                        else
                            conf.globalAutoNum = false;
                    }
                    else if (tag.Equals(ConfigTag.AUTONUM_TRIG.ToString()))
                    {
                        // There is no empty check here: an empty or non-numeric value throws
                        // FormatException and stops the loop through the outer catch.
                        conf.autoNumTrigger = (AutoNumTrigger)Convert.ToInt32(value);
                    }
                    else if (tag.Equals(ConfigTag.globalAutoNumFrom.ToString()))
                    {
                        // Parsed as a BigInteger, so range bounds larger than a long are kept. An
                        // empty value throws FormatException, as with AUTONUM_TRIG.
                        conf.autoNumFrom = BigInteger.Parse(value);
                    }
                    else if (tag.Equals(ConfigTag.globalAutoNumTo.ToString()))
                    {
                        conf.autoNumTo = BigInteger.Parse(value);
                    }
                    else if (tag.Equals(ConfigTag.AUTONUM_COL.ToString()))
                    {
                        // Stored as is, with an empty string when the column was null.
                        conf.autoNumCol = value;
                    }
                    else if (tag.Equals(ConfigTag.ALLOW_DUPLICATES.ToString()))
                    {
                        if (value.Equals("1"))
                            conf.allowDuplicates = true;
                        else
                            conf.allowDuplicates = false;
                    }
                    else if (tag.Equals(ConfigTag.showRetryPopup.ToString()))
                    {
                        if (value.Equals("1"))
                            conf.retryFails = true;
                        else
                            conf.retryFails = false;
                    }
                    else if (tag.Equals(ConfigTag.useOnlinePictureConfig.ToString()))
                    {
                        // An empty value gives a default PictureConfiguration. A JSON failure is
                        // absorbed and leaves pictureConfig as it was, with no default set.
                        if (string.IsNullOrEmpty(value))
                        {
                            conf.pictureConfig = new PictureConfiguration();
                        }
                        else
                        {
                            try
                            {
                                conf.pictureConfig = (PictureConfiguration)JsonConvert.DeserializeObject(value, typeof(PictureConfiguration));

                            }
                            catch (Exception ex)
                            {
                                //pictureConfig not set yet in DB
                            }

                        }
                    }
                    else if (tag.Equals(ConfigTag.USE_SIGNPAD_PREVIEWIMAGE.ToString()))
                    {
                        
                        // The stored value is not read. The sign pad settings come from the
                        // hardware configuration whenever this tag is present.
                        HardwareConfig hardwareConfig = new HardwareConfig();
                        SignPadConfig config = hardwareConfig.GetHardwareSettings().SignPadConfig;
                        conf.signPadConfig = config;

                        
                    }
                    else if (tag.Equals(ConfigTag.advCondingPort.ToString()))
                    {

                        // Same handling as useOnlinePictureConfig: empty gives a default, and a
                        // parse failure leaves activeDirectoryConfig unchanged.
                        if (string.IsNullOrEmpty(value))
                        {
                            conf.activeDirectoryConfig = new ActiveDirectoryConfig();
                        }
                        else
                        {
                            try
                            {
                                conf.activeDirectoryConfig = (ActiveDirectoryConfig)JsonConvert.DeserializeObject(value, typeof(ActiveDirectoryConfig));


                            }
                            catch (Exception ex)
                            {
                                //activeDirectoryConfig not set yet in DB
                            }

                        }

                    }
                    else if (tag.Equals(ConfigTag.useAdvancedConfig.ToString()))
                    {

                        if (string.IsNullOrEmpty(value))
                        {
                            conf.advancedSettings = new AdvancedSettings();
                        }
                        else
                        {
                            try
                            {
                                // Of the JSON settings in this method, only this one is decrypted
                                // before parsing. A decrypt or parse failure falls back to a
                                // default AdvancedSettings, so this field is always set when the
                                // tag is present.
                                string valueString = value.Decrypt();
                                conf.advancedSettings = (AdvancedSettings)JsonConvert.DeserializeObject(valueString, typeof(AdvancedSettings));
                            }
                            catch (Exception ex)
                            {
                                //advancedSettings not set yet in DB
                                conf.advancedSettings = new AdvancedSettings();

                            }

                        }
                    }
                    else if (tag.Equals(ConfigTag.useExtendedAutoNum.ToString()))
                    {
                        if (string.IsNullOrEmpty(value))
                        {
                            conf.extendedAutoNumSettings = new ExtendedAutoNumSettings();
                        }
                        else
                        {
                            try
                            {
                                // Stored as plain JSON without decryption. A parse failure falls
                                // back to a default object, as for advancedSettings.
                                string valueString = value;
                                conf.extendedAutoNumSettings = (ExtendedAutoNumSettings)JsonConvert.DeserializeObject(valueString, typeof(ExtendedAutoNumSettings));
                            }
                            catch (Exception ex)
                            {
                                //extendedSumNumSettings not set yet in DB
                                conf.extendedAutoNumSettings = new ExtendedAutoNumSettings();

                            }

                        }
                    }
                }

            }
            catch { };

          

          

            // Reached both after the loop completes normally and after the outer catch.
            return conf;
        }
        
        

    }
}
