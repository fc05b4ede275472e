/*
 * Reads and writes protocol entries, the license row, client locks and counts through the shared
 * `database` connection, and converts customer record values between customer columns and their
 * mapped system fields. Each query method builds its SQL text and adds the schema prefix except on
 * MS Access. The readers open a connection only when none is open and close only the one they
 * opened; the license and lock methods always call Connect and Disconnect. The static Match
 * methods attach column configurations to fields by name. MapCustomerValuesToSystem and
 * MapSystemValuesToCustomer read those configurations' mapToColumn values, so configurations must
 * be matched before either mapping runs.
 */
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Extensions;
using DRAROTIA.Core.Models;
using NorvaLix.src.Configuration;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Licensing;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Numerics;

namespace NorvaLix.src.Database
{
    public partial class DatabaseWrapper
    {
        /// <summary>
        /// Returns the protocol rows for a mapping, newest first, each turned into a
        /// SkyProtocolEntry. An empty result gives an empty list, never null.
        /// </summary>
        public List<SkyProtocolEntry> GetProtocolEntryList(int mappingID)
        {
            List<SkyProtocolEntry> resultList = new List<SkyProtocolEntry>();
            // The WHERE clause takes rows of this mapping whose reference is non-null, not '0' and
            // not empty. It also takes every row whose reference is null, '0' or empty, whatever
            // its mapping. mappingID is written into the text as an integer literal. The schema
            // string is joined to the table name with no separator, so any dot must be part of the
            // schema value. Column order here fixes the objList indexes read below.
            string SQLCommand = "SELECT " +
                string.Format("{0}.{1},", DB_Tables.PROTOCOL, Col_Protocol.PROTOCOL_ID) +
                string.Format("{0}.{1},", DB_Tables.PROTOCOL, Col_Protocol.ACTION_ID) +
                string.Format("{0}.{1},", DB_Tables.PROTOCOL, Col_Protocol.USER_ID) +
                string.Format("{0}.{1},", DB_Tables.PROTOCOL, Col_Protocol.ACTION_TIME) +
                string.Format("{0}.{1},", DB_Tables.PROTOCOL, Col_Protocol.SUCCESS) +
                string.Format("{0}.{1},", DB_Tables.PROTOCOL, Col_Protocol.MESSAGE) +
                string.Format("{0}.{1},", DB_Tables.PROTOCOL, Col_Protocol.REFERENCE) +
                string.Format("{0}.{1},", DB_Tables.PROTOCOL, Col_Protocol.CLIENT_NAME) +
                string.Format("{0}.{1},", DB_Tables.PROTOCOL, Col_Protocol.ENTRY_ID) +
                string.Format("{0}.{1},", DB_Tables.PROTOCOL, Col_ProtocolCardtype.CARDTYPE_ID) +
                string.Format("{0}.{1},", DB_Tables.PROTOCOL, Col_ProtocolCardtype.CARDTYPE_NAME) +
                string.Format("{0}.{1} ", DB_Tables.PROTOCOL, Col_ProtocolCardtype.CARDTYPE_VERSION) +
                string.Format("FROM {0}{1} ",
                           database.GetDbType() == DB_TYPE.MS_ACCESS ? "" : dBConfiguration.schema ?? "",
                           DB_Tables.PROTOCOL) +
                "WHERE " +
                string.Format("(({0}={1} AND {2} IS NOT NULL AND {3} <> '0' AND {4} <> '') ", 
                    Col_Protocol.MAPPING_ID, mappingID, 
                    Col_Protocol.REFERENCE, Col_Protocol.REFERENCE, Col_Protocol.REFERENCE) +
                string.Format("OR ({0} IS NULL OR {1} = '0' OR {2} = '')) ",
                    Col_Protocol.REFERENCE, Col_Protocol.REFERENCE, Col_Protocol.REFERENCE) +
                string.Format("ORDER BY {0}.{1} DESC;", DB_Tables.PROTOCOL, Col_Protocol.PROTOCOL_ID);
            // Remembers whether this call opened the connection, so that a connection the caller
            // already holds stays open after the select.
            bool diconnect = false;
            if (!database.isConnected())
            {
                diconnect = true;
                database.Connect();
            }
            List<List<object>> result = database.Select(SQLCommand);
            if (diconnect)
                database.Disconnect();
            if (result.Count > 0)
            {
                foreach (List<object> objList in result)
                {
                    SkyProtocolEntry entry = new SkyProtocolEntry();
                    // Unboxing needs the exact stored type: the MS Access provider returns the ID
                    // as int and the others return it as long, and a wrong cast throws
                    // InvalidCastException.
                    if (database is DB_MS_ACCESS)
                        entry.entryId = (BigInteger)((int)objList[0]);
                    else
                        entry.entryId = (BigInteger)((long)objList[0]);
                    // Indexes follow the SELECT list: 1 action, 2 user, 3 action time, 4 success
                    // byte, 5 message, 6 reference, 7 client name, 8 entry ID, 9 to 11 card type
                    // ID, name and version.
                    entry.userAction = (UserAction)((int)objList[1]);
                    entry.userId = (int)objList[2];
                    entry.date = (DateTime)objList[3];
                    entry.result = (byte)objList[4];
                    // A null or empty message gives ProtocolDesc.None. Otherwise ';' separators
                    // become '_' so that the text can be tested as an enum name.
                    string descString = objList[5] as string;
                    if (string.IsNullOrEmpty(descString))
                        entry.desc = ProtocolDesc.None;
                    else
                    {
                        descString = descString.Replace(";", "_");
                        // The trailing underscore is checked before trimming. Text that ended in
                        // ';' or '_' is kept as free text and is never parsed. For example,
                        // "Name;Address;" becomes "Name_Address_", is trimmed to "Name_Address",
                        // and stays User_Settings with that text in additionalDesc.
                        bool endsWithUnderscore = descString.EndsWith("_");
                        descString = TrimUnderscore(descString);
                        // User_Settings and the trimmed text are the defaults. additionalDesc
                        // keeps the text even when the parse below succeeds.
                        entry.desc = ProtocolDesc.User_Settings;
                        entry.additionalDesc = descString;
                        if (!endsWithUnderscore)
                        {
                            try
                            {
                                // Enum.Parse is case-sensitive here and also accepts numeric
                                // strings such as "3". Any text that is not a member name or a
                                // number throws, and the catch restores the User_Settings default.
                                entry.desc = (ProtocolDesc)Enum.Parse(typeof(ProtocolDesc), descString);
                            }
                            catch (Exception)
                            {
                                entry.desc = ProtocolDesc.User_Settings;
                                entry.additionalDesc = descString;
                            }
                        }
                    }
                    // The reference column may hold a non-string value, so Convert.ToString is
                    // used. The client name and entry ID columns fill swVersion and dbVersion.
                    entry.customerId = Convert.ToString(objList[6]);
                    entry.swVersion = objList[7] as string;
                    entry.dbVersion = (int)objList[8];
                    // A null card type ID means no card type data for the row, and all three card
                    // type fields then get zero or empty defaults.
                    if (objList[9] != null)
                    {
                        entry.cardtype = (int)objList[9];
                        entry.cardtypeName = objList[10] as string;
                        entry.cardtypeVer = (int)objList[11];
                    }
                    else
                    {
                        entry.cardtype = 0;
                        entry.cardtypeName = "";
                        entry.cardtypeVer = 0;
                    }
                    resultList.Add(entry);
                }
            }
            return resultList;
        }

        /// <summary>
        /// Reads one protocol row by its ID with the same index layout as GetProtocolEntryList, and
        /// returns null when no row matches.
        /// </summary>
        public SkyProtocolEntry GetProtocolEntry(BigInteger id)
        {
            SkyProtocolEntry entry = new SkyProtocolEntry();
            // The ID is written into the SQL as the decimal text of the BigInteger.
            string SQLCommand = "SELECT " +
                string.Format("{0},{1},{2},", Col_Protocol.PROTOCOL_ID, Col_Protocol.ACTION_ID, Col_Protocol.USER_ID) +
                string.Format("{0},{1},{2},", Col_Protocol.ACTION_TIME, Col_Protocol.SUCCESS, Col_Protocol.MESSAGE) +
                string.Format("{0},{1},{2},", Col_Protocol.REFERENCE, Col_Protocol.CLIENT_NAME, Col_Protocol.ENTRY_ID) +
                string.Format("{0},{1},{2} ", Col_ProtocolCardtype.CARDTYPE_ID, Col_ProtocolCardtype.CARDTYPE_NAME, Col_ProtocolCardtype.CARDTYPE_VERSION) +
                string.Format("FROM {0}{1} ",
                               database.GetDbType() == DB_TYPE.MS_ACCESS ? "" : this.dBConfiguration.schema ?? "",
                               DB_Tables.PROTOCOL) +
                string.Format("WHERE {0}={1};", Col_Protocol.PROTOCOL_ID, id);
            bool diconnect = false;
            if (!database.isConnected())
            {
                diconnect = true;
                database.Connect();
            }
            database.Select(SQLCommand);
            // SingleSelect returns the values of one row. An empty list means no match and leads
            // to the null return below.
            List<object> result = database.SingleSelect(SQLCommand);
            if (diconnect)
                database.Disconnect();
            if (result.Count > 0)
            {
                if (database is DB_MS_ACCESS)
                    entry.entryId = (BigInteger)((int)result[0]);
                else
                    entry.entryId = (BigInteger)((long)result[0]);
                entry.userAction = (UserAction)((int)result[1]);
                entry.userId = (int)result[2];
                entry.date = (DateTime)result[3];
                entry.result = (byte)result[4];
                string descString = result[5] as string;
                // This parser differs from the list version. The default description is
                // ProtocolDesc.None, not User_Settings, and the parse ignores case.
                if (string.IsNullOrEmpty(descString))
                    entry.desc = ProtocolDesc.None;
                else
                {
                    descString = descString.Replace(";", "_");
                    bool endsWithUnderscore = descString.EndsWith("_");
                    // TrimUnderscore removes one trailing underscore. For example, "Print_"
                    // becomes "Print" and is not parsed, while a lone "_" is returned unchanged
                    // because of its length check.
                    if (endsWithUnderscore)
                    {
                        descString = TrimUnderscore(descString);
                    }
                    entry.desc = ProtocolDesc.None;
                    entry.additionalDesc = descString;
                    // TryParse with ignoreCase true is tried only when the text had no trailing
                    // separator. On failure it leaves the default in entry.desc, and the block
                    // resets None and the text anyway. On success, additionalDesc still holds the
                    // text.
                    if (!endsWithUnderscore && !Enum.TryParse<ProtocolDesc>(descString, true, out entry.desc))
                    {
                        entry.desc = ProtocolDesc.None;
                        entry.additionalDesc = descString;
                    }
                }
                entry.customerId = Convert.ToString(result[6]);
                entry.swVersion = result[7] as string;
                entry.dbVersion = (int)result[8];
                // A null card type ID gives zero or empty card type fields, as in the list reader.
                if (result[9] != null)
                {
                    entry.cardtype = (int)result[9];
                    entry.cardtypeName = result[10] as string;
                    entry.cardtypeVer = (int)result[11];
                }
                else
                {
                    entry.cardtype = 0;
                    entry.cardtypeName = "";
                    entry.cardtypeVer = 0;
                }
            } else
            {
                // A missing row returns null here instead of an empty entry, so callers must test
                // the result.
                return null;
            }
            return entry;
        }

        /// <summary>
        /// Removes at most one trailing underscore. Null, empty and one-character strings come back
        /// unchanged, so "a__" becomes "a_" and "_" stays "_".
        /// </summary>
        private string TrimUnderscore(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }
            if (input.Length == 1)
            {
                return input;
            }
            if (!input.EndsWith("_"))
            {
                return input;
            }
            return input.Substring(0, input.Length - 1);
        }

        /// <summary>
        /// Inserts an entry to the DidOffice AutoExport table if it exists.
        /// </summary>
        /// <param name="dataNew">Customer Data. Old data if its an update.</param>
        /// <param name="action">Export entry type</param>
        /// <param name="dataOld">Old Customer Data. Only needed on upload.</param>
        public void InsertAutoExportEntry(CCustomerData dataNew, ExportAction action, CCustomerData dataOld = null)
        {
            //Exit if DB type is MS_ACCESS
            if (database.GetDbType() == DB_TYPE.MS_ACCESS)
                return;

            //Exit if AutoExport is not enabled
            if (!LicenseWrapper.AutoExportActive())
                return;

            // The connection is opened only when needed and closed at the end even if the export
            // table is missing, because the Disconnect sits outside the TableExists block.
            bool disconnect = false;
            if (!database.isConnected())
            {
                disconnect = true;
                database.Connect();
            }

            // Nothing is written unless the auto-export table exists, and the license check above
            // has already passed.
            if (database.TableExists(AutoExportLibrary.autoExportTable))
            {
                List<ExportColumn> columnListNew = new List<ExportColumn>();
                List<ExportColumn> columnListOld = new List<ExportColumn>();

                // Flattens the record into name/value pairs: customer columns use their column
                // name, and system columns use the ESystemField enum name.
                foreach (CustomerDBData data in dataNew.customerDataList)
                {
                        ExportColumn column = new ExportColumn();
                        column.columnName = data.column.name;
                        column.value = data.value; 
                        columnListNew.Add(column);
                }

                foreach (SystemDBData data in dataNew.systemDataList)
                {
                        ExportColumn column = new ExportColumn();
                        column.columnName = data.column.systemField.ToString();
                        column.value = data.value;
                        columnListNew.Add(column);
                }

                // Without old data, columnListOld stays empty, so the stored old-data JSON is an
                // empty array "[]" rather than null.
                if(dataOld != null)
                {
                    foreach (CustomerDBData data in dataOld.customerDataList)
                    {
                        ExportColumn column = new ExportColumn();
                        column.columnName = data.column.name;
                        column.value = data.value;
                        columnListOld.Add(column);
                    }

                    foreach (SystemDBData data in dataOld.systemDataList)
                    {
                        ExportColumn column = new ExportColumn();
                        column.columnName = data.column.systemField.ToString();
                        column.value = data.value;
                        columnListOld.Add(column);
                    }
                }
                                
                // Both lists are serialized with Json.NET as arrays of columnName/value objects,
                // in customer-then-system order.
                string dataNewJson = JsonConvert.SerializeObject(columnListNew);
                string dataOldJson = JsonConvert.SerializeObject(columnListOld);
                // Card type and mapping ID always come from dataNew, even when old data is
                // supplied.
                int cardtype = dataNew.cardtype;
                int mappingId = dataNew.mappingID;

                database.InsertAutoExportValues(action, cardtype, mappingId, dataOldJson, dataNewJson);
            }

            if (disconnect)
                database.Disconnect();
        }

        /// <summary>
        /// Loads the license only when the license table holds exactly one row. With zero or
        /// several rows it returns null.
        /// </summary>
        public IDOLicense GetLicense()
        {
            IDOLicense license = null;
            // The column order fixes the indexes read below: ID, dongle ID, encrypted registration
            // key, serial number and commission name.
            string SQLCommand = "SELECT " +
                string.Format("{0},", LicenseTable.LICENSE_ID) +
                string.Format("{0},", LicenseTable.DONGLE_ID) +
                string.Format("{0}, {1},{2} ", LicenseTable.REG_KEY, LicenseTable.SERIAL_NR, LicenseTable.COMMISSION_NAME)+
                string.Format("FROM {0}{1};",
                                       database.GetDbType() == DB_TYPE.MS_ACCESS ? "" : dBConfiguration.schema ?? "",
                                       DB_Tables.LICENSE);
            bool disconnect = false;
            if (!database.isConnected())
            {
                disconnect = true;
                database.Connect();
            }
            List<List<object>> result = database.Select(SQLCommand);
            if (disconnect)
                database.Disconnect();
            // The loop runs for the single row and leaves through the break after building the
            // license.
            if (result.Count == 1)
            {
                foreach (List<object> objList in result)
                {
                    license = new IDOLicense();
                    license.id = (int)objList[0];
                    license.physicalAddr = objList[1] as string;
                    license.regKey = objList[2] as string;
                    // Null serial number and commission name become empty strings. regKey is not
                    // given a default, so the Decrypt call below needs a non-null key.
                    license.serialNumber = objList[3] == null ? "" : objList[3] as string;
                    license.commissionName = objList[4] == null ? "" : objList[4] as string;
                    // The stored key is decrypted with the Decrypt string extension, and
                    // BuildLicense fills in the rest of the license from that text through the ref
                    // parameter.
                    IDOLicense.BuildLicense(ref license, license.regKey.Decrypt());
                    break;
                }
            }
            return license;
        }

        /// <summary>
        /// Keeps the license table at one row, which GetLicense needs. The old rows are deleted
        /// first, and a null license leaves the table as it is.
        /// </summary>
        public void InsertNewLicense(IDOLicense license)
        {
            if (license == null)
                return;
            else
            {
                // DeleteLicense opens and closes its own connection, so Connect is called again
                // for the insert.
                DeleteLicense();
                database.Connect();
                database.InsertNewLicense(license);
                database.Disconnect();
            }
        }

        /// <summary>
        /// Passes the license to the database layer's UpdateLicense. Connect and Disconnect are
        /// called whatever the current connection state is.
        /// </summary>
        public void UpdateLicense(IDOLicense license)
        {
            database.Connect();
            database.UpdateLicense(license);
            database.Disconnect();
        }

        /// <summary>
        /// Removes every row of the license table. After this call GetLicense returns null until a
        /// new license is inserted.
        /// </summary>
        public void DeleteLicense()
        {
            string SQLCommand = string.Format("DELETE FROM {0}{1};", 
                database.GetDbType() == DB_TYPE.MS_ACCESS ? "" : dBConfiguration.schema ?? "",
                DB_Tables.LICENSE);
            database.Connect();
            database.ExecuteSQLQuery(SQLCommand);
            database.Disconnect();
        }


        /// <summary>
        /// Hands the lock to the database layer's InsertLockTime inside its own Connect/Disconnect
        /// pair.
        /// </summary>
        public void UpdateLocktime(ClientLock clientLock)
        {
            database.Connect();
            database.InsertLockTime(clientLock);
            database.Disconnect();
        }

        /// <summary>
        /// Hands the lock to the database layer's RemoveClientLock inside its own
        /// Connect/Disconnect pair.
        /// </summary>
        public void RemoveClientLock(ClientLock clientLock)
        {

            database.Connect();
            database.RemoveClientLock(clientLock);
            database.Disconnect();
        }

        public void ClearClientlocks()
        {
            // Deletes lock rows whose LOCK_TIME is more than 60 seconds older than the database
            // server's clock. The DATEADD and GETDATE functions are SQL Server syntax. A lock not
            // refreshed within 60 seconds is removed on the next call.
            string SQLCommand = string.Format("DELETE FROM {0}{1} WHERE {2} < DATEADD(SECOND, -60, GETDATE())",
                database.GetDbType() == DB_TYPE.MS_ACCESS ? "" : dBConfiguration.schema ?? "",
                DB_Tables.CLIENT_LOCK,
                ClientLockTable.LOCK_TIME);

            database.Connect();
            database.ExecuteSQLQuery(SQLCommand);
            database.Disconnect();
        }

        /// <summary>
        /// Reports whether another client lock may be taken. It counts the lock rows, leaving out
        /// the given lock's own row, and compares the count with maxCount.
        /// </summary>
        public bool HasFreeLocks(int maxCount, ClientLock clientLock)
        {
            bool output = false;
            int lockCount = 0;
            string SQLCommand = string.Format("SELECT COUNT({0}) FROM {1}{2}",
                ClientLockTable.ENTRY_ID,
                database.GetDbType() == DB_TYPE.MS_ACCESS ? "" : dBConfiguration.schema ?? "",
                DB_Tables.CLIENT_LOCK);
            // Excluding the caller's own entry ID means a client that already holds a lock is not
            // counted against itself. With a null lock, every row is counted.
            if (clientLock != null)
                SQLCommand += string.Format(" WHERE {0} <> {1};", ClientLockTable.ENTRY_ID, clientLock.clientLockID);
            else
                SQLCommand += ";";
            database.Connect();
            List<List<object>> result = database.Select(SQLCommand);
            database.Disconnect();
            // The count must unbox as int. An empty result or any other failure reading the first
            // cell returns true, which allows the lock.
            try
            {
                lockCount = (int)result[0][0];
            }
            catch (Exception)
            {
                return true;
            }
            // The comparison is strict: with maxCount 3, two other locks give true and three give
            // false.
            if (lockCount < maxCount)
                output = true;
            return output;
        }

        /// <summary>
        /// The lock is passed by ref so that the database layer can assign a new instance, for
        /// example one with its ID set, and the caller sees it.
        /// </summary>
        public void CreateLock(ref ClientLock clientLock)
        {
            database.Connect();
            database.CreateClientLock(ref clientLock);
            database.Disconnect();
        }

        /// <summary>
        /// Counts the rows of the card type table and returns 0 when the query or the int unboxing
        /// fails.
        /// </summary>
        public int GetLayoutCount()
        {
            int count = 0;
            string SQLCommand = string.Format("SELECT COUNT({0}) FROM {1}{2};",
                DB_ColumnNames.CARDTYPE_ID,
                database.GetDbType() == DB_TYPE.MS_ACCESS ? "" : dBConfiguration.schema ?? "",
                DB_Tables.CARDTYPE);
            bool disconnect = false;
            if (!database.isConnected())
            {
                disconnect = true;
                database.Connect();
            }
            // Any exception is swallowed and leaves count at 0. The Disconnect below still runs
            // for a connection this method opened.
            try
            {                
                count = (int)database.SingleSelect(SQLCommand)[0];
            }
            catch (Exception) { }
            if (disconnect)
                database.Disconnect();
            return count;
        }

        /// <summary>
        /// Passes the table name to the database layer's counter. It opens and closes the
        /// connection only when none was open.
        /// </summary>
        public int GetCustomerEntriesCount(string customerTable)
        {
            bool disconnect = false;
            if (!database.isConnected())
            {
                disconnect = true;
                database.Connect();
            }
            int output = database.GetCustomerEntriesCount(customerTable);
            if (disconnect)
                database.Disconnect();
            return output;
        }

        private static string EscStr(string text)
        {
            return text.Replace("'", "''");
        }

        /// <summary>
        /// Attaches to each customer field and system field the first configuration whose name is
        /// an exact, case-sensitive match. Customer fields match on their column name, system
        /// fields on their ESystemField enum name. A field with no match keeps the configuration it
        /// already had. The field objects in the lists are changed in place.
        /// </summary>
        public static void MatchColumnConfigs(List<ColumnConfiguration> configs, ref List<CustomerField> customerFields, ref List<SystemField> systemFields)
        {
            foreach (CustomerField col in customerFields)
            {
                foreach (ColumnConfiguration config in configs)
                {
                    if (col.name.Equals(config.name))
                    {
                        col.configuration = config;
                        break;
                    }
                }
            }
            foreach (SystemField col in systemFields)
            {
                foreach (ColumnConfiguration config in configs)
                {
                    if (col.systemField.ToString().Equals(config.name))
                    {
                        col.configuration = config;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same matching as the system half of MatchColumnConfigs, but it works on the columns
        /// inside SystemDBData values. MapCustomerValuesToSystem and MapSystemValuesToCustomer read
        /// those configurations.
        /// </summary>
        public static void MatchSystemColumnConfigs(List<ColumnConfiguration> configs, ref List<SystemDBData> systemFields)
        {
            foreach (SystemDBData col in systemFields)
            {
                foreach (ColumnConfiguration config in configs)
                {
                    if (col.column.systemField.ToString().Equals(config.name))
                    {
                        col.column.configuration = config;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Matches system fields to configurations by enum name and sets the first match on each
        /// field. Unmatched fields keep their current configuration.
        /// </summary>
        public static void MatchSystemColConfigNeutral(List<ColumnConfiguration> configs, ref List<SystemField> fields)
        {
            foreach (SystemField col in fields)
            {
                foreach (ColumnConfiguration config in configs)
                {
                    if (col.systemField.ToString().Equals(config.name))
                    {
                        col.configuration = config;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills each mapped system field's value and displayValue from the customer column named
        /// by its configuration's mapToColumn. Every system column must already have a non-null
        /// configuration. System fields with no case below, or with no customer column of that
        /// name, keep their values. Card and user IDs are resolved against the given lists, and
        /// card type resolution also sets data.cardtype.
        /// </summary>
        public static void MapCustomerValuesToSystem(ref CCustomerData data, List<IDO360_CardType> cards, List<IDO360_User> users)
        {
            foreach (SystemDBData sData in data.systemDataList)
            {
                // An empty or null mapToColumn means the system field is not mapped to a customer
                // column and is skipped.
                if (!string.IsNullOrEmpty(sData.column.configuration.mapToColumn))
                {
                    switch (sData.column.systemField)
                    {
                        // The print count becomes a string and then an int. Null gives "0" and 0,
                        // while "12" gives 12. Text that Convert.ToInt32 rejects, such as "12.5",
                        // keeps its display text but sets the value to 0.
                        case ESystemField.sys_printCount:
                            {
                                foreach (CustomerDBData cData in data.customerDataList)
                                {
                                    if (cData.column.name.Equals(sData.column.configuration.mapToColumn))
                                    {
                                        try
                                        {
                                            if (cData.value == null)
                                                sData.displayValue = "0";
                                            else
                                                sData.displayValue = cData.value.ToString();
                                            try
                                            {
                                                if (string.IsNullOrEmpty(sData.displayValue))
                                                    sData.value = 0;
                                                else
                                                    sData.value = Convert.ToInt32(sData.displayValue);
                                            }
                                            catch (Exception)
                                            {
                                                sData.value = 0;
                                            }
                                            break;
                                        }
                                        catch (Exception)
                                        {
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                        // The card ID is parsed as a BigInteger from the value's text. Null or
                        // empty gives "" and null, and text that is not an integer keeps its
                        // display text with a null value.
                        case ESystemField.sys_cardId:
                            {
                                foreach (CustomerDBData cData in data.customerDataList)
                                {
                                    if (cData.column.name.Equals(sData.column.configuration.mapToColumn))
                                    {
                                        try
                                        {
                                            if (cData.value == null)
                                                sData.displayValue = "";
                                            else
                                                sData.displayValue = cData.value.ToString();
                                            try
                                            {
                                                if (string.IsNullOrEmpty(sData.displayValue))
                                                    sData.value = null;
                                                else
                                                    sData.value = BigInteger.Parse(sData.displayValue);
                                            }
                                            catch (Exception)
                                            {
                                                sData.value = null;
                                            }
                                            break;
                                        }
                                        catch (Exception)
                                        {
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                        // The card type is reset to 0, "" and data.cardtype 0 first, so an
                        // unmatched value leaves all three at zero or empty. A string value is
                        // matched against card names, and any other value is converted to an int
                        // and matched against card type IDs. For example, the string "5" finds a
                        // card only if one is named "5".
                        case ESystemField.sys_cardTypeId:
                            {
                                foreach (CustomerDBData cData in data.customerDataList)
                                {
                                    if (cData.column.name.Equals(sData.column.configuration.mapToColumn))
                                    {
                                        if (cData.value == null)
                                        {
                                            sData.value = 0;
                                            sData.displayValue = "";
                                            data.cardtype = 0;
                                            break;
                                        }
                                        else
                                        {
                                            sData.value = 0;
                                            sData.displayValue = "";
                                            data.cardtype = 0;
                                            // Name comparison is exact and case-sensitive. After
                                            // the first hit, the inner break stops the card search
                                            // and the outer break stops the column search.
                                            if (cData.value is string)
                                            {
                                                foreach (IDO360_CardType type in cards)
                                                {
                                                    if (type.name.Equals(cData.value as string))
                                                    {
                                                        sData.value = type.cardTypeId;
                                                        sData.displayValue = type.name;
                                                        data.cardtype = type.cardTypeId;
                                                        break;
                                                    }
                                                }
                                                break;
                                            } else
                                            {
                                                // A value that Convert.ToInt32 cannot convert
                                                // throws, and the catch leaves the zero defaults in
                                                // place.
                                                try
                                                {
                                                    int id = Convert.ToInt32(cData.value);
                                                    foreach (IDO360_CardType type in cards)
                                                    {
                                                        if (type.cardTypeId == id)
                                                        {
                                                            sData.value = type.cardTypeId;
                                                            sData.displayValue = type.name;
                                                            data.cardtype = type.cardTypeId;
                                                            break;
                                                        }
                                                    }
                                                    break;
                                                } catch (Exception)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        // sys_createDate is read here, but MapSystemValuesToCustomer has no case
                        // for it, so it is not written back to a customer column.
                        case ESystemField.sys_updateDate:
                        case ESystemField.sys_printDateTime:
                        case ESystemField.sys_photoTakenDateTime:
                        case ESystemField.sys_encodingDateTime:
                        case ESystemField.sys_createDate:
                        case ESystemField.sys_expiryDate:
                            {
                                foreach (CustomerDBData cData in data.customerDataList)
                                {
                                    if (cData.column.name.Equals(sData.column.configuration.mapToColumn))
                                    {
                                        // A DATETIME column is copied as is and shown through
                                        // DateTime.ToString in the current culture. Any other
                                        // column type is parsed from its text with DateTime.Parse,
                                        // also in the current culture.
                                        if (cData.column.type == DB_DataType.DATETIME)
                                        {
                                            sData.value = cData.value;
                                            try
                                            {
                                                sData.displayValue = sData.value != null ? ((DateTime)sData.value).ToString() : "";
                                                break;
                                            }
                                            catch (Exception)
                                            {
                                                sData.displayValue = "";
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            // An empty text gives a null date. Text that cannot be
                                            // parsed also gives null but keeps the original text
                                            // as its displayValue.
                                            sData.displayValue = cData.value == null ? "" : cData.value.ToString();
                                            try
                                            {
                                                if (string.IsNullOrEmpty(sData.displayValue))
                                                    sData.value = null;
                                                else
                                                    sData.value = DateTime.Parse(sData.displayValue);
                                                break;
                                            }
                                            catch (Exception)
                                            {
                                                sData.value = null;
                                                break;
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        // A null customer value clears the user field to null and "". Any other
                        // value starts from user 1 shown as "admin" and keeps that default when no
                        // user matches.
                        case ESystemField.sys_createUserId:
                        case ESystemField.sys_updateUserId:
                        case ESystemField.sys_printUserId:
                        case ESystemField.sys_encodingUserId:
                            {
                                foreach (CustomerDBData cData in data.customerDataList)
                                {
                                    if (cData.column.name.Equals(sData.column.configuration.mapToColumn))
                                    {
                                        if (cData.value == null)
                                        {
                                            sData.value = null;
                                            sData.displayValue = "";
                                            break;
                                        }
                                        else
                                        {
                                            sData.value = 1;
                                            sData.displayValue = "admin";
                                            // String values are matched on userName, exact and
                                            // case-sensitive. Other values are converted to an int
                                            // and matched on userId, and a failed conversion keeps
                                            // the admin default.
                                            if (cData.value is string)
                                            {
                                                foreach (IDO360_User user in users)
                                                {
                                                    if (user.userName.Equals(cData.value as string))
                                                    {
                                                        sData.value = user.userId;
                                                        sData.displayValue = user.userName;
                                                        break;
                                                    }
                                                }
                                                break;
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    int id = Convert.ToInt32(cData.value);
                                                    foreach (IDO360_User user in users)
                                                    {
                                                        if (user.userId == id)
                                                        {
                                                            sData.value = user.userId;
                                                            sData.displayValue = user.userName;
                                                            break;
                                                        }
                                                    }
                                                    break;
                                                }
                                                catch (Exception)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        // No break follows a match in this case, so the scan goes on. If several
                        // customer columns share the mapped name, the last one wins.
                        case ESystemField.sys_pictureData:
                        case ESystemField.sys_signature:
                            {
                                foreach (CustomerDBData cData in data.customerDataList)
                                {
                                    if (cData.column.name.Equals(sData.column.configuration.mapToColumn))
                                    {
                                        // BINARY columns keep the bytes and show them as Base64.
                                        // Other columns are taken as Base64 text and decoded, and
                                        // text that is not valid Base64 gives a null value.
                                        if (cData.column.type == DB_DataType.BINARY)
                                        {
                                            sData.value = cData.value;
                                            try
                                            {
                                                sData.displayValue = sData.value != null ? Convert.ToBase64String((byte[])sData.value) : "";
                                            }
                                            catch (Exception)
                                            {
                                                sData.displayValue = "";
                                            }
                                        } else
                                        {
                                            // Only string values are read. A non-string value
                                            // becomes "" through the `as string` cast, which gives
                                            // a null value.
                                            sData.displayValue = string.IsNullOrEmpty(cData.value as string) ? "" : cData.value as string;
                                            try
                                            {
                                                sData.value = string.IsNullOrEmpty(sData.displayValue) ? null : Convert.FromBase64String(sData.displayValue);
                                            } catch (Exception)
                                            {
                                                sData.value = null;
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        // Mail and the UID fields take only string values. Empty text and
                        // non-string values such as numbers become "" and null.
                        case ESystemField.sys_mail:
                        case ESystemField.sys_UID1:
                        case ESystemField.sys_UID2:
                            {
                                foreach (CustomerDBData cData in data.customerDataList)
                                {
                                    if (cData.column.name.Equals(sData.column.configuration.mapToColumn))
                                    {
                                        try
                                        {
                                            sData.displayValue = string.IsNullOrEmpty(cData.value as string) ? "" : cData.value as string;
                                            try
                                            {
                                                sData.value = string.IsNullOrEmpty(sData.displayValue) ? null : sData.displayValue;
                                            }
                                            catch (Exception)
                                            {
                                                sData.value = null;
                                            }
                                            break;
                                        }
                                        catch (Exception)
                                        {
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Reverses MapCustomerValuesToSystem: it writes each mapped system field back into the
        /// customer column named by mapToColumn. The target column's data type decides whether the
        /// typed value or displayValue is stored. Every system column must have a non-null
        /// configuration. There is no case here for sys_createDate, so it is not written back. Only
        /// the first customer column with the mapped name is written.
        /// </summary>
        public static void MapSystemValuesToCustomer(ref CCustomerData data)
        {
            foreach (SystemDBData sData in data.systemDataList)
            {
                if (!string.IsNullOrEmpty(sData.column.configuration.mapToColumn))
                {
                    switch (sData.column.systemField)
                    {
                        // INT columns get the typed value. Any other column type gets the display
                        // text, such as "12".
                        case ESystemField.sys_printCount:
                            {
                                foreach (CustomerDBData cData in data.customerDataList)
                                {
                                    if (cData.column.name.Equals(sData.column.configuration.mapToColumn))
                                    {
                                        if (cData.column.type == DB_DataType.INT)
                                        {
                                            cData.value = sData.value;
                                        }
                                        else
                                        {
                                            cData.value = sData.displayValue;
                                        }
                                        break;
                                    }
                                }
                                break;
                            }
                        // INT and LONG columns get the value object as it is, which is a
                        // BigInteger or null after MapCustomerValuesToSystem. Other columns get
                        // its decimal text or null.
                        case ESystemField.sys_cardId:
                            {
                                foreach (CustomerDBData cData in data.customerDataList)
                                {
                                    if (cData.column.name.Equals(sData.column.configuration.mapToColumn))
                                    {
                                        try
                                        {
                                            if (cData.column.type == DB_DataType.INT || cData.column.type == DB_DataType.LONG)
                                            {
                                                cData.value = sData.value;
                                            }
                                            else
                                            {
                                                cData.value = sData.value == null ? null : sData.value.ToString();
                                            }
                                            break;
                                        }
                                        catch (Exception)
                                        {

                                        }
                                    }
                                }
                                break;
                            }
                        // Numeric and boolean columns get data.cardtype, not sData.value, so they
                        // depend on the card type set during the forward mapping.
                        case ESystemField.sys_cardTypeId:
                            {
                                foreach (CustomerDBData cData in data.customerDataList)
                                {
                                    if (cData.column.name.Equals(sData.column.configuration.mapToColumn))
                                    {
                                        if (cData.column.type == DB_DataType.INT || cData.column.type == DB_DataType.LONG || cData.column.type == DB_DataType.BOOLEAN)
                                        {
                                            cData.value = data.cardtype;
                                            break;
                                        }
                                        else
                                        {
                                            // Text columns get the card type name, or null when
                                            // data.cardtype is 0, even if displayValue holds text.
                                            cData.value = data.cardtype == 0 ? null : sData.displayValue;
                                            break;
                                        }

                                    }
                                }
                                break;
                            }
                        // BINARY columns get the bytes. Other columns get the Base64 display text,
                        // or "" rather than null when there are no bytes.
                        case ESystemField.sys_pictureData:
                        case ESystemField.sys_signature:
                            {
                                foreach (CustomerDBData cData in data.customerDataList)
                                {
                                    if (cData.column.name.Equals(sData.column.configuration.mapToColumn))
                                    {
                                        if (cData.column.type == DB_DataType.BINARY)
                                        {
                                            cData.value = sData.value;
                                        }
                                        else
                                        {
                                            cData.value = sData.value == null ? "" : sData.displayValue;
                                        }
                                        break;
                                    }
                                }
                                break;
                            }
                        // INT columns get the user ID, and other columns get the user name shown
                        // in displayValue, such as "admin" for the default user.
                        case ESystemField.sys_createUserId:
                        case ESystemField.sys_updateUserId:
                        case ESystemField.sys_printUserId:
                        case ESystemField.sys_encodingUserId:
                            {
                                foreach (CustomerDBData cData in data.customerDataList)
                                {
                                    if (cData.column.name.Equals(sData.column.configuration.mapToColumn))
                                    {
                                        if (cData.column.type == DB_DataType.INT)
                                        {
                                            cData.value = sData.value;
                                        }
                                        else
                                        {
                                            cData.value = sData.displayValue;
                                        }
                                        break;
                                    }
                                }
                                break;
                            }
                        // DATETIME columns get the DateTime value. Other columns get the display
                        // text, or null when there is no value.
                        case ESystemField.sys_updateDate:
                        case ESystemField.sys_printDateTime:
                        case ESystemField.sys_photoTakenDateTime:
                        case ESystemField.sys_encodingDateTime:
                        case ESystemField.sys_expiryDate:
                            {
                                foreach (CustomerDBData cData in data.customerDataList)
                                {
                                    if (cData.column.name.Equals(sData.column.configuration.mapToColumn))
                                    {
                                        if (cData.column.type == DB_DataType.DATETIME)
                                        {
                                            cData.value = sData.value;
                                        }
                                        else
                                        {
                                            cData.value = sData.value == null ? null : sData.displayValue;
                                        }
                                        break;
                                    }
                                }
                                break;
                            }
                        case ESystemField.sys_mail:
                        case ESystemField.sys_UID1:
                        case ESystemField.sys_UID2:
                            {
                                foreach (CustomerDBData cData in data.customerDataList)
                                {
                                    if (cData.column.name.Equals(sData.column.configuration.mapToColumn))
                                    {
                                        // Text fields are written as their display text. A null
                                        // value writes null, even when displayValue holds text.
                                        cData.value = sData.value == null ? null : sData.displayValue;
                                        break;
                                    }
                                }
                                break;
                            }
                    }
                }
            }
        }
    }
}
