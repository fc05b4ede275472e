/*
 * Reads and writes card types, card categories and customer records through the shared database
 * object, wrapping each call between Connect and Disconnect. Several methods open a connection
 * only when none is open and close only the one they opened, so they can run inside a caller's
 * open session; others connect and disconnect on every call. Card-type lists are loaded in full
 * and then filtered in memory by the saved category and the current user's role, then enriched
 * with coding information when the webservice option is on. Deleting a card type or category
 * removes or resets dependent rows with separately built SQL statements. The static Set helpers
 * edit a CCustomerData's systemDataList by finding the entry whose column carries a given
 * ESystemField, and InitCustomerDataObject builds that list so those helpers have entries to find.
 */
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Language;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using System;
using System.Collections.Generic;

namespace NorvaLix.src.Database
{
    /// <summary>
    /// A wrapper / layer between the database and the application to provide a unified interface for
    /// database calls.
    /// Different DBs provide the ability to receive / send SQL-Comands.
    /// DatabaseWrapper defines SQL-Commands to receive or send data from/to the DB.
    /// </summary>
    public partial class DatabaseWrapper
    {
        #region Methods
        #region cardtype
        /// <summary>
        /// Returns a cardtype by its id from the database.
        /// </summary>
        /// <param name="id">The id of the cardtype that is returned.</param>
        public IDO360_CardType GetCardtype(int id, bool withVer = false, int ver = 0, bool withCoding = true, bool withXml = true)
        {
            IDO360_CardType cardtype = new IDO360_CardType();
            // disconnect records whether this call opened the connection; only a connection opened
            // here is closed at the end, so a caller that already holds an open session keeps it.
            bool disconnect = false;
            if (!database.isConnected())
            {
                database.Connect();
                disconnect = true;
            }
            // withVer, ver and withXml are forwarded to the database layer; withCoding is not
            // passed on and only controls the webservice step below.
            cardtype = database.GetCardtype(id, withVer, ver, withXml);
            // Temp fields are looked up by the requested id while the connection opened above is
            // still open.
            cardtype.SetTempFields(this.GetTempFieldsForLayout(id));

            // Coding information is fetched only when both the withCoding argument and the system
            // configuration flag are true, and it is keyed by the cardTypeId the database
            // returned. An exception from this lookup is not caught here, unlike the per-card
            // catch in GetLayouts.
            if(withCoding && frmMainApp.GetSysConfig().useUniC10Webservice)
            {
                cardtype.uniC10CodingInfo = this.GetUniC10CodingInformation(cardtype.cardTypeId);
            }

            if (disconnect)
            {
                database.Disconnect();
            }
            return cardtype;
        }
        /// <summary>
        /// Loads every card type, then filters in memory: by the saved current category when
        /// categories are enabled, then by the current user's role unless ignoreUser is set, and
        /// finally attaches webservice coding info to each remaining card. The connection is
        /// released before filtering, which reads only configuration, settings and the in-memory
        /// user.
        /// </summary>
        public List<IDO360_CardType> GetLayouts(bool withoutLayoutFile = false, bool withCoding = true, bool ignoreUser = false)
        {
            List<IDO360_CardType> cardtypes = new List<IDO360_CardType>();
            bool disconnect = false;
            if (!database.isConnected())
            {
                disconnect = true;
                database.Connect();
            }
            // withoutLayoutFile is passed to the database layer; withCoding and ignoreUser only
            // affect the steps after loading.
            cardtypes = database.GetCardTypes(withoutLayoutFile);

            if (disconnect)
            {
                database.Disconnect();
            }
            if (frmMainApp.GetSysConfig().useCategory)
            {
                int selected_cat = Properties.Settings.Default.CurrentCat;
                // Iterating backward keeps RemoveAt from shifting unvisited items; e.g. catIds
                // [2,3,2] with CurrentCat 2 checks index 2 (kept), index 1 (removed), index 0
                // (kept), leaving two cards.
                for (int i = cardtypes.Count - 1; i >= 0; i--)
                {
                    if (cardtypes[i].catId != selected_cat)
                    {
                        cardtypes.RemoveAt(i);
                    }
                }
            }
            if (!ignoreUser)
            {
                IDO360_User user = frmMainApp.GetCurrentUser();
                // With no current user the method returns right here, so both the role filter and
                // the coding step are skipped and only the category filter has been applied.
                if (user == null) return cardtypes;
                // A card survives only if its cardTypeId appears in the role's cardTypesList;
                // matching is by id, not by object reference, and takes list size times role list
                // size comparisons.
                for (int i = cardtypes.Count - 1; i >= 0; i--)
                {
                    bool contains = false;
                    foreach (IDO360_CardType c in user.userRole.cardTypesList)
                    {
                        if (c.cardTypeId == cardtypes[i].cardTypeId) { contains = true; break; }
                    }
                    if (!contains) cardtypes.RemoveAt(i);
                }
            }

            if(withCoding)
            {
                foreach (IDO360_CardType c in cardtypes)
                {
                    // A failed lookup is handled per card: its coding info becomes null and
                    // codingFiles an empty list, and the loop continues with the next card.
                    try
                    {
                        // The configuration flag is read for each card; when it is false the loop
                        // changes nothing.
                        if (frmMainApp.GetSysConfig().useUniC10Webservice) c.uniC10CodingInfo = this.GetUniC10CodingInformation(c.cardTypeId);
                    }
                    catch (Exception)
                    {
                        c.uniC10CodingInfo = null;
                        c.codingFiles = new List<CodingFile>();
                    }
                }
            }
            return cardtypes;
        }
        /// <summary>
        /// Determines whether a cardtype with a specific name exists.
        /// </summary>
        /// <param name="cardType">The name of the cardtype to check.</param>
        public bool CardTypeExists(string cardType)
        {
            bool retVal;
            // Unlike GetCardtype, this connects and disconnects unconditionally around the name
            // check.
            database.Connect();
            retVal = database.CardTypeExists(cardType);
            database.Disconnect();
            return retVal;
        }
        /// <summary>
        /// Creates a new cardtype entry in the database.
        /// </summary>
        /// <param name="newCard">The new cardtype to create.</param>
        public void CreateNewCardType(ref IDO360_CardType newCard, bool WebServiceErr = false)
        {
            database.Connect();
            // The card is passed by ref, so newCard after this call is what the database layer
            // left in it; the cardTypeId read below for the relation rows and the protocol comes
            // from there.
            database.InsertNewCardType(ref newCard);
            database.Disconnect();
            // Exceptions anywhere in this block are caught and ignored; the card row inserted
            // above stays in place whether or not the relation rows were written.
            try
            {
                //This is different for each user, so we have to update the relations
                int roleId = frmMainApp.GetCurrentUser().userRole.roleId;
                // Adding the card to the in-memory role list lets the role filter in GetLayouts
                // include it without reloading the user.
                frmMainApp.GetCurrentUser().userRole.cardTypesList.Add(newCard);
                // Links the current role to the new card type; the schema string is concatenated
                // directly before the table name, so it must carry its own separator, and here it
                // is used without the Oracle check applied in other methods.
                string sqlString = String.Format("INSERT INTO {0}{1} ({2}, {3}) ", dBConfiguration.schema, DB_Tables.USERGROUP_CARDTYPE, DB_ColumnNames.USERGROUP_ID, DB_ColumnNames.CARDTYPE_ID) +
                                   String.Format("VALUES ({0},{1});", roleId, newCard.cardTypeId);
                database.Connect();
                database.ExecuteSQLQuery(sqlString);
                database.Disconnect();
                // Role 1 also receives a link; the check avoids writing the same pair twice. E.g.
                // roleId 4 and card 17 insert (4,17) and (1,17), while roleId 1 inserts only
                // (1,17).
                if (roleId != 1)
                {
                    sqlString = String.Format("INSERT INTO {0}{1} ({2}, {3}) ", dBConfiguration.schema, DB_Tables.USERGROUP_CARDTYPE, DB_ColumnNames.USERGROUP_ID, DB_ColumnNames.CARDTYPE_ID) +
                                       String.Format("VALUES (1,{0});", newCard.cardTypeId);
                    database.Connect();
                    database.ExecuteSQLQuery(sqlString);
                    database.Disconnect();
                }
            }
            catch (Exception) { }
            try
            {
                // Records the creation in the protocol after the relations; the empty text, the 1
                // and the null are passed as they stand, and any failure is ignored.
                ProtocolWrapper.CreateProtocolEntry(DataStructures.UserAction.CREATE_CARDTYPE, DataStructures.ProtocolDesc.None, "", 1, newCard.cardTypeId, null);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Updates a cardtype entry in the database.
        /// </summary>
        /// <param name="card">The cardtype to update.</param>
        public void UpdateCardtype(IDO360_CardType card, bool WebServiceErr = false)
        {
            // Connects and disconnects unconditionally around the update; WebServiceErr is not
            // used in this method.
            database.Connect();
            database.UpdateCardType(card);
            database.Disconnect();
        }
        /// <summary>
        /// Updates the version of a cardtype in the database
        /// </summary>
        /// <param name="card">The cardtype that is updated.</param>
        /// <param name="updateStringOnly">Determines whether only the XML-string or the image data of the cardtype is updated.</param>
        public void UpdateCardTypeVersion(IDO360_CardType card, bool updateStringOnly = false)
        {
            database.Connect();
            // updateStringOnly is forwarded unchanged to the database layer, which decides what is
            // written.
            database.UpdateCardTypeVersion(card, updateStringOnly);
            database.Disconnect();
        }
        /// <summary>
        /// Deletes a cardtype entry from the database.
        /// </summary>
        /// <param name="card">The cardtype to delete.</param>
        public void DeleteCardType(IDO360_CardType card)
        {
            try
            {
                // The protocol entry is written before any row is deleted, and a failure to write
                // it does not stop the deletion.
                ProtocolWrapper.CreateProtocolEntry(DataStructures.UserAction.DELETE_CARDTYPE, DataStructures.ProtocolDesc.None, "", 1, card.cardTypeId, null);
            }
            catch (Exception) { }
            int id = card.cardTypeId;

            //Delete rights
            string sqlString = "DELETE FROM {0}{1} WHERE {2}={3};";
            // The schema prefix is dropped on Oracle, and a null schema becomes an empty prefix
            // otherwise. E.g. with schema "s." and id 5 the statement reads DELETE FROM
            // s.<cardtype table> WHERE <cardtype id column>=5;.
            string sqlStr = string.Format(sqlString, database.GetDbType() != DB_TYPE.oracle ? (dBConfiguration.schema ?? "") : "",
                DB_Tables.CARDTYPE, DB_ColumnNames.CARDTYPE_ID, id);
            database.Connect();
            // Each statement in this method runs in its own Connect/Disconnect pair and they are
            // not grouped, so an exception stops the sequence with the earlier deletes already
            // applied.
            database.ExecuteSQLQuery(sqlStr);
            database.Disconnect();

            //Delete in relations
            sqlString = "DELETE FROM {0}{1} WHERE {2}={3};";
            // Removes every role-to-card-type link for this id, so no role keeps the deleted card
            // in its stored list.
            sqlStr = string.Format(sqlString, database.GetDbType() != DB_TYPE.oracle ? (dBConfiguration.schema ?? "") : "",
                DB_Tables.USERGROUP_CARDTYPE, DB_ColumnNames.CARDTYPE_ID, id);
            database.Connect();
            database.ExecuteSQLQuery(sqlStr);
            database.Disconnect();

            //Delete Protocol entries
            sqlString = "DELETE FROM {0}{1} WHERE {2}={3};";
            // Protocol rows referencing the card type are removed through the same CARDTYPE_ID
            // column name used for the relation table.
            sqlStr = string.Format(sqlString, database.GetDbType() != DB_TYPE.oracle ? (dBConfiguration.schema ?? "") : "",
                DB_Tables.PROTOCOL, DB_ColumnNames.CARDTYPE_ID, id);
            database.Connect();
            database.ExecuteSQLQuery(sqlStr);
            database.Disconnect();

            //Delete TempField Relations
            sqlString = "DELETE FROM {0}{1} WHERE {2}={3};";
            // Table and column names are written as literals here rather than taken from DB_Tables
            // or DB_ColumnNames.
            sqlStr = string.Format(sqlString, database.GetDbType() != DB_TYPE.oracle ? (dBConfiguration.schema ?? "") : "",
                "IDO_TempFieldLayout", "CardLayoutId", id);
            database.Connect();
            database.ExecuteSQLQuery(sqlStr);
            database.Disconnect();

            //Remove RequiredFields
            sqlString = "UPDATE {0}{1} ";
            sqlStr = string.Format(sqlString, database.GetDbType() != DB_TYPE.oracle ? (dBConfiguration.schema ?? "") : "",
                DB_Tables.CUSTOMER_DATA);
            // Customers holding this card type are kept but their CATEGORY_FIELD is set to 0, the
            // column AddSystemType maps sys_cardTypeId to; GetCustomerCardtype then returns 0 for
            // them, the same value it returns when no row matches.
            sqlStr = sqlStr + string.Format("SET {0}=0 WHERE {1}={2};", RequiredCustomerFields.CATEGORY_FIELD, RequiredCustomerFields.CATEGORY_FIELD, id);
            database.Connect();
            database.ExecuteSQLQuery(sqlStr);
            database.Disconnect();
        }
        /// <summary>
        /// Counts customers per card type in the active mapping table, returning card type id (the
        /// CATEGORY_FIELD value) mapped to row count; rows with a null card type are excluded by
        /// the WHERE clause.
        /// </summary>
        public Dictionary<int, int> GetCustomerCounter(DRAROTIA.Core.Models.SystemConfiguration config)
        {
            Dictionary<int, int> counter = new Dictionary<int, int>();
            // Column and table names are bracket-quoted in this query, unlike most other
            // statements in this class.
            string sqlString = String.Format("SELECT COUNT([{0}]),[{1}] ", RequiredCustomerFields.CATEGORY_FIELD, RequiredCustomerFields.CATEGORY_FIELD);
            sqlString = sqlString + String.Format("FROM {0}[{1}] ", database.GetDbType() != DB_TYPE.oracle ? (dBConfiguration.schema ?? "") : "", DB_Tables.CUSTOMER_DATA);
            sqlString = sqlString + String.Format("WHERE ([{0}] IS NOT NULL AND {1}={2}) ",
                RequiredCustomerFields.CATEGORY_FIELD,
                CustomerTableReference.CUSTOMER_MAPPING_ID,
                config.activeTableID);
            sqlString = sqlString + String.Format("GROUP BY [{0}];", RequiredCustomerFields.CATEGORY_FIELD);
            database.Connect();
            List<List<object>> rows = database.Select(sqlString);
            database.Disconnect();
            foreach(List<object> row in rows)
            {
                // row[0] is the COUNT and row[1] the grouped id, following the SELECT order; both
                // casts require the driver to return int. GROUP BY yields each id once, so Add
                // meets no duplicate key. E.g. rows (3,7) and (1,9) give {7:3, 9:1}.
                counter.Add((int)row[1], (int)row[0]);
            }
            return counter;
        }
        public Dictionary<int, int> GetCustomerCounterFromTable(CustomerField cardtypeField, List<IDO360_CardType> cards, DRAROTIA.Core.Models.SystemConfiguration config)
        {
            Dictionary<int, int> counter = new Dictionary<int, int>();
            database.Connect();
            // Delegates to the database layer with the configured customer table name; the empty
            // dictionary created above is replaced by the returned one.
            counter = database.GetCustomerCounterFromTable(cardtypeField, cards, config.customerTable);
            database.Disconnect();
            return counter;
        }
        #endregion
        #region categories
        public List<IDO360_CardCategory> GetCategories()
        {
            List<IDO360_CardCategory> cats = new List<IDO360_CardCategory>();
            string sqlString = String.Format("SELECT {0}, {1}, {2} ", Col_CardCategory.ID, Col_CardCategory.NAME, Col_CardCategory.DESCRIPTION);
            // Only id, name and description are read; the same Oracle schema rule as in
            // DeleteCardType applies.
            sqlString = sqlString + String.Format("FROM {0}{1};", database.GetDbType() != DB_TYPE.oracle ? (dBConfiguration.schema ?? "") : "", DB_Tables.CARD_CATEGORY);
            database.Connect();
            List<List<object>> rows = database.Select(sqlString);
            database.Disconnect();
            foreach (List<object> row in rows)
            {
                // Cells follow the SELECT order: id, name, description; the id cast requires an
                // int, and a null name or description becomes an empty string.
                int id = (int)row[0];
                string name = row[1] != null ? row[1] as string : "";
                string desc = row[2] != null ? row[2] as string : "";
                IDO360_CardCategory c = new IDO360_CardCategory();
                c.id = id;
                c.name = name;
                c.description = desc;
                cats.Add(c);
            }
            return cats;
        }
        public void CreateNewCategory(IDO360_CardCategory cat)
        {
            // Name and description pass through EscStr inside single quotes, and a null
            // description is stored as an empty string. No id column is listed, so the new row's
            // id comes from the database, and the schema is used without the Oracle check.
            string sqlString = String.Format("INSERT INTO {0}{1} ", dBConfiguration.schema, DB_Tables.CARD_CATEGORY) +
                               String.Format("({0},{1}) ", Col_CardCategory.NAME, Col_CardCategory.DESCRIPTION) +
                               "VALUES ('" + EscStr(cat.name) + "','" + EscStr(cat.description ?? "") + "');";
            database.Connect();
            database.ExecuteSQLQuery(sqlString);
            database.Disconnect();
        }
        public void UpdateCategory(IDO360_CardCategory cat)
        {
            // Rewrites name and description of the row with cat.id; a null description is written
            // as an empty string, and a cat.id with no row changes nothing.
            string sqlString = string.Concat(new string[]
            {
                String.Format("UPDATE {0}{1} ", database.GetDbType() != DB_TYPE.oracle ? (dBConfiguration.schema ?? "") : "", DB_Tables.CARD_CATEGORY),
                "SET ",
                string.Format("{0}='{1}',", Col_CardCategory.NAME, EscStr(cat.name)),
                string.Format("{0}='{1}' ",Col_CardCategory.DESCRIPTION, EscStr(cat.description ?? "")),
                "WHERE ",
                String.Format("{0}={1};", Col_CardCategory.ID, cat.id)
            });

            database.Connect();
            database.ExecuteSQLQuery(sqlString);
            database.Disconnect();
        }
        public void DeleteCategory(int id)
        {
            string sqlString = String.Format("DELETE FROM {0}{1} ", database.GetDbType() != DB_TYPE.oracle ? (dBConfiguration.schema ?? "") : "",
                DB_Tables.CARD_CATEGORY) + String.Format("WHERE {0}={1};", Col_CardCategory.ID, id);
            database.Connect();
            database.ExecuteSQLQuery(sqlString);
            database.Disconnect();
            // Card types that pointed at the deleted category are moved to category 0 instead of
            // being deleted, so GetLayouts with categories enabled lists them only while
            // CurrentCat is 0.
            sqlString = String.Format("UPDATE {0}{1} ", database.GetDbType() != DB_TYPE.oracle ? (dBConfiguration.schema ?? "") : "",
                DB_Tables.CARDTYPE) + String.Format("SET {0}=0 ", DB_ColumnNames.CARD_CATEGORY_ID) +
                String.Format("WHERE {0}={1};", DB_ColumnNames.CARD_CATEGORY_ID, id);
            database.Connect();
            database.ExecuteSQLQuery(sqlString);
            database.Disconnect();
        }
        #endregion

        public static void SetCardId(System.Numerics.BigInteger cardId, ref CCustomerData customerData)
        {
            // Only the first entry whose column is sys_cardId is changed, and nothing happens if
            // the list has none; displayValue is left as it was.
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_cardId)
                {
                    // 0 is stored as null; e.g. cardId 0 clears the value while 12345 is stored as
                    // the BigInteger itself.
                    if(cardId == 0)
                    {
                        d.value = null;
                    }
                    else
                    {
                        d.value = cardId;
                    }

                    break;
                }
            }
        }
        public static void SetPrintCounter(ref CCustomerData customerData)
        {
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_printCount)
                {
                    // A null count becomes 1, otherwise the boxed value is unboxed as int and
                    // incremented, e.g. 2 becomes 3; the cast requires the stored value to be an
                    // int. displayValue mirrors the new number.
                    d.value = d.value == null ? 1 : (int)d.value + 1;
                    d.displayValue = d.value.ToString();
                    break;
                }
            }
        }

        public static void SetPrintCounter(ref CCustomerData customerData, int counter)
        {
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_printCount)
                {
                    // Sets the count directly instead of incrementing it; e.g. counter 0 gives
                    // value 0 and displayValue "0".
                    d.value = counter;
                    d.displayValue = d.value.ToString();
                    break;
                }
            }
        }
        /// <summary>
        /// Sets only the print date; the overload taking a user also records the printing user.
        /// </summary>
        public static void SetPrinted(DateTime date, ref CCustomerData customerData)
        {
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_printDateTime)
                {
                    d.value = date;
                    d.displayValue = date.ToString();
                    break;
                }
            }
        }
        /// <summary>
        /// Two separate passes, one for the user id and one for the date, each stopping at its
        /// first match; value receives userId and displayValue the user name. A null user throws
        /// once the user-id entry is found.
        /// </summary>
        public static void SetUpdated(IDO360_User user, DateTime date, ref CCustomerData customerData)
        {
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_updateUserId)
                {
                    d.value = user.userId;
                    d.displayValue = user.userName;
                    break;
                }
            }
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_updateDate)
                {
                    d.value = date;
                    d.displayValue = date.ToString();
                    break;
                }
            }
        }
        /// <summary>
        /// Same two-pass pattern as SetUpdated, applied to the creation user and creation date
        /// entries.
        /// </summary>
        public static void SetCreated(IDO360_User user, DateTime date, ref CCustomerData customerData)
        {
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_createUserId)
                {
                    d.value = user.userId;
                    d.displayValue = user.userName;
                    break;
                }
            }
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_createDate)
                {
                    d.value = date;
                    d.displayValue = date.ToString();
                    break;
                }
            }
        }
        /// <summary>
        /// Same two-pass pattern as SetUpdated, writing the printing user and the print date; the
        /// date pass matches the entry SetPrinted(date, ...) also writes.
        /// </summary>
        public static void SetPrinted(IDO360_User user, DateTime date, ref CCustomerData customerData)
        {
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_printUserId)
                {
                    d.value = user.userId;
                    d.displayValue = user.userName;
                    break;
                }
            }
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_printDateTime)
                {
                    d.value = date;
                    d.displayValue = date.ToString();
                    break;
                }
            }
        }
        /// <summary>
        /// Same two-pass pattern as SetUpdated, writing the encoding user and encoding date
        /// entries.
        /// </summary>
        public static void SetEncoded(IDO360_User user, DateTime date, ref CCustomerData customerData)
        {
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_encodingUserId)
                {
                    d.value = user.userId;
                    d.displayValue = user.userName;
                    break;
                }
            }
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_encodingDateTime)
                {
                    d.value = date;
                    d.displayValue = date.ToString();
                    break;
                }
            }
        }
        public static void SetPhotoTaken(DateTime? date, ref CCustomerData customerData)
        {
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_photoTakenDateTime)
                {
                    d.value = date;
                    // A null date clears the value and shows an empty string; otherwise both value
                    // and displayValue are taken from the date.
                    d.displayValue = date == null ? "" : date.ToString();
                    break;
                }
            }
        }
        public static void SetSignature(string base64, ref CCustomerData customerData)
        {
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_signature)
                {
                    // displayValue keeps the Base64 text while value gets the decoded bytes; null
                    // or empty text stores null. Invalid Base64 makes Convert.FromBase64String
                    // throw a FormatException after displayValue has already been set.
                    d.displayValue = base64;
                    if (string.IsNullOrEmpty(base64))
                    {
                        d.value = null;
                        break;
                    }
                    d.value = Convert.FromBase64String(base64);
                    break;
                }
            }
        }
        public static void SetPicture(string base64, ref CCustomerData customerData)
        {
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_pictureData)
                {
                    // Same handling as SetSignature but for the sys_pictureData entry: text in
                    // displayValue, decoded bytes or null in value.
                    d.displayValue = base64;
                    if (string.IsNullOrEmpty(base64))
                    {
                        d.value = null;
                        break;
                    }
                    d.value = Convert.FromBase64String(base64);
                    break;
                }
            }
        }
        public static void SetMail(string mail, ref CCustomerData customerData)
        {
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_mail)
                {
                    // The mail text is stored unchanged in both value and displayValue, including
                    // null.
                    d.value = mail;
                    d.displayValue = mail;
                    break;
                }
            }
        }
        public static void SetUID1(string uid, ref CCustomerData customerData)
        {
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_UID1)
                {
                    // Stores the text unchanged in both value and displayValue of the sys_UID1
                    // entry.
                    d.value = uid;
                    d.displayValue = uid;
                    break;
                }
            }
        }
        public static void SetUID2(string uid, ref CCustomerData customerData)
        {
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_UID2)
                {
                    // Stores the text unchanged in both value and displayValue of the sys_UID2
                    // entry.
                    d.value = uid;
                    d.displayValue = uid;
                    break;
                }
            }
        }
        public static void SetUIDs(string uid1, string uid2, ref CCustomerData customerData)
        {
            // Same result as calling SetUID1 and then SetUID2; each pass stops at its first
            // matching entry.
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_UID1)
                {
                    d.value = uid1;
                    d.displayValue = uid1;
                    break;
                }
            }
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_UID2)
                {
                    d.value = uid2;
                    d.displayValue = uid2;
                    break;
                }
            }
        }
        public static void SetCardtype(int cardtype, ref CCustomerData customerData, string cardtypeName = "")
        {
            // The card type is written both to the record's own cardtype property and to the
            // sys_cardTypeId entry; displayValue gets cardtypeName, which defaults to an empty
            // string.
            customerData.cardtype = cardtype;
            foreach (SystemDBData d in customerData.systemDataList)
            {
                if (d.column.systemField == ESystemField.sys_cardTypeId)
                {
                    d.value = cardtype;
                    d.displayValue = cardtypeName;
                    break;
                }
            }
        }

        public int GetCustomerCardtype(string customerID)
        {
            int cardtype = 0;
            // Reads one customer's CATEGORY_FIELD in the active mapping table; the id is escaped
            // and quoted, and a null customerID is treated as an empty string.
            string sql = string.Format("SELECT {0} FROM ", RequiredCustomerFields.CATEGORY_FIELD) +
                         string.Format("{0}{1} WHERE ", dBConfiguration.schema,DB_Tables.CUSTOMER_DATA) +
                         string.Format("{0}='{1}' AND {2}={3};", CustomerTableReference.CUSTOMER_TABLE_ID, EscStr(customerID ?? ""), 
                         CustomerTableReference.CUSTOMER_MAPPING_ID, frmMainApp.GetSysConfig().activeTableID);
            bool disconnect = false;
            if (!database.isConnected())
            {
                database.Connect();
                disconnect = true;
            }
            // The connection is released before the result is inspected, and only when this call
            // opened it.
            List<object> rows = database.SingleSelect(sql);
            if (disconnect)
            {
                database.Disconnect();
            }
            // 0 is returned unless SingleSelect yields exactly one element that is not null; the
            // cast then requires an int. E.g. a customer whose card type was removed by
            // DeleteCardType also yields 0.
            if (rows.Count == 1)
            {
                if(rows[0] != null)
                {
                    cardtype = (int)rows[0];
                }
            }
            return cardtype;
        }
        public string GetCustomerCardtypeFromTable(string customerID, string columnName)
        {
            bool disconnect = false;
            if (!database.isConnected())
            {
                database.Connect();
                disconnect = true;
            }
            // Lookup by an arbitrary column name is done entirely in the database layer; this
            // method only manages the connection.
            string retVal = database.GetCustomerCardtypeFromTable(customerID, columnName);
            if (disconnect)
            {
                database.Disconnect();
            }
            return retVal;
        }

        /// <summary>
        /// Creates a new customer entry.
        /// </summary>
        /// <param name="entry">An instance of IDO360CustomerDataEntry.</param>
        public void CreateNewCustomerEntry(ref CCustomerData entry)
        {
            bool disconnect = false;
            if (!database.isConnected())
            {
                database.Connect();
                disconnect = true;
            }
            // The entry is passed by ref, so the caller sees whatever the database layer writes
            // back into it.
            database.InsertNewCustomerEntry(ref entry);
            if (disconnect)
            {
                database.Disconnect();
            }
        }
        public void InsertCustomerSystemData(CCustomerData entry, bool create = false, bool ignoreImgWrapper = false, bool isMatchingInit = false)
        {
            try
            {
                // wasConnected is set when this call opened the connection, and only then is it
                // closed after the reference data is written.
                bool wasConnected = false;
                if (!database.isConnected())
                {
                    database.Connect();
                    wasConnected = true;
                }
                database.InsertCustomerReferenceData(entry, isMatchingInit);
                if (wasConnected)
                    database.Disconnect();
                // With ignoreImgWrapper the picture file step is skipped; otherwise it runs after
                // the connection is released, and create is passed through to the picture writer.
                if (ignoreImgWrapper)
                    return;
                PictureFromFileWrapper pic = new PictureFromFileWrapper(frmMainApp.GetSysConfig().pictureConfig);
                pic.SavePictureToFile(entry, create);
            }
            catch (Exception) { throw; }
        }
        public string GetCustomerIDFromCustomerTable(CustomerField column, object value, string customerTable, string pk)
        {
            bool disconnect = false;
            if (!database.isConnected())
            {
                database.Connect();
                disconnect = true;
            }
            // Column, value, table and primary key are handed to the database layer, which builds
            // the lookup.
            string customerID = database.GetCustomerIDFromCustomerTable(column, value, customerTable, pk);
            if (disconnect)
            {
                database.Disconnect();
            }
                return customerID;
        }
        public string GetCustomerIDFromSystem(SystemField systemColumn, object value)
        {
            string id = "";
            string value_ = "";
            // Text fields are escaped and quoted while other types are formatted as is; e.g. Int
            // column with 42 gives =42, a TextField with abc gives a quoted EscStr result.
            // string.Format renders a null value as an empty string.
            if (systemColumn.type == DB_DataType.TextField)
            {
                value_ = "'" + EscStr(value as string) + "'";
            }
            else
            {
                value_ = string.Format("{0}", value);
            }
            bool disconnect = false;
            if (!database.isConnected())
            {
                database.Connect();
                disconnect = true;
            }
            string sqlString = string.Format("SELECT [{0}] FROM {1}[{2}] ", CustomerTableReference.CUSTOMER_TABLE_ID, database.GetDbType() != DB_TYPE.oracle ? (dBConfiguration.schema ?? "") : "", DB_Tables.CUSTOMER_DATA) +
                               string.Format("WHERE [{0}]={1} AND {2}={3};", systemColumn.systemFieldName, value_, CustomerTableReference.CUSTOMER_MAPPING_ID, frmMainApp.GetSysConfig().activeTableID);
            List<object> rows = database.SingleSelect(sqlString);
            if(disconnect)
            {
                database.Disconnect();
            }
            // Returns an empty string unless SingleSelect yields exactly one non-null element,
            // which is converted with ToString.
            if(rows.Count == 1)
            {
                if(rows[0] != null)
                {
                    id = rows[0].ToString();
                }
            }
            return id;
        }
        /// <summary>
        /// Builds an empty record for the configured customer table with one SystemDBData per
        /// ESystemField whose name starts with sys_, in enum order. Each gets a column name and
        /// type from AddSystemType and a label from the localeComponent member of the same name.
        /// </summary>
        public CCustomerData InitCustomerDataObject(DRAROTIA.Core.Models.SystemConfiguration conf)
        {
            CCustomerData data = new CCustomerData();
            data.primaryKeyColumn = conf.customerPrimaryKey;
            data.mappingID = conf.activeTableID;
            data.customerTable = conf.customerTable;
            foreach (ESystemField field in Enum.GetValues(typeof(ESystemField)))
            {
                // Enum members without the sys_ prefix are skipped and get no entry in
                // systemDataList.
                if (!field.ToString().StartsWith("sys_")) continue;
                SystemField f = new SystemField();
                // The enum name without sys_ is the fallback column name, e.g. sys_mail gives
                // mail; AddSystemType overwrites it for the fields it has a case for.
                f.systemFieldName = field.ToString().Replace("sys_", "");
                f.systemField = field;
                // Enum.Parse throws if localeComponent has no member with exactly this name, so
                // both enums must stay in step.
                f.localeName = LocaleWrapper.GetMsg((localeComponent) Enum.Parse(typeof(localeComponent), field.ToString()));
                AddSystemType(ref f);
                SystemDBData d = new SystemDBData();
                d.column = f;
                data.systemDataList.Add(d);
            }
            return data;
        }
        /// <summary>
        /// The supplied fields are used as they are, with no name, type or locale mapping, in list
        /// order.
        /// </summary>
        public CCustomerData InitCustomerDataObject(DRAROTIA.Core.Models.SystemConfiguration conf, List<SystemField> systemFields)
        {
            CCustomerData data = new CCustomerData();
            data.primaryKeyColumn = conf.customerPrimaryKey;
            data.mappingID = conf.activeTableID;
            data.customerTable = conf.customerTable;
            foreach (SystemField field in systemFields)
            {
                SystemDBData d = new SystemDBData();
                d.column = field;
                data.systemDataList.Add(d);
            }
            return data;
        }
        /// <summary>
        /// Maps each listed system field to its customer-table column constant and data type, e.g.
        /// sys_cardTypeId to CATEGORY_FIELD as Int, which is the column GetCustomerCardtype and
        /// DeleteCardType use for card type ids. Fields with no case keep the name and type already
        /// set.
        /// </summary>
        private static void AddSystemType(ref SystemField field)
        {
            switch (field.systemField)
            {
                case ESystemField.sys_cardId:
                    field.systemFieldName = RequiredCustomerFields.CARD_ID.ToString();
                    field.type = DB_DataType.Bigint;
                    break;
                case ESystemField.sys_cardTypeId:
                    field.systemFieldName = RequiredCustomerFields.CATEGORY_FIELD.ToString();
                    field.type = DB_DataType.Int;
                    break;
                case ESystemField.sys_createUserId:
                    field.systemFieldName = RequiredCustomerFields.CREATED_USER.ToString();
                    field.type = DB_DataType.Int;
                    break;
                case ESystemField.sys_createDate:
                    field.systemFieldName = RequiredCustomerFields.CREATED_TIME.ToString();
                    field.type = DB_DataType.Datetime;
                    break;
                case ESystemField.sys_UID1:
                    field.systemFieldName = RequiredCustomerFields.IMPORT_LOG.ToString();
                    field.type = DB_DataType.TextField;
                    break;
                case ESystemField.sys_UID2:
                    field.systemFieldName = RequiredCustomerFields.PRINTED_USER.ToString();
                    field.type = DB_DataType.TextField;
                    break;
                case ESystemField.sys_printUserId:
                    field.systemFieldName = RequiredCustomerFields.SEQ_NUM.ToString();
                    field.type = DB_DataType.Int;
                    break;
                case ESystemField.sys_printDateTime:
                    field.systemFieldName = RequiredCustomerFields.PRINTED_TIME.ToString();
                    field.type = DB_DataType.Datetime;
                    break;
                case ESystemField.sys_mail:
                    field.systemFieldName = RequiredCustomerFields.EXTRA_FIELD.ToString();
                    field.type = DB_DataType.MediumTextField;
                    break;
                case ESystemField.sys_pictureData:
                    field.systemFieldName = RequiredCustomerFields.ADVC_FIELD.ToString();
                    field.type = DB_DataType.LargeTextField;
                    break;
                case ESystemField.sys_expiryDate:
                    field.systemFieldName = RequiredCustomerFields.WALLET_FIELD.ToString();
                    field.type = DB_DataType.Datetime;
                    break;
                case ESystemField.sys_updateDate:
                    field.systemFieldName = RequiredCustomerFields.CHANGED_TIME.ToString();
                    field.type = DB_DataType.Datetime;
                    break;
                case ESystemField.sys_photoTakenDateTime:
                    field.systemFieldName = RequiredCustomerFields.PHOTO_TAKEN.ToString();
                    field.type = DB_DataType.Datetime;
                    break;
                case ESystemField.sys_updateUserId:
                    field.systemFieldName = RequiredCustomerFields.CHANGED_USER.ToString();
                    field.type = DB_DataType.Int;
                    break;
                case ESystemField.sys_signature:
                    field.systemFieldName = RequiredCustomerFields.SIGNATURE_FIELD.ToString();
                    field.type = DB_DataType.LargeTextField;
                    break;
                case ESystemField.sys_printCount:
                    field.systemFieldName = RequiredCustomerFields.PRINT_CTR.ToString();
                    field.type = DB_DataType.Int;
                    break;
                case ESystemField.sys_encodingDateTime:
                    field.systemFieldName = RequiredCustomerFields.RFID_ENC_DATE.ToString();
                    field.type = DB_DataType.Datetime;
                    break;
                case ESystemField.sys_encodingUserId:
                    field.systemFieldName = RequiredCustomerFields.RFID_ENC_USER.ToString();
                    field.type = DB_DataType.Int;
                    break;
            }
        }
        public void AddCustomerColumns(List<CustomerField> fields, ref CCustomerData entry)
        {
            // Appends one CustomerDBData with a null value per field in list order; existing
            // entries are kept and duplicate columns are not checked.
            foreach (CustomerField f in fields)
            {
                CustomerDBData d = new CustomerDBData();
                d.column = f;
                d.value = null;
                entry.customerDataList.Add(d);
            }
        }
        public List<List<object>> GetSystemEntryList(List<string> IDs, List<SystemField> fields, List<IDO360_CardType> cards, List<IDO360_User> users)
        {
            // An empty ID list returns an empty result without calling the database layer; no
            // Connect call is made in this method.
            if(IDs.Count == 0)
            {
                return new List<List<object>>();
            }
            return database.GetSystemEntryList(IDs, fields, cards, users);
        }
        public List<List<object>> SelectTop100System(List<SystemField> fields)
        {
            string sqlString = "SELECT TOP 100 ";
            foreach(SystemField field in fields)
            {
                // Builds a bracket-quoted column list and then trims the trailing comma; e.g.
                // fields a and b give SELECT TOP 100 [a],[b]. fields must not be empty, otherwise
                // the trim removes the space after 100 and no column list remains.
                sqlString = sqlString + "[" + field.systemFieldName + "],";
            }
            sqlString = sqlString.Substring(0, sqlString.Length -1);
            // Limits rows to the active mapping table; the schema is concatenated without the
            // Oracle check.
            sqlString = string.Format("{0} FROM {1}{2} ", sqlString, dBConfiguration.schema, DB_Tables.CUSTOMER_DATA) +
                        string.Format("WHERE {0}={1};", CustomerTableReference.CUSTOMER_MAPPING_ID, frmMainApp.GetSysConfig().activeTableID);
            database.Connect();
            List<List<object>> results =  database.Select(sqlString);
            database.Disconnect();
            return results;
        }
        #endregion
    }
}
