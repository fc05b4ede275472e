/*
 * Reads and writes user groups, users and saved filters through the shared `database` connection,
 * building SQL text from column and table name constants plus the configured schema prefix. A user
 * group keeps most of its settings in a JSON column. On read, that JSON is deserialized and then
 * the id, the name and the card-type list are filled in from separate columns and from the
 * group-to-cardtype link table. Loading users also loads each user's group and prefilter, so
 * GetUsers issues several queries per user. Users are never removed: deletion clears the
 * SERVICE_ACCOUNT flag, and lookups by name only match rows where that flag is 1.
 */
using NorvaLix.src.Configuration;
using NorvaLix.src.DataStructures;
using Newtonsoft.Json;
using DRAROTIA.Core.Models;
using System.Linq;
using System.Collections.Generic;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Extensions;

namespace NorvaLix.src.Database
{
    /// <summary>
    /// DatabaseWrapper is class that contains all database SQL statments. 
    ///  GUI code should not execute direct SQL, use instead helper methods defined here. 
    /// </summary>
    public partial class DatabaseWrapper
    {
        #region UserGroups
        /// <summary>
        /// Select a single instance of usergroup from database
        /// </summary>
        /// <param name="id">Usergroupd id</param>
        /// <returns>Empty usergroup if group is not found</returns>
        public IDO360_UserGroup GetUserGroup(int id)
        {
            // If no row matches the id, this freshly constructed instance is what the method
            // returns, and its roleId is what the card-type query below filters on.
            IDO360_UserGroup user = new IDO360_UserGroup();

            string sql = "SELECT " +
                $"{DB_ColumnNames.USERGROUP_ID},{Col_UserGroup.NAME},{Col_UserGroup.JSON} " +
                "FROM " + $"{dBConfiguration.schema}{DB_Tables.USER_GROUP} " +
                $"WHERE {DB_ColumnNames.USERGROUP_ID}={id};";

            // Only a connection opened here is closed here, so a caller that already holds an open
            // connection keeps it open through this call.
            bool needDisconnect = false;
            if (!database.isConnected())
            {
                needDisconnect = true;
                database.Connect();
            }

            // Columns come back in SELECT order: 0 is the group id, 1 is the name, 2 is the JSON.
            List<List<object>> queryResult = database.Select(sql);

            if (needDisconnect) { database.Disconnect(); }

            if (queryResult.Count == 1)
            {
                // The JSON holds the full serialized group. The id, name and card-type list taken
                // from it are overwritten below, so the separate columns and the link table win
                // over whatever the JSON stored.
                user = JsonConvert.DeserializeObject(queryResult[0][2] as string, typeof(IDO360_UserGroup)) as IDO360_UserGroup;

                user.cardTypesList = new List<IDO360_CardType>();
                user.roleId = (int)queryResult[0][0];
                user.roleName = queryResult[0][1] as string;

                // Group 1 always gets editPrintReports set to true, whatever its stored JSON says.
                // The same rule is applied in GetUserGroups.
                if (id == 1)
                {
                    user.editPrintReports = true;
                }
            }

            // The schema prefix is dropped here for Access databases, while the first query in
            // this method always uses it.
            sql = $"SELECT {DB_ColumnNames.CARDTYPE_ID} FROM {((database.GetDbType() != DB_TYPE.ACCESS) ? dBConfiguration.schema : "")}{DB_Tables.USERGROUP_CARDTYPE} WHERE {DB_ColumnNames.USERGROUP_ID}={user.roleId};";

            // When this method opened the connection itself, the block above has already closed
            // it, so it is reopened for the second query. When the caller's connection was already
            // open, nothing is opened or closed.
            if (needDisconnect) { database.Connect(); }
            queryResult = database.Select(sql);
            if (needDisconnect) { database.Disconnect(); }

            // Only cardTypeId is filled in; unlike GetUserGroups, the card-type name is not looked
            // up here.
            foreach (List<object> result in queryResult)
            {
                IDO360_CardType cardType = new IDO360_CardType();
                cardType.cardTypeId = (int)result[0];
                user.cardTypesList.Add(cardType);
            }

            return user;
        }


        /// <summary>
        /// Get all usergroups from database
        /// </summary>
        public List<IDO360_UserGroup> GetUserGroups()
        {
            List<IDO360_UserGroup> groups = new List<IDO360_UserGroup>();

            string sql = "SELECT " +
                            $"{DB_ColumnNames.USERGROUP_ID},{Col_UserGroup.NAME},{Col_UserGroup.JSON} " +
                        "FROM " + $"{dBConfiguration.schema}{DB_Tables.USER_GROUP};";
            // Unlike GetUserGroup, this method connects and disconnects unconditionally around
            // every query.
            database.Connect();
            List<List<object>> queryResult = database.Select(sql);
            database.Disconnect();

            foreach (List<object> result in queryResult)
            {
                IDO360_UserGroup group = JsonConvert.DeserializeObject(result[2] as string, typeof(IDO360_UserGroup)) as IDO360_UserGroup;
                group.cardTypesList = new List<IDO360_CardType>();
                group.roleId = (int)result[0];
                group.roleName = result[1] as string;

                if (group.roleId == 1)
                {
                    group.editPrintReports = true;
                }
                groups.Add(group);
            }

            // The second pass runs one link-table query per group, plus one name query per linked
            // card type. With 3 groups of 4 card types each, that is 1 + 3 + 12 = 16 queries.
            foreach (IDO360_UserGroup group in groups)
            {
                sql = $"SELECT {DB_ColumnNames.CARDTYPE_ID} FROM {((database.GetDbType() != DB_TYPE.ACCESS) ? dBConfiguration.schema : "")}{DB_Tables.USERGROUP_CARDTYPE} WHERE {DB_ColumnNames.USERGROUP_ID}={group.roleId};";

                database.Connect();
                queryResult = database.Select(sql);
                database.Disconnect();

                foreach (List<object> result in queryResult)
                {
                    try
                    {
                        IDO360_CardType cardType = new IDO360_CardType();

                        cardType.cardTypeId = (int)result[0];

                        // Reassigning queryResult inside the loop does not disturb the enclosing
                        // foreach, which already holds the enumerator of the link-table result.
                        sql = $"SELECT {DB_ColumnNames.NAME} FROM {((database.GetDbType() != DB_TYPE.ACCESS) ? dBConfiguration.schema : "")}{DB_Tables.CARDTYPE} WHERE {DB_ColumnNames.CARDTYPE_ID}={cardType.cardTypeId};";
                        database.Connect();
                        queryResult = database.Select(sql);
                        database.Disconnect();

                        // If the card type has no row, indexing [0] throws. The catch below then
                        // skips that card type, so it is left out of cardTypesList.
                        cardType.name = queryResult[0][0] as string;

                        group.cardTypesList.Add(cardType);
                    }
                    catch (System.Exception)
                    {
                        // Any exception in building one card-type entry drops only that entry; the
                        // loop moves on to the next linked id.
                        continue;
                    }

                }
            }
            return groups;
        }

        /// <summary>
        /// With id 0, any group carrying the name counts. With a non-zero id, rows with that id are
        /// ignored, so a group keeping its own name is not reported. Example: "Ops" stored with id
        /// 4 gives false for ("Ops", 4) and true for ("Ops", 5).
        /// </summary>
        public bool UsergroupExists(string name, int id = 0)
        {
            bool exists = false;

            string sql = "SELECT " +
                $"{DB_ColumnNames.USERGROUP_ID},{Col_UserGroup.NAME} " +
                "FROM " + $"{((database.GetDbType() != DB_TYPE.ACCESS) ? dBConfiguration.schema : "")}{DB_Tables.USER_GROUP} " +
                $"WHERE {Col_UserGroup.NAME}='{EscStr(name)}';";

            database.Connect();
            List<List<object>> queryResult = database.Select(sql);
            database.Disconnect();

            if (id == 0)
            {
                if (queryResult.Count > 0)
                {
                    exists = true;
                }
            }
            else
            {
                if (queryResult.Count > 0)
                {
                    foreach (List<object> result in queryResult)
                    {
                        // One row with a different id is enough, so the loop stops at the first
                        // one.
                        if ((int)result[0] != id)
                        {
                            exists = true;
                            break;
                        }
                    }
                }
            }

            return exists;
        }

        /// <summary>
        /// Insert new usergroup into database
        /// </summary>
        /// <param name="group">New usergroup instance</param>
        public void InsertUserGroup(ref IDO360_UserGroup group)
        {
            // On MSSQL the N prefix marks the JSON literal as a Unicode string; other database
            // types get a plain literal.
            string n = (database.GetDbType() == DB_TYPE.MSSQL) ? "N" : "";

            string sql = $"INSERT INTO {dBConfiguration.schema}{DB_Tables.USER_GROUP} " +
                "(" +
                $"{Col_UserGroup.NAME},"+
                $"{Col_UserGroup.JSON}" +
                ") VALUES ('" +
                EscStr(group.roleName) + "'," +
                n + "'" + EscStr(JsonConvert.SerializeObject(group)) + "')";

            database.Connect();
            database.InsertIntoTable(sql);
            database.Disconnect();

            // The new id is found by looking the name up again after the insert. It is copied into
            // the caller's group, through ref, only when exactly one row matches; otherwise roleId
            // keeps its prior value, and that value is used for the link rows.
            sql = $"SELECT {DB_ColumnNames.USERGROUP_ID} FROM {((database.GetDbType() != DB_TYPE.ACCESS) ? dBConfiguration.schema : "")}{DB_Tables.USER_GROUP} WHERE {Col_UserGroup.NAME}='{EscStr(group.roleName)}';";

            database.Connect();
            List<List<object>> queryResult = database.Select(sql);
            database.Disconnect();

            if (queryResult.Count == 1)
            {
                group.roleId = (int)queryResult[0][0];
            }

            // cardTypesList must be non-null here. Each card type gets its own link-row insert,
            // with no duplicate check.
            foreach (IDO360_CardType cardType in group.cardTypesList)
            {
                sql = $"INSERT INTO {dBConfiguration.schema}{DB_Tables.USERGROUP_CARDTYPE} ({DB_ColumnNames.USERGROUP_ID},{DB_ColumnNames.CARDTYPE_ID}) " +
                    $"VALUES ({group.roleId},{cardType.cardTypeId});";

                database.Connect();
                database.ExecuteSQLQuery(sql);
                database.Disconnect();
            }
        }

        /// <summary>
        /// The group row is rewritten first, then the link table is brought in line with
        /// group.cardTypesList: stored ids that are missing from the list are deleted, and listed
        /// ids that are not stored are inserted.
        /// </summary>
        public void UpdateUserGroup(IDO360_UserGroup group)
        {
            string n = (database.GetDbType() == DB_TYPE.MSSQL) ? "N" : "";

            // The JSON column is rewritten from the whole group object. Its id, name and card-type
            // list are again replaced by the columns and the link table when the group is read
            // back.
            string sql = "UPDATE " +
                $"{((database.GetDbType() != DB_TYPE.ACCESS) ? dBConfiguration.schema : "")}{DB_Tables.USER_GROUP} " +
                "SET " +
                $"{Col_UserGroup.NAME}='{EscStr(group.roleName)}'," +
                $"{Col_UserGroup.JSON}={n}'{EscStr(JsonConvert.SerializeObject(group))}' " +
                $"WHERE {DB_ColumnNames.USERGROUP_ID}={group.roleId};";

            database.Connect();
            database.ExecuteSQLQuery(sql);
            database.Disconnect();

            List<int> dbCardTypes = new List<int>();
            List<int> toBeDeleted = new List<int>();

            //Get all accepted cardtypes from database
            sql = $"SELECT {DB_ColumnNames.CARDTYPE_ID} FROM {((database.GetDbType() != DB_TYPE.ACCESS) ? dBConfiguration.schema : "")}{DB_Tables.USERGROUP_CARDTYPE} " +
                $"WHERE {DB_ColumnNames.USERGROUP_ID}={group.roleId};";
            database.Connect();
            List<List<object>> queryResult = database.Select(sql);
            database.Disconnect();

            foreach (List<object> row in queryResult)
            {
                dbCardTypes.Add((int)row[0]);
            }
            //Search cardtypes that needs to be deleted from database
            for (int i = dbCardTypes.Count - 1; i >= 0; i--)
            {
                bool addToDelete = true;

                foreach (IDO360_CardType cType in group.cardTypesList)
                {
                    if (cType.cardTypeId == dbCardTypes[i])
                    {
                        addToDelete = false;
                        break;
                    }
                }
                if (addToDelete)
                {
                    toBeDeleted.Add(dbCardTypes[i]);
                    // After this loop, dbCardTypes holds only ids that are both stored and listed.
                    // The insert pass below relies on that to skip existing links.
                    dbCardTypes.RemoveAt(i);
                }

            }

            //Delete
            foreach (int cTypeId in toBeDeleted)
            {
                sql = $"DELETE FROM {((database.GetDbType() != DB_TYPE.ACCESS) ? dBConfiguration.schema : "")}{DB_Tables.USERGROUP_CARDTYPE} " +
                    $"WHERE {DB_ColumnNames.USERGROUP_ID}={group.roleId} AND {DB_ColumnNames.CARDTYPE_ID}={cTypeId};";

                database.Connect();
                database.ExecuteSQLQuery(sql);
                database.Disconnect();
            }

            //Insert
            foreach (IDO360_CardType cardType in group.cardTypesList)
            {
                bool insert = true;
                // A listed card type is inserted only if no kept stored id matches it. Duplicate
                // ids within cardTypesList itself would each be inserted.
                foreach (int dbCardTypeId in dbCardTypes)
                {
                    if (cardType.cardTypeId == dbCardTypeId)
                    {
                        insert = false;
                        break;
                    }
                }

                if (insert)
                {
                    sql = $"INSERT INTO {dBConfiguration.schema}{DB_Tables.USERGROUP_CARDTYPE} ({DB_ColumnNames.USERGROUP_ID},{DB_ColumnNames.CARDTYPE_ID}) " +
                        $"VALUES ({group.roleId},{cardType.cardTypeId});";

                    database.Connect();
                    database.ExecuteSQLQuery(sql);
                    database.Disconnect();
                }
            }
        }

        /// <summary>
        /// Links the card type to the given group and, unless that group is 1, also to group 1, so
        /// group 1 collects every card type added through this method. Neither insert checks for an
        /// existing link.
        /// </summary>
        public void AddCardtypeToGroup(int cardtypeId, int groupId)
        {
            string sql = $"INSERT INTO {dBConfiguration.schema}{DB_Tables.USERGROUP_CARDTYPE} " +
                "(" +
                $"{DB_ColumnNames.USERGROUP_ID}," +
                $"{DB_ColumnNames.CARDTYPE_ID}" +
                ")VALUES (" +
                $"{groupId}," +
                $"{cardtypeId});";
            database.Connect();
            database.ExecuteSQLQuery(sql);
            database.Disconnect();

            if (groupId != 1)
            {
                sql = $"INSERT INTO {dBConfiguration.schema}{DB_Tables.USERGROUP_CARDTYPE} " +
                "(" +
                $"{DB_ColumnNames.USERGROUP_ID}," +
                $"{DB_ColumnNames.CARDTYPE_ID}" +
                ")VALUES (" +
                $"{1}," +
                $"{cardtypeId});";
                database.Connect();
                database.ExecuteSQLQuery(sql);
                database.Disconnect();
            }

        }

        /// <summary>
        /// Returns true when at least one row in the user table references the group, and appends
        /// each such username to the caller's list without clearing it first. Rows with
        /// SERVICE_ACCOUNT 0 are counted too, since the query does not filter on that column.
        /// </summary>
        public bool GroupConnectedToUsers(int groupId, ref List<string> users)
        {
            bool result = false;

            string sql = $"SELECT {DB_ColumnNames.USERNAME} FROM {((database.GetDbType() != DB_TYPE.ACCESS) ? dBConfiguration.schema : "")}{DB_Tables.SYSTEM_USER} " +
                $"WHERE {DB_ColumnNames.USERGROUP_ID}={groupId};";

            database.Connect();
            List<List<object>> queryResult = database.Select(sql);
            database.Disconnect();

            if (queryResult.Count == 0)
            {
                // On no match the list is left untouched and false is returned.
                return result;
            }

            foreach (List<object> row in queryResult)
            {
                users.Add(row[0] as string);
            }

            result = true;


            return result;
        }

        /// <summary>
        /// The group row is deleted before its link rows, each in its own connection. Rows in the
        /// user table that point at this id are not changed here.
        /// </summary>
        public void DeleteUserGroup(int id)
        {
            string sql = $"DELETE FROM {((database.GetDbType() != DB_TYPE.ACCESS) ? dBConfiguration.schema : "")}{DB_Tables.USER_GROUP} " +
                $"WHERE {DB_ColumnNames.USERGROUP_ID}={id};";

            database.Connect();
            database.ExecuteSQLQuery(sql);
            database.Disconnect();

            sql = $"DELETE FROM {((database.GetDbType() != DB_TYPE.ACCESS) ? dBConfiguration.schema : "")}{DB_Tables.USERGROUP_CARDTYPE} " +
                $"WHERE {DB_ColumnNames.USERGROUP_ID}={id};";

            database.Connect();
            database.ExecuteSQLQuery(sql);
            database.Disconnect();
        }
        #endregion

        #region Users
        /// <summary>
        /// Get all users from database
        /// </summary>
        /// <returns>List of user objects</returns>
        public List<IDO360_User> GetUsers()
        {
            List<IDO360_User> users = new List<IDO360_User>();

            // All user rows are read regardless of SERVICE_ACCOUNT. Column 8, SERVICE_ACCOUNT, is
            // what sets the active flag below.
            string sql = "SELECT " +
                $"{DB_ColumnNames.USER_ID}," +
                $"{DB_ColumnNames.USERNAME}," +
                $"{DB_ColumnNames.ENCRYPTED_PW}," +
                $"{DB_ColumnNames.USERGROUP_ID}," +
                $"{DB_ColumnNames.FORCE_RUN_AS}," +
                $"{DB_ColumnNames.TRACED}," +
                $"{DB_ColumnNames.DOMAIN}," +
                $"{DB_ColumnNames.NAME}," +
                $"{DB_ColumnNames.SERVICE_ACCOUNT} " +
                "FROM " + $"{dBConfiguration.schema}{DB_Tables.SYSTEM_USER}";

            bool needDisconnect = false;
            if (!database.isConnected())
            {
                needDisconnect = true;
                database.Connect();
            }

            List<List<object>> queryResult = database.Select(sql);

            if (needDisconnect) { database.Disconnect(); }

            foreach (List<object> result in queryResult)
            {
                IDO360_User user = new IDO360_User();

                user.userId = (int)result[0];
                user.userName = result[1] as string;
                // Unlike GetUser, the stored password is passed to EncryptHelper.Decrypt with no
                // null or empty check.
                user.pw = EncryptHelper.Decrypt(result[2] as string);
                user.roleId = (int)result[3];
                // The byte casts require these flag columns to come back from Select as byte
                // values; a value of 1 maps to true and anything else to false.
                user.blocked = ((byte)result[4] == 1);
                user.uidLoginActive = ((byte)result[5] == 1);
                // A null DOMAIN value becomes an empty string rather than null.
                user.uidLoginVal = (result[6] == null) ? "" : result[6] as string;
                user.displayedName = result[7] as string;
                user.active = (byte)result[8] == 1;

                // Inactive users get their name wrapped in brackets, which matches the form
                // GetUserName returns for them.
                if (!user.active)
                {
                    user.userName = "[" + user.userName + "]";
                }

                // Each user row triggers a group lookup and a prefilter lookup. GetUserGroup only
                // reopens the connection when none is open.
                user.userRole = GetUserGroup(user.roleId);
                user.preFilter = GetUserPrefilter(user.userId);
                users.Add(user);
            }

            return users;
        }

        /// <summary>
        /// Same id rule as UsergroupExists, except only rows with SERVICE_ACCOUNT 1 are considered,
        /// so a name held only by a deleted user does not count.
        /// </summary>
        public bool UserExists(string name, int id = 0)
        {
            bool exists = false;

            string sql = "SELECT " +
                $"{DB_ColumnNames.USER_ID},{DB_ColumnNames.USERNAME} " +
                "FROM " + $"{((database.GetDbType() != DB_TYPE.ACCESS) ? dBConfiguration.schema : "")}{DB_Tables.SYSTEM_USER} " +
                $"WHERE {DB_ColumnNames.USERNAME}='{EscStr(name)}' AND {DB_ColumnNames.SERVICE_ACCOUNT}=1;";

            database.Connect();
            List<List<object>> queryResult = database.Select(sql);
            database.Disconnect();

            if (id == 0)
            {
                if (queryResult.Count > 0)
                {
                    exists = true;
                }
            }
            else
            {
                if (queryResult.Count > 0)
                {
                    foreach (List<object> result in queryResult)
                    {
                        if ((int)result[0] != id)
                        {
                            exists = true;
                            break;
                        }
                    }
                }
            }

            return exists;
        }

        /// <summary>
        /// Select a single instance of user from database
        /// </summary>
        /// <param name="name">User to select</param>
        /// <returns>User object. Null if user is not found.</returns>
        public IDO360_User GetUser(string name)
        {
            IDO360_User user = new IDO360_User();
            // A null name is turned into an empty string so the escaped literal in the query is
            // never built from null.
            if (string.IsNullOrEmpty(name))
            {
                name = "";
            }

            string sql = "SELECT " +
                $"{DB_ColumnNames.USER_ID}," +
                $"{DB_ColumnNames.USERNAME}," +
                $"{DB_ColumnNames.ENCRYPTED_PW}," +
                $"{DB_ColumnNames.USERGROUP_ID}," +
                $"{DB_ColumnNames.FORCE_RUN_AS}," +
                $"{DB_ColumnNames.TRACED}," +
                $"{DB_ColumnNames.DOMAIN}," +
                $"{DB_ColumnNames.NAME} "+
                "FROM " + $"{dBConfiguration.schema}{DB_Tables.SYSTEM_USER} " +
                "WHERE " + $"{DB_ColumnNames.USERNAME}='{EscStr(name)}' AND {DB_ColumnNames.SERVICE_ACCOUNT}=1;";

            database.Connect();
            List<List<object>> queryResult = database.Select(sql);
            database.Disconnect();

            // Only an exact single match builds a user. Zero or several active rows with this name
            // both return null.
            if (queryResult.Count == 1)
            {
                user.userId = (int)queryResult[0][0];
                user.userName = queryResult[0][1] as string;

                // A null or empty stored password becomes an empty string, and Decrypt is only
                // called on a non-empty value.
                if (queryResult[0][2] == null)
                {
                    user.pw = "";
                }
                else
                {
                    string temp = queryResult[0][2] as string;
                    user.pw = (string.IsNullOrEmpty(temp)) ? "" : EncryptHelper.Decrypt(queryResult[0][2] as string);
                }
                
                user.roleId = (int)queryResult[0][3];
                user.blocked = ((byte)queryResult[0][4] == 1);
                user.uidLoginActive = ((byte)queryResult[0][5] == 1);
                user.uidLoginVal = (queryResult[0][6] == null) ? "" : queryResult[0][6] as string;
                user.displayedName = queryResult[0][7] as string;
                // Active is set to true without reading the column, because the query already
                // limited rows to SERVICE_ACCOUNT 1.
                user.active = true;

                user.userRole = GetUserGroup(user.roleId);
                user.preFilter = GetUserPrefilter(user.userId);
            }
            else
            {
                user = null;
            }
            return user;
        }

        /// <summary>
        /// Get user's username from database
        /// </summary>
        /// <param name="id">userId</param>
        public string GetUserName(int id)
        {
            string username = "";

            string sql = "SELECT " +
                $"{DB_ColumnNames.USERNAME},{DB_ColumnNames.SERVICE_ACCOUNT} " +
                "FROM " + $"{dBConfiguration.schema}{DB_Tables.SYSTEM_USER} " +
                "WHERE " + $"{DB_ColumnNames.USER_ID}={id};";

            bool needDisconnect = false;
            if (!database.isConnected())
            {
                needDisconnect = true;
                database.Connect();
            }

            List<List<object>> queryResult = database.Select(sql);

            if (needDisconnect) { database.Disconnect(); }

            if (queryResult.Count == 1)
            {
                // SERVICE_ACCOUNT 0 marks a deleted user, whose name is returned in brackets. An
                // id with no row returns an empty string.
                if ((byte)queryResult[0][1] == 0)
                {
                    username = queryResult[0][0] as string;
                    username = "[" + username + "]";
                }
                else
                {
                    username = queryResult[0][0] as string;
                }
            }

            return username;
        }

        /// <summary>
        /// Insert new user to database.
        /// </summary>
        /// <param name="user">New user</param>
        public void InsertNewUser(ref IDO360_User user)
        {
            // SERVICE_ACCOUNT is written as the literal 1, so every new user starts active. The
            // password is stored as EncryptHelper.Encrypt output.
            string sql = $"INSERT INTO {dBConfiguration.schema}{DB_Tables.SYSTEM_USER} " +
                "(" +
                $"{DB_ColumnNames.USERNAME}," +
                $"{DB_ColumnNames.NAME}," +
                $"{DB_ColumnNames.ENCRYPTED_PW}," +
                $"{DB_ColumnNames.USERGROUP_ID}," +
                $"{DB_ColumnNames.SERVICE_ACCOUNT}," +
                $"{DB_ColumnNames.FORCE_RUN_AS}," +
                $"{DB_ColumnNames.TRACED}," +
                $"{DB_ColumnNames.DOMAIN}" +
                ") VALUES ('" +
                EscStr(user.userName) + "','" +
                EscStr(user.displayedName) + "','" +
                EncryptHelper.Encrypt(user.pw) + "'," +
                $"{user.roleId}," +
                "1," +
                $"{((user.blocked) ? 1 : 0)}," +
                $"{((user.uidLoginActive) ? 1 : 0)}," +
                "'" + EscStr(user.uidLoginVal) + "');";

            database.Connect();
            database.InsertIntoTable(sql);
            database.Disconnect();
            // The generated id is read back by name among active users. Through ref, the caller's
            // object gets it only when exactly one row matches.
            sql = $"SELECT {DB_ColumnNames.USER_ID} FROM {((database.GetDbType() != DB_TYPE.ACCESS) ? dBConfiguration.schema : "")}{DB_Tables.SYSTEM_USER} WHERE {DB_ColumnNames.USERNAME}='{EscStr(user.userName)}' AND {DB_ColumnNames.SERVICE_ACCOUNT}=1;";

            database.Connect();
            List<List<object>> queryResult = database.Select(sql);
            database.Disconnect();

            if (queryResult.Count == 1)
            {
                // The prefilter is saved only after a single match has supplied the id; otherwise
                // it is not written.
                user.userId = (int)queryResult[0][0];
                // Save prefilter
                SaveUserPrefilter(user.userId, user.preFilter);
            }
        }

        public void UpdateUser(IDO360_User user)
        {
            // Every column is rewritten from the object, including SERVICE_ACCOUNT=1, so updating
            // a deleted user's id makes that user active again. The password is re-encrypted from
            // user.pw on each update.
            string sql = "UPDATE " +
                $"{((database.GetDbType() != DB_TYPE.ACCESS) ? dBConfiguration.schema : "")}{DB_Tables.SYSTEM_USER} " +
                "SET " +
                $"{DB_ColumnNames.USERNAME}='{EscStr(user.userName)}'," +
                $"{DB_ColumnNames.NAME}='{EscStr(user.displayedName)}'," +
                $"{DB_ColumnNames.ENCRYPTED_PW}='{EncryptHelper.Encrypt(user.pw)}'," +
                $"{DB_ColumnNames.USERGROUP_ID}={user.roleId}," +
                $"{DB_ColumnNames.FORCE_RUN_AS}={((user.blocked) ? 1 : 0)}," +
                $"{DB_ColumnNames.SERVICE_ACCOUNT}=1," +
                $"{DB_ColumnNames.TRACED}={((user.uidLoginActive) ? 1 : 0)}," +
                $"{DB_ColumnNames.DOMAIN}='{EscStr(user.uidLoginVal)}' " +
                $"WHERE {DB_ColumnNames.USER_ID}={user.userId};";

            database.Connect();
            database.ExecuteSQLQuery(sql);
            database.Disconnect();

            // The prefilter is saved on every update, after the user row, using the existing
            // userId.
            SaveUserPrefilter(user.userId, user.preFilter);
        }

        /// <summary>
        /// Deletion only clears SERVICE_ACCOUNT. The row stays, and GetUserName and GetUsers still
        /// find it and show its name in brackets.
        /// </summary>
        public void DeleteUser(int id)
        {
            string sql = $"UPDATE {((database.GetDbType() != DB_TYPE.ACCESS) ? dBConfiguration.schema : "")}{DB_Tables.SYSTEM_USER} " +
                "SET " +
                $"{DB_ColumnNames.SERVICE_ACCOUNT}=0 " +
                $"WHERE {DB_ColumnNames.USER_ID}={id};";

            database.Connect();
            database.ExecuteSQLQuery(sql);
            database.Disconnect();
        }
        #endregion

        #region Filters

        /// <summary>
        /// The column SavedFilterColumns.CARDTYPE_ID is matched against the current user's id.
        /// Every filter of that user first gets FILTER_ACTION 0, then the new filter is inserted
        /// with 1, so after the call the new filter is the one marked with 1 among that user's
        /// rows.
        /// </summary>
        public void SaveFilter(CSavedFilter filter)
        {
            string n = (database.GetDbType() == DB_TYPE.MSSQL) ? "N" : "";

            string sqlDelete = $"UPDATE {dBConfiguration.schema}{DB_Tables.SAVED_FILTERS} " +
                $"SET {SavedFilterColumns.FILTER_ACTION}=0 " +
                $"WHERE {SavedFilterColumns.CARDTYPE_ID}={frmMainApp.GetCurrentUser().userId};";

            // The filter name is embedded as an escaped literal, with the N prefix on MSSQL, while
            // the filter JSON is passed separately as the @filterJson parameter through
            // SaveWithStrParam.
            string sqlInsert = $"INSERT INTO {dBConfiguration.schema}{DB_Tables.SAVED_FILTERS} " +
                $"({SavedFilterColumns.CARDTYPE_ID}, {SavedFilterColumns.FILTER_NAME}, {SavedFilterColumns.FILTER_ACTION}, {SavedFilterColumns.CONSTRAINTS}) " +
                $"VALUES ({frmMainApp.GetCurrentUser().userId},{n}'{EscStr(filter.name)}',1, @filterJson);";

            // Both statements run on one connection, in order. The clearing update must come
            // first, or it would also reset the newly inserted row.
            database.Connect();
            database.ExecuteSQLQuery(sqlDelete);
            database.SaveWithStrParam(sqlInsert, filter.filterJSON, "@filterJson");
            database.Disconnect();
        }

        /// <summary>
        /// Works like SaveFilter on an existing row: the current user's filters are all set to
        /// FILTER_ACTION 0, then the row with filter.filterID gets new JSON and FILTER_ACTION 1.
        /// The filter name is not changed.
        /// </summary>
        public void UpdateFilter(CSavedFilter filter)
        {
            string sqlDelete = $"UPDATE {dBConfiguration.schema}{DB_Tables.SAVED_FILTERS} " +
                $"SET {SavedFilterColumns.FILTER_ACTION}=0 " +
                $"WHERE {SavedFilterColumns.CARDTYPE_ID}={frmMainApp.GetCurrentUser().userId};";

            string sqlUpdate = $"UPDATE {dBConfiguration.schema}{DB_Tables.SAVED_FILTERS} " +
                "SET " +
                $"{SavedFilterColumns.CONSTRAINTS}=@filterJson," +
                $"{SavedFilterColumns.FILTER_ACTION}=1 " +
                $"WHERE {SavedFilterColumns.FILTER_ID}={filter.filterID};";
            
            database.Connect();
            
            database.ExecuteSQLQuery(sqlDelete);
            // This update runs after the clearing statement, so the filter ends up as the one
            // marked with 1 even though the clearing update also matched it.
            database.SaveWithStrParam(sqlUpdate, filter.filterJSON, "@filterJson");
            
            database.Disconnect();
        }
        #endregion
    }
}
