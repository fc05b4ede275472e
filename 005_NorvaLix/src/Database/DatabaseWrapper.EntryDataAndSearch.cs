/*
 * Reads customer and system entry data for display and merges search hits into one id list.
 * SelectTop100 and the two GetSystemEntryData overloads build their own SQL text, run it on the
 * shared database object, and turn raw column values into display text. The other instance methods
 * mostly pass straight through to that object. Some methods connect only when the connection is
 * closed and disconnect only if they connected, so they can run inside a caller's open connection.
 * SelectTop100 and UpdatePictureNameInCustomerTable always connect and disconnect, and the plain
 * pass-throughs leave the connection alone. The static GetFinalSearchResult combines system-table
 * and customer-table search hits according to the active filters and the current user's card type
 * list.
 */
using DRAROTIA.Core.Models;
using NorvaLix.src.Configuration;
using NorvaLix.src.DataStructures;
using NorvaLix.src.ImgProc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using DRAROTIA.Core.Enums;

namespace NorvaLix.src.Database
{
    public partial class DatabaseWrapper
    {
        /// <summary>
        /// Returns up to 100 rows of the configured customer table. In each row, element 0 is the
        /// primary key and element i+1 is the value of fields[i]. The column list is built by
        /// appending "[name]," for the key and for each field. With fields Name and Born this gives
        /// SELECT TOP 100 [pk],[Name],[Born] FROM ..., and the values are then normalised in place
        /// according to each field's declared type.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.List<object>> SelectTop100(  System.Collections.Generic.List<CustomerField> fields)
        {
            //bestimmungd es SQL Statemets
            string statement = "SELECT TOP 100 [" + frmMainApp.GetSysConfig().customerPrimaryKey + "],";
            List<List<object>> result;
            foreach(var field in fields)
            {
                statement += "[" + field.name + "],";
            }
            // The last character is always a comma, because the key column is appended with one.
            // An empty fields list therefore still gives a valid list holding only the key column.
            statement = statement.Substring(0, statement.Length - 1);

            //attention sqllite doesnt know scheme names
            statement = statement + " FROM " + (database.GetDbType() == DB_TYPE.SQLITE ? "" : "[" + GetShemaName() + "].") + "[" + frmMainApp.GetSysConfig().customerTable + "];";
            // Connect and Disconnect are called unconditionally here, so Disconnect runs even when
            // the caller had connected before this call.
            database.Connect();
            result = database.Select(statement);
            database.Disconnect();

            //f√ºr jede row in result
            foreach (List<object> values in result)
            {
                // Only the fields.Count values after the key are touched. Each row is expected to
                // hold the key plus one value per field, in the order of the SELECT list built
                // above.
                for (int i = 0; i < fields.Count; i++)
                {
                    switch (fields[i].type)
                    {
                        case DB_DataType.BIT:
                        case DB_DataType.INT:
                        case DB_DataType.SMALLINT:
                        case DB_DataType.TINYINT:
                            // This continue belongs to the for loop, not the switch. It moves on
                            // to the next field of the same row, so a null value stays null in the
                            // result.
                            if (values[i + 1] == null)     //+1 bec. the first value is the primary key
                                continue;
                            // Converted to int, whatever numeric type the provider boxed the
                            // value as.
                            values[i + 1] = Convert.ToInt32(values[i + 1]);
                            break;
                        case DB_DataType.BINARY:
                        case DB_DataType.VARBINARY:
                        case DB_DataType.NVARCHAR:
                        case DB_DataType.VARCHAR:
                            if (values[i + 1] == null)     //+1 bec. the first value is the primary key
                                continue;
                            // Binary and text columns are both turned into strings through
                            // ToString.
                            values[i + 1] = values[i + 1].ToString();
                            break;
                        case DB_DataType.DATE:
                            //Sonderfall but working
                            if (values[i + 1] == null)     //+1 bec. the first value is the primary key
                                continue;
                            // The value must be boxed as a DateTime, or the cast throws. It
                            // becomes text with a two-digit day, a two-digit month and a
                            // four-digit year, separated by dots.
                            values[i + 1] = ((DateTime)values[i + 1]).ToString("dd.MM.yyyy");
                            break;

                        case DB_DataType.UNDEFINED:
                            if (values[i + 1] == null)     //+1 bec. the first value is the primary key
                                continue;
                            values[i + 1] = values[i + 1].ToString();
                            break;
                        // Any other declared type keeps the value exactly as the provider returned
                        // it.
                        default:
                            break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Forwards straight to the database object, with no Connect or Disconnect call of its own.
        /// </summary>
        public List<List<object>> GetCustomerEntryList(List<string> IDs, List<CustomerField> fields)
        {
            return database.GetCustomerEntryList(IDs,fields);
        }
        
        /// <summary>
        /// Loads the system columns of one customer entry into customerData.systemDataList and
        /// derives a display string for each of them. The row is matched by the entry's mapping id
        /// together with its primary key value in the customer data table. Values are copied back
        /// by position, so the order of the list is what ties each result value to its field.
        /// </summary>
        public void GetSystemEntryData(ref CCustomerData customerData)
        {
            // Each entry's systemFieldName is appended with a trailing comma, so the SELECT list
            // follows the order of systemDataList exactly.
            string statement = "SELECT ";

            foreach (var systemData in customerData.systemDataList)
            {
                statement = statement + systemData.column.systemFieldName + ",";
            }

            statement = statement.Substring(0, statement.Length - 1);
            // Concatenating the primary key with an empty string turns null into empty text, and
            // single quotes are doubled before the value goes inside the quoted literal. The
            // mapping id is inserted without quotes. The schema is placed directly in front of the
            // table name, with nothing added between the two.
            statement =  string.Format("{0} FROM {1}{2} WHERE ", statement, dBConfiguration.schema, DB_Tables.CUSTOMER_DATA) +
            string.Format("({0}={1} AND {2}='{3}');", CustomerTableReference.CUSTOMER_MAPPING_ID, customerData.mappingID, CustomerTableReference.CUSTOMER_TABLE_ID, (customerData.primaryKeyValue + "").Replace("'", "''"));


            // disconnect records whether this call opened the connection. A connection the caller
            // opened stays open afterwards, and the card type and user name lookups below run on
            // the same connection.
            bool disconnect = false;
            if (!database.isConnected())
            {
                database.Connect();
                disconnect = true;
            }
            // An empty list from SingleSelect is treated as meaning that no row matched.
            List<object> result = database.SingleSelect(statement);
            
            // When no row matched, every value and displayValue in the list keeps its previous
            // content, because nothing is reset and no lookup runs.
            if (result.Count > 0)
            {
                for (int i = 0; i < customerData.systemDataList.Count; i++)
                {
                    // result[i] belongs to systemDataList[i] because both follow the SELECT order
                    // built above.
                    customerData.systemDataList[i].value = result[i];
                }
                foreach (var systemData in customerData.systemDataList)
                {
                    // Each field's displayValue is derived from its value here. The card type case
                    // also sets customerData.cardtype.
                    switch (systemData.column.systemField)
                    {
                        case ESystemField.sys_cardId:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;
                        // A missing print count is shown as "0" rather than as empty text.
                        case ESystemField.sys_printCount:

                            systemData.displayValue = systemData.value == null ? "0" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_cardTypeId:

                            // The (int) cast requires the value to be boxed as Int32 and sits
                            // outside any try. Both null and 0 mean no card type:
                            // customerData.cardtype is set to 0 and the display text is cleared.
                            if (systemData.value == null || (int)systemData.value == 0)
                            {
                                customerData.cardtype = 0;
                                systemData.displayValue = "";
                            }
                            else
                            {
                                customerData.cardtype = (int)systemData.value;
                                // The card type name is looked up by its numeric id in the card
                                // type table. The id is an int, so it is inserted without quotes.
                                string statement_cardtype = string.Format("SELECT {0} FROM {1}{2} WHERE {3}={4};", DB_ColumnNames.NAME, dBConfiguration.schema, DB_Tables.CARDTYPE, DB_ColumnNames.CARDTYPE_ID, (int)systemData.value);
                                List<object> cardtypeRes = database.SingleSelect(statement_cardtype);
                                // Only exactly one non-null name counts as a match. Otherwise the
                                // display text is cleared and customerData.cardtype falls back to
                                // 0, even though an id was stored.
                                if (cardtypeRes.Count == 1 && cardtypeRes[0] != null)
                                {
                                    // The as operator gives null when the returned name is not a
                                    // string, so displayValue can be null here.
                                    systemData.displayValue = cardtypeRes[0] as string;
                                }
                                else
                                {
                                    systemData.displayValue = "";
                                    customerData.cardtype = 0;
                                }
                            }
                            break;
                        case ESystemField.sys_pictureData:

                            // A null value, or a byte array of length 0 or 1, counts as no picture
                            // and gives empty text. Only longer arrays are decoded as an image.
                            if (systemData.value != null)
                            {
                                // The column must come back as a byte array. This cast sits
                                // outside the try, so it is not covered by the empty-text
                                // fallback.
                                byte[] imgByte = (byte[])systemData.value;
                                if (imgByte.Length > 1)
                                {
                                    Image img = null;
                                    try
                                    {
                                        // The image is only used once, by GetImageString, while
                                        // its stream is still open and inside the same try, so any
                                        // failure there also falls back to empty text.
                                        using (var ms = new MemoryStream(imgByte))
                                        {
                                            img = Image.FromStream(ms);
                                            string pictureString = ImgProcWrapper.GetImageString((Bitmap)img, "");

                                            systemData.displayValue = pictureString;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        systemData.displayValue = "";
                                    }

                                }
                                else
                                {
                                    systemData.displayValue = "";
                                }
                            }
                            else
                            {
                                systemData.displayValue = "";
                            }
                            break;
                        case ESystemField.sys_signature:

                            // The signature follows the same null, length and empty-text rules as
                            // the picture. Here, though, GetImageString runs after the using block
                            // has ended instead of inside it.
                            if (systemData.value != null)
                            {
                                byte[] imgByte = (byte[])systemData.value;
                                if (imgByte.Length > 1)
                                {
                                    Image img = null;
                                    try
                                    {
                                        using (var ms = new MemoryStream(imgByte))
                                        {
                                            img = Image.FromStream(ms);
                                        }
                                        string signatureString = ImgProcWrapper.GetImageString((Bitmap)img, "");

                                        systemData.displayValue = signatureString;
                                    }
                                    catch (Exception)
                                    {
                                        // Any exception while decoding or converting the signature
                                        // leaves the display text empty.
                                        systemData.displayValue = "";
                                    }

                                }
                                else
                                {
                                    systemData.displayValue = "";
                                }
                            }
                            else
                            {
                                systemData.displayValue = "";
                            }
                            break;
                        // The created, printed, updated and encoded by user ids all resolve
                        // their id against the user table. 0 or null gives empty text, and
                        // so does an id with no single match.
                        case ESystemField.sys_createUserId:
                            //check if value == null 
                            if (systemData.value == null || (int)systemData.value == 0)
                            {
                                systemData.displayValue = "";
                            }
                            else
                            {
                                string statement_printjob = string.Format("SELECT {0} FROM {1}{2} WHERE {3}={4};", DB_ColumnNames.USERNAME, dBConfiguration.schema, DB_Tables.SYSTEM_USER, DB_ColumnNames.USER_ID, (int)systemData.value);
                                List<object> printserverName = database.SingleSelect(statement_printjob);
                                if (printserverName.Count == 1 && printserverName[0] != null)
                                {
                                    systemData.displayValue = printserverName[0] as string;
                                }
                                else
                                {
                                    systemData.displayValue = "";
                                }
                            }
                            break;
                        // Plain values such as dates are shown through ToString. Their text
                        // therefore follows the current culture's formatting, not the fixed
                        // day.month.year pattern used in SelectTop100.
                        case ESystemField.sys_createDate:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_UID1:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_UID2:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_printUserId:
                            //check if value == null
                            if (systemData.value == null || (int)systemData.value == 0)
                            {
                                systemData.displayValue = "";
                            }
                            else
                            {
                                string statement_printserver = string.Format("SELECT {0} FROM {1}{2} WHERE {3}={4};", DB_ColumnNames.USERNAME, dBConfiguration.schema, DB_Tables.SYSTEM_USER, DB_ColumnNames.USER_ID, (int)systemData.value);
                                List<object> printserverName = database.SingleSelect(statement_printserver);
                                if (printserverName.Count == 1 && printserverName[0] != null)
                                {
                                    systemData.displayValue = printserverName[0] as string;
                                }
                                else
                                {
                                    systemData.displayValue = "";
                                }
                            }
                            break;
                        case ESystemField.sys_printDateTime:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_mail:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_updateUserId:
                            if (systemData.value == null || (int)systemData.value == 0)
                            {
                                systemData.displayValue = "";
                            }
                            else
                            {
                                string statement_printer = string.Format("SELECT {0} FROM {1}{2} WHERE {3}={4};", DB_ColumnNames.USERNAME, dBConfiguration.schema, DB_Tables.SYSTEM_USER, DB_ColumnNames.USER_ID, (int)systemData.value);
                                List<object> printserverName = database.SingleSelect(statement_printer);
                                if (printserverName.Count == 1 && printserverName[0] != null)
                                {
                                    systemData.displayValue = printserverName[0] as string;
                                }
                                else
                                {
                                    systemData.displayValue = "";
                                }
                            }
                            break;
                        case ESystemField.sys_updateDate:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_expiryDate:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_encodingUserId:
                            if (systemData.value == null || (int)systemData.value == 0)
                            {
                                systemData.displayValue = "";
                            }
                            else
                            {
                                string statement_controller = string.Format("SELECT {0} FROM {1}{2} WHERE {3}={4};", DB_ColumnNames.USERNAME, dBConfiguration.schema, DB_Tables.SYSTEM_USER, DB_ColumnNames.USER_ID, (int)systemData.value);
                                List<object> printserverName = database.SingleSelect(statement_controller);
                                if (printserverName.Count == 1 && printserverName[0] != null)
                                {
                                    systemData.displayValue = printserverName[0] as string;
                                }
                                else
                                {
                                    systemData.displayValue = "";
                                }
                            }
                            break;
                        case ESystemField.sys_encodingDateTime:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_photoTakenDateTime:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;

                        // A field not named in this switch keeps whatever displayValue it already
                        // had.
                        default:
                            break;
                    }

                }
            }

            // The connection is closed here, if this call opened it, before the picture step below
            // runs.
            if (disconnect)
            {
                database.Disconnect();
            }
            
            //load picture from file
            
            try
            {
                // A PictureFromFileWrapper built from the system configuration's pictureConfig
                // then gets customerData by reference through GetPictureFromFile. Any exception,
                // whether from creating the wrapper or from that call, is swallowed, and the
                // method still returns normally.
                PictureFromFileWrapper pictureFromFileWrapper = new PictureFromFileWrapper(frmMainApp.GetSysConfig().pictureConfig);
                pictureFromFileWrapper.GetPictureFromFile(ref customerData);
            }catch(Exception)
            {

            }
            
        }
        /// <summary>
        /// Same as the overload without loadImage, except that with loadImage false the picture
        /// column is left out of the SELECT and the file picture is not loaded.
        /// </summary>
        public void GetSystemEntryData(ref CCustomerData customerData, bool loadImage)
        {
            // For each skipped picture entry, the SELECT list is one column shorter than
            // systemDataList. This is why the copy-back below tracks a separate offset.
            string statement = "SELECT ";

            foreach (var systemData in customerData.systemDataList)
            {
                // Here only the picture is dropped. The signature is always selected.
                if (loadImage || systemData.column.systemField != ESystemField.sys_pictureData)
                {
                    statement = statement + systemData.column.systemFieldName + ",";
                }
            }

            statement = statement.Substring(0, statement.Length - 1);
            statement = string.Format("{0} FROM {1}{2} WHERE ", statement, dBConfiguration.schema, DB_Tables.CUSTOMER_DATA) +
            string.Format("({0}={1} AND {2}='{3}');", CustomerTableReference.CUSTOMER_MAPPING_ID, customerData.mappingID, CustomerTableReference.CUSTOMER_TABLE_ID, (customerData.primaryKeyValue + "").Replace("'", "''"));


            bool disconnect = false;
            if (!database.isConnected())
            {
                database.Connect();
                disconnect = true;
            }
            List<object> result = database.SingleSelect(statement);

            if (result.Count > 0)
            {
                // offset is the list index that receives result[i]. Example: the list is cardId,
                // pictureData, mail and loadImage is false, so the SELECT is cardId,mail and the
                // result is c, m. At i=0 the code writes list[0]=c and offset becomes 1. At i=1,
                // list[1] is the picture, so offset moves to 2, list[2]=m, and offset becomes 3.
                int offset = 0;
                for (int i = 0; i < result.Count; i++)
                {
                    // The test reads list[i], not list[offset]. This still lines up because, when
                    // the picture entry is reached, offset and i both equal its index.
                    if (!loadImage && customerData.systemDataList[i].column.systemField == ESystemField.sys_pictureData) //Biom Foto nicht laden
                    {
                        offset++;
                        // The picture entry's own value is never written. It keeps whatever it
                        // held before this call, and the picture case below renders that earlier
                        // value.
                        customerData.systemDataList[offset].value = result[i];
                        offset++;
                    }
                    else
                    {
                        // With loadImage true this branch is always taken, so the copy is purely
                        // positional, as in the other overload.
                        customerData.systemDataList[offset].value = result[i];
                        offset++;
                    }
                }
                
                // The display conversion is the same as in the overload without loadImage,
                // including the card type and user name lookups on the still open connection.
                foreach (var systemData in customerData.systemDataList)
                {
                    switch (systemData.column.systemField)
                    {
                        case ESystemField.sys_cardId:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_printCount:

                            systemData.displayValue = systemData.value == null ? "0" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_cardTypeId:

                            if (systemData.value == null || (int)systemData.value == 0)
                            {
                                customerData.cardtype = 0;
                                systemData.displayValue = "";
                            }
                            else
                            {
                                customerData.cardtype = (int)systemData.value;
                                string statement_cardtype = string.Format("SELECT {0} FROM {1}{2} WHERE {3}={4};", DB_ColumnNames.NAME, dBConfiguration.schema, DB_Tables.CARDTYPE, DB_ColumnNames.CARDTYPE_ID, (int)systemData.value);
                                List<object> cardtypeRes = database.SingleSelect(statement_cardtype);
                                if (cardtypeRes.Count == 1 && cardtypeRes[0] != null)
                                {
                                    systemData.displayValue = cardtypeRes[0] as string;
                                }
                                else
                                {
                                    systemData.displayValue = "";
                                    customerData.cardtype = 0;
                                }
                            }
                            break;
                        case ESystemField.sys_pictureData:

                            if (systemData.value != null)
                            {
                                byte[] imgByte = (byte[])systemData.value;
                                if (imgByte.Length > 1)
                                {
                                    Image img = null;
                                    try
                                    {
                                        using (var ms = new MemoryStream(imgByte))
                                        {
                                            img = Image.FromStream(ms);
                                            string pictureString = ImgProcWrapper.GetImageString((Bitmap)img, "");

                                            systemData.displayValue = pictureString;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        systemData.displayValue = "";
                                    }

                                }
                                else
                                {
                                    systemData.displayValue = "";
                                }
                            }
                            else
                            {
                                systemData.displayValue = "";
                            }
                            break;
                        case ESystemField.sys_signature:

                            if (systemData.value != null)
                            {
                                byte[] imgByte = (byte[])systemData.value;
                                if (imgByte.Length > 1)
                                {
                                    Image img = null;
                                    try
                                    {
                                        using (var ms = new MemoryStream(imgByte))
                                        {
                                            img = Image.FromStream(ms);
                                        }
                                        string signatureString = ImgProcWrapper.GetImageString((Bitmap)img, "");

                                        systemData.displayValue = signatureString;
                                    }
                                    catch (Exception)
                                    {
                                        systemData.displayValue = "";
                                    }

                                }
                                else
                                {
                                    systemData.displayValue = "";
                                }
                            }
                            else
                            {
                                systemData.displayValue = "";
                            }
                            break;
                        case ESystemField.sys_createUserId:
                            //check if value == null 
                            if (systemData.value == null || (int)systemData.value == 0)
                            {
                                systemData.displayValue = "";
                            }
                            else
                            {
                                string statement_printjob = string.Format("SELECT {0} FROM {1}{2} WHERE {3}={4};", DB_ColumnNames.USERNAME, dBConfiguration.schema, DB_Tables.SYSTEM_USER, DB_ColumnNames.USER_ID, (int)systemData.value);
                                List<object> printserverName = database.SingleSelect(statement_printjob);
                                if (printserverName.Count == 1 && printserverName[0] != null)
                                {
                                    systemData.displayValue = printserverName[0] as string;
                                }
                                else
                                {
                                    systemData.displayValue = "";
                                }
                            }
                            break;
                        case ESystemField.sys_createDate:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_UID1:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_UID2:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_printUserId:
                            //check if value == null
                            if (systemData.value == null || (int)systemData.value == 0)
                            {
                                systemData.displayValue = "";
                            }
                            else
                            {
                                string statement_printserver = string.Format("SELECT {0} FROM {1}{2} WHERE {3}={4};", DB_ColumnNames.USERNAME, dBConfiguration.schema, DB_Tables.SYSTEM_USER, DB_ColumnNames.USER_ID, (int)systemData.value);
                                List<object> printserverName = database.SingleSelect(statement_printserver);
                                if (printserverName.Count == 1 && printserverName[0] != null)
                                {
                                    systemData.displayValue = printserverName[0] as string;
                                }
                                else
                                {
                                    systemData.displayValue = "";
                                }
                            }
                            break;
                        case ESystemField.sys_printDateTime:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_mail:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_updateUserId:
                            if (systemData.value == null || (int)systemData.value == 0)
                            {
                                systemData.displayValue = "";
                            }
                            else
                            {
                                string statement_printer = string.Format("SELECT {0} FROM {1}{2} WHERE {3}={4};", DB_ColumnNames.USERNAME, dBConfiguration.schema, DB_Tables.SYSTEM_USER, DB_ColumnNames.USER_ID, (int)systemData.value);
                                List<object> printserverName = database.SingleSelect(statement_printer);
                                if (printserverName.Count == 1 && printserverName[0] != null)
                                {
                                    systemData.displayValue = printserverName[0] as string;
                                }
                                else
                                {
                                    systemData.displayValue = "";
                                }
                            }
                            break;
                        case ESystemField.sys_updateDate:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_expiryDate:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_encodingUserId:
                            if (systemData.value == null || (int)systemData.value == 0)
                            {
                                systemData.displayValue = "";
                            }
                            else
                            {
                                string statement_controller = string.Format("SELECT {0} FROM {1}{2} WHERE {3}={4};", DB_ColumnNames.USERNAME, dBConfiguration.schema, DB_Tables.SYSTEM_USER, DB_ColumnNames.USER_ID, (int)systemData.value);
                                List<object> printserverName = database.SingleSelect(statement_controller);
                                if (printserverName.Count == 1 && printserverName[0] != null)
                                {
                                    systemData.displayValue = printserverName[0] as string;
                                }
                                else
                                {
                                    systemData.displayValue = "";
                                }
                            }
                            break;
                        case ESystemField.sys_encodingDateTime:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;
                        case ESystemField.sys_photoTakenDateTime:
                            systemData.displayValue = systemData.value == null ? "" : systemData.value.ToString();
                            break;

                        default:
                            break;
                    }

                }
            }

            if (disconnect)
            {
                database.Disconnect();
            }

            //load picture from file

            try
            {
                // The file picture is loaded only when loadImage is true. With false, the try body
                // does nothing.
                if (loadImage)
                {
                    PictureFromFileWrapper pictureFromFileWrapper = new PictureFromFileWrapper(frmMainApp.GetSysConfig().pictureConfig);
                    pictureFromFileWrapper.GetPictureFromFile(ref customerData);
                }
            }
            catch (Exception)
            {

            }

        }
        /// <summary>
        /// Connects only when needed, lets database.GetCustomerEntry fill customerData by
        /// reference, and disconnects only if this call connected.
        /// </summary>
        public void GetCustomerEntryData(ref CCustomerData customerData)
        {

            bool disconnect = false;
            if (!database.isConnected())
            {
                database.Connect();
                disconnect = true;
            }

            database.GetCustomerEntry(ref customerData);

            if (disconnect)
            {
                database.Disconnect();
            }
        }
        /// <summary>
        /// Uses the same conditional connect pattern. The name comes from
        /// database.GetPictureNameFromCustomerTable and is returned unchanged.
        /// </summary>
        public string GetPictureNameFromCustomerTable(string customerID,PictureConfiguration config)
        {
            bool disconnect = false;
            if (!database.isConnected())
            {
                database.Connect();
                disconnect = true;
            }

            string name = database.GetPictureNameFromCustomerTable(customerID,config);

            if (disconnect)
            {
                database.Disconnect();
            }
            return name;
        }
        /// <summary>
        /// Unlike the methods around it, this always calls Connect before the update and Disconnect
        /// after it, whatever the connection state was.
        /// </summary>
        public void UpdatePictureNameInCustomerTable(string Id, string column,string value)
        {
            database.Connect();
            database.UpdatePictureNameInCustomerTable(Id,column, value);
            database.Disconnect();
        }

        /// <summary>
        /// Returns the values database.SelectValues gives for the listed columns of one customer
        /// id, with customerTable passed through unchanged.
        /// </summary>
        public List<string> SelectValues(List<string> colums, string customerId, bool customerTable = true)
        {
            List<string> result = new List<string>();
            try
            {
                bool disconnect = false;
                if (!database.isConnected())
                {
                    disconnect = true;
                    database.Connect();
                }

                result = database.SelectValues(colums, customerId, customerTable);

                if (disconnect)
                {
                    database.Disconnect();
                }
            }
            catch (Exception)
            {
                // On any exception, Disconnect is called even if the caller had opened the
                // connection, and result is returned. If the failure came from Connect or
                // SelectValues, result is still the empty list created above.
                database.Disconnect();
            }

            return result;
        }

        /// <summary>
        /// Reports whether the entry for customerID under the active table id has a non-null value
        /// in the CATEGORY_FIELD column of the customer data table. It makes no Connect call of its
        /// own.
        /// </summary>
        public bool CustomerContainsCardtype(string customerID)
        {
            //should only be used for CustomerEntry with one cardtype attribute not several

            bool result = true;

            // A null customerID stays null through ?., and string.Format writes null as empty
            // text, so the query then looks for an empty table id. Single quotes in the id are
            // doubled.
            string statement = string.Format("SELECT {0} FROM {1}{2} ", RequiredCustomerFields.CATEGORY_FIELD, dBConfiguration.schema, DB_Tables.CUSTOMER_DATA) +
            string.Format("WHERE {0}='{1}' AND {2}={3};", CustomerTableReference.CUSTOMER_TABLE_ID, customerID?.Replace("'", "''"), CustomerTableReference.CUSTOMER_MAPPING_ID, frmMainApp.GetSysConfig().activeTableID);

            List<object> res = database.SingleSelect(statement);
            // No value gives false, and a single null value gives false. Any other shape gives
            // true, because result is never changed from true.
            if (res.Count == 0)
            {
                return false;
            }
            else if (res.Count == 1 && res[0] == null)
            {
                return false;
            }
            else
            {
                return result;
            }
        }
        /// <summary>
        /// Forwards to database.CustomerTableContainsCardtype without opening or closing the
        /// connection here.
        /// </summary>
        public bool CustomerTableContainsCardtype(string customerId,string cardtypeColumn)
        {
            return database.CustomerTableContainsCardtype(customerId, cardtypeColumn);
        }
        
        /// <summary>
        /// Merges the ids found by the system-table search and by the customer-table search into
        /// the final list. allCust and allSys hold every id of the two tables. sortbySystem chooses
        /// which found set is enumerated, and so which side's ids lead. The flag checks below are
        /// tried in order, and the first matching branch returns.
        /// </summary>
        public static List<string> GetFinalSearchResult(List<string> foundSystemIDs, List<string> foundCustomerIDs, List<DbFilterElement> filterList, bool sortbySystem,List<string> allCust,List<string> allSys, bool cardtypeInCustomerTable = false)
        {
            //die ids die in allCust, aber nicht in allSys stehen
            List<string> DIFFLIST = allCust.Except(allSys).ToList(); //Alle CustomerIDs die nicht im SystemEntry vorkommen => sprich Eintraege in der Customertabelle die nicht in der Systemtabelle stehen
            // DIFFLIST_CustAndFound holds the found customer ids that have no system entry.
            // Example: allCust A, B, C; allSys A; foundCustomerIDs A, B. This gives DIFFLIST B, C
            // and DIFFLIST_CustAndFound B.
            List<string> DIFFLIST_CustAndFound = foundCustomerIDs.Intersect(DIFFLIST).ToList(); //alle ids die in der customer Tabelle stehen wo gesucht wird und die nicht in der Systemtabelle stehen

            //mache aus den List IDs Hashsets
            var foundSystemIDsHash = new HashSet<string>(foundSystemIDs);
            // The hash sets drop duplicate ids and give constant-time Contains checks for the
            // Where filters below.
            var foundCustomerIDsHash = new HashSet<string>(foundCustomerIDs);
            var DIFFLISTHash = new HashSet<string>(DIFFLIST_CustAndFound);
            var allCustHash = new HashSet<string>(allCust);
            var allSysHash = new HashSet<string>(allSys);

            //checke welche Such-optionen

            //allow to search without filter like jalrilin 1 => fieldData.systemColumn.custom = true;
            bool hasSystemFilter = false;
            bool hasCustomerTableFilter = false;

            // A system filter counts only if it has a systemColumn and a filterType other than
            // NONE. The first such element is enough to set the flag.
            foreach (var fieldData in filterList)
            {
                if (fieldData.systemColumn != null && fieldData.filterType != DbFilterElementType.NONE)
                {
                    //auf jeden Fall wieder korrekt wenn filter eingegeben wird
                    hasSystemFilter = true;
                    break;
                }
            }
            // A customer-table filter counts only if it has a customerColumn and a filterType
            // other than NONE.
            foreach (var fieldData in filterList)
            {
                if (fieldData.customerColumn != null && fieldData.filterType != DbFilterElementType.NONE)
                {
                    //auf jeden Fall wieder korrekt wenn filter eingegeben wird
                    hasCustomerTableFilter = true;
                    break;
                }
            }


            //suche auf der Customer Tabelle und es existiert keine Systementry => DIFFLIST
            //suche auf der Systemtabelle und es existiert keine Customerentry => also die die in DIFFLIST_CustAndFound vorhanden sind.
            //Wird nach Cardtyp geseucht? und darf der User nach Cardtypen (bzw. Cardtypgruppen) suchen
            bool hasCardTypeFilter = false;
            bool hasCardTypeFilterEquals = false;
            bool isCustomerTableFilter = false;
            // These flags are only ever set, never cleared. A CARDTYPE element sets
            // hasCardTypeFilter, and also hasCardTypeFilterEquals when its condition is VALUE.
            // Either way the break that follows ends the whole loop, so later elements are not
            // examined.
            foreach (var field in filterList)
            {
                //checke welches Cardtype-Keyword vorhanden ist
                if (field.filterType == DbFilterElementType.CARDTYPE)
                {
                    hasCardTypeFilter = true;
                    if (field.condition != DbFilterCondition.VALUE)
                        break;
                    else
                    {
                        hasCardTypeFilterEquals = true;
                        break;
                    }
                }
                if (field.systemColumn != null && field.systemColumn.systemField == ESystemField.sys_cardTypeId)
                {
                    // A sys_cardTypeId system filter linked to a customer column looks for an
                    // OTHER filter on the customer column whose name matches customerColumnLink. A
                    // match marks the card type filter as lying in the customer table and sets the
                    // equals flag for VALUE. Its break ends only this inner search, so the outer
                    // loop continues.
                    if (field.linkedToCustomer && field.customerColumnLink != null && !field.customerColumnLink.Equals(""))
                    {
                        foreach (var field2 in filterList)
                        {
                            if(field2.customerColumn!=null && field2.customerColumn.name.Equals(field.customerColumnLink) && field2.filterType == DbFilterElementType.OTHER)
                            {
                                isCustomerTableFilter = true;
                                hasCardTypeFilter = true;
                                if (field2.condition != DbFilterCondition.VALUE)
                                    break;
                                else
                                {
                                    hasCardTypeFilterEquals = true;
                                    break;
                                }
                            }
                        }
                            
                    }
                        
                }
            }
            //hier muss ich auf den cardtype bzw. cardtypeGroupType eingehen
            if (hasCardTypeFilter && hasCardTypeFilterEquals)
            {
                //hier ist die Intelligenz, dann soll es nicht die Union von System und Customer sein, sondern nur das jeweilige 
                //alos hier gebe ich die intersection weil form search immer der fall ist
                if (sortbySystem)
                    return foundSystemIDsHash.Where(id => foundCustomerIDsHash.Contains(id) || DIFFLISTHash.Contains(id)).ToList();
                else
                {
                    // This is reached when a VALUE card type filter is present and sortbySystem is
                    // false. The sortbySystem case above keeps system hits that are also customer
                    // hits or customer ids without a system entry. Here, a card type filter in the
                    // customer table returns the customer hits unchanged. Otherwise, customer hits
                    // are kept if they are also system hits or lack a system entry. Example:
                    // foundSystem A, foundCustomer A, B, difference set B. The filter keeps A and
                    // B, while the sortbySystem path gives only A.
                    if (isCustomerTableFilter)
                    {
                        //schoener return ergebnis von bisher dachte ich dass die customer table mehr werte rausschmeisst aber hat keine Auswirkungen.
                        return foundCustomerIDsHash.ToList();
                    }
                    else
                        return foundCustomerIDsHash.Where(id => foundSystemIDsHash.Contains(id) || DIFFLISTHash.Contains(id)).ToList();
                }
            }

            //bei "authoritycheck For usercategory" muss hier auf jeden Fall !hasCardtypeFilter exeuted werden
            if (!hasCardTypeFilter && frmMainApp.GetCurrentUser().userRole.cardTypesList.Count == 0)
            {
                // This is taken when there is no card type filter and the current user's role
                // lists no card types. The result rules are the same as for the VALUE card type
                // case above.
                if (sortbySystem)
                    return foundSystemIDsHash.Where(id => foundCustomerIDsHash.Contains(id) || DIFFLISTHash.Contains(id)).ToList();
                else
                {
                    // Somit entsteht immer das Problem das die Suche der Systemtabelle durch die suche der Customertable verdraengt wird
                    //wenn !hasCardtypeFilter und es ein m√∂glicher filter in der Customertable vorhanden ist
                    //bedeutet es dass select * From System where table = 1also schafft viel Arbeit von durch .where() end ergebnisse aber am Ende nichts an der Users Sicht aendert.
                    if (isCustomerTableFilter)
                    {
                        return foundCustomerIDsHash.ToList();
                    }
                    else
                        return foundCustomerIDsHash.Where(id => foundSystemIDsHash.Contains(id) || DIFFLISTHash.Contains(id)).ToList();
                }
            }
            //if searching for cardtype but not equals without custTableFilter => isCustomerTableFilter => foundCustomerIDsHash
            if(hasCardTypeFilter && !hasCardTypeFilterEquals)
            {
                // This handles a card type filter with a condition other than VALUE, and the
                // difference set plays no part here. With sortbySystem, a card type filter in the
                // customer table merges both sides through Union with the system ids first.
                // Without one, only ids found on both sides remain.
                if (sortbySystem)
                {

                    if (isCustomerTableFilter)
                    {
                        return foundSystemIDsHash.Union(foundCustomerIDsHash).ToList();//hier muesste es eigentlich genau die ergebnismenge der Customertable sein.
                    }
                    return foundSystemIDsHash.Intersect(foundCustomerIDsHash).ToList();//hier sollten eigentlich alle versions wieder gleich sein wie im vorherigen
                }
                else
                {


                    // Without sortbySystem, a card type filter in the customer table returns the
                    // customer hits as they are. Otherwise the result is the customer hits that
                    // are also system hits.
                    if (isCustomerTableFilter)
                    {
                        //schoener return ergebnis von bisher dachte ich dass die customer table mehr werte rausschmeisst aber hat keine Auswirkungen.
                        return foundCustomerIDsHash.ToList();
                    }
                    return foundCustomerIDsHash.Intersect(foundSystemIDsHash).ToList(); 
                    //alle wichtigen Suchen vom System aus haben mit Cardtype also haben (suche auf EntryId) oder es besteht ein verlinkter quer filter. Damit waere es eigentlich sauberer
                    //nur auf die Systemtabelle zu suchen
                }
            }
            // This handles no card type filter while the user's role lists card types. Sorting by
            // system keeps the same filtered system set as above. Otherwise, when
            // cardtypeInCustomerTable is true, a system filter forces the intersection, and
            // without one the customer hits are returned as they are. When cardtypeInCustomerTable
            // is false, customer hits must be system hits or lack a system entry.
            if (!hasCardTypeFilter && frmMainApp.GetCurrentUser().userRole.cardTypesList.Count > 0)
            {
                if (sortbySystem)
                    return foundSystemIDsHash.Where(id => foundCustomerIDsHash.Contains(id) || DIFFLISTHash.Contains(id)).ToList();
                else
                {
                    if (cardtypeInCustomerTable)
                    {
                        if (hasSystemFilter)
                        {
                            return foundCustomerIDsHash.Intersect(foundSystemIDsHash).ToList();
                        }
                        else
                        {
                            // it only has cardtype filter
                            return foundCustomerIDsHash.ToList(); 
                        }

                    }
                    else
                    {
                        return foundCustomerIDsHash.Where(id => foundSystemIDsHash.Contains(id) || DIFFLISTHash.Contains(id)).ToList();
                    }
                }

            }
            // With filters on both tables, only ids found on both sides are returned, enumerated
            // from the set that sortbySystem chooses.
            if (hasSystemFilter && hasCustomerTableFilter)
            {
                if (sortbySystem)
                    //das klappt eigentlich schon
                    //weil customertable not custom ist sind die DIFFLIST und foundSystemIDsHash default
                    
                    return foundSystemIDsHash.Intersect(foundCustomerIDsHash).ToList();
                else
                {
                    //auf jeden fall wieder korrekt, macht einen unterschied deshalb hier nur
                    return foundCustomerIDsHash.Intersect(foundSystemIDsHash).ToList();
                }
            }
            //wenn System nur also Cusomertable wegen Cardtype-Filter fuer Ergebnism√∂glichkeiten
            //eingeschraenkt sind aber aber auf der Systemseite kein restulte zusaetzlich eingeschraenkt werden
            //=> customerresult gibt ein ergebnis bezogen auf die Systemresults
            if (hasSystemFilter)
            {
                // With a filter on only one side, that side's hits are returned as they are.
                return foundSystemIDsHash.ToList();
            }
            if (hasCustomerTableFilter)
            {
                return foundCustomerIDsHash.ToList();
            }
            // With no active filter on either side, both found sets are merged through Union. The
            // set chosen by sortbySystem comes first, and duplicates are dropped.
            if (sortbySystem)
                return foundSystemIDsHash.Union(foundCustomerIDsHash).ToList();
            else
                return foundCustomerIDsHash.Union(foundSystemIDsHash).ToList();

        }
        /// <summary>
        /// True only for BINARY, VARBINARY, VARCHAR and NVARCHAR. Every other type gives false,
        /// including DATE and UNDEFINED, even though SelectTop100 also turns UNDEFINED values into
        /// strings.
        /// </summary>
        private bool isTextColumn(DB_DataType type)
        {
            bool result = false;
            switch(type)
            {
                case DB_DataType.BINARY:
                case DB_DataType.VARBINARY:
                case DB_DataType.VARCHAR:
                case DB_DataType.NVARCHAR:
                    result = true;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Forwards to database.SearchCustomerData with the same arguments, including filteredIDs
        /// unchanged, and does no connection handling here.
        /// </summary>
        public List<string> SearchCustomerData(SystemConfiguration sysConfig, DbSearchRequest searchData,List<string> filteredIDs)
        {
           return database.SearchCustomerData(sysConfig, searchData, filteredIDs);
  
        }
    }
}
