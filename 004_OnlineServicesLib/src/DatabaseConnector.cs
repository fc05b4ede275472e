/*
 * Keeps a versioned table of tag and value settings and a table of image and wallet requests
 * through a C_DBBase backend chosen in the constructor. Most public methods connect, do one job
 * and disconnect, and most turn failures into defaults, empty lists or no change. A new request
 * has no cloudServiceId and is listed by GetRequests. SetExtImgRequestID gives it one, SetExtImage
 * or SetWalletOK mark it ready for the GetCompleted methods, and SetRequestFinished then
 * ClearFinishedRequests remove it. ClearOldRequests removes rows past their deleteDate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Globalization;
using DRAROTIA.Core;
using System.Net.Mail;

namespace OnlineServicesLib
{
    /// <summary>
    /// Allows connecting to database MSSQL or MSAccess and inserting/updating configuration values.
    /// </summary>
    public class DatabaseConnector
    {
        /// <summary>
        /// For automatic check and modification of the database schema while updating.
        /// </summary>
        private int dbVersion = 7;


        /// <summary>
        /// dbType 0 gives C_MSSQL and 1 gives C_ACCESS; any other value leaves this null.
        /// </summary>
        private C_DBBase database;
        /// <summary>
        /// Request statements here put schemaName directly in front of this name, e.g.
        /// "dbo.ID_CloudService" for schema "dbo.".
        /// </summary>
        internal String sCloudServiceTable = "ID_CloudService";
        internal String schemaName = "";
        /// <summary>
        /// Only picks the backend and stores the settings; no connection opens here. user and
        /// password default to empty, and encrypt and useWindowsAuth default to off.
        /// </summary>
        public DatabaseConnector(int dbType, String server, String port, String databasename, String schema, String user = "", String password = "", Boolean encrypt = false, Boolean useWindowsAuth = false)
        {
            schemaName = schema;
            switch (dbType)
            {
                case 0:
                    this.database = new C_MSSQL(server, port, databasename, schema, user, password, encrypt, useWindowsAuth);
                    break;
                case 1:
                    this.database = new C_ACCESS(server, port, databasename, schema, user, password, encrypt, useWindowsAuth);
                    break;
            }
        }

        /// <summary>
        /// Creates the database table if it does not exist
        /// </summary>
        public void CreateServiceConfiguration()
        {
            //create database table if not exists
            try
            {
                // With C_MSSQL, CreateConfigTable catches its own SQL errors, so the catch below
                // mostly sees a failed Connect.
                database.Connect();
                database.CreateConfigTable();
                database.Disconnect();
            }
            catch (Exception ex)
            {
                database.Disconnect();
            }
        }

        /// <summary>
        /// Inits first values
        /// </summary>
        public void InitServiceConfiguration()
        {
            //initialize service configuration values if they don't exist
            try
            {
                database.Connect();

                //first overall configuration
                if (database.GetConfigValues().Count == 0)
                {
                    // Seeding happens only on an empty table. serviceVersion "1" is the level
                    // UpdateServiceConfiguration upgrades from, and onlinePicture starts empty.
                    // The same object is saved twice with only tag and value changed, so as long
                    // as its id is 0 both calls insert a row.
                    C_DBServiceConfig config = new C_DBServiceConfig();
                    config.tag = DBServiceConfig.serviceVersion.ToString();
                    config.value = "1";
                    database.UpdateConfigValue(config);

                    config.tag = DBServiceConfig.onlinePicture.ToString();
                    config.value = "";
                    database.UpdateConfigValue(config);
                }

                database.Disconnect();
            }
            catch (Exception ex)
            {
                database.Disconnect();
            }
        }

        /// <summary>
        /// Check service configuration database version, updates if needed.
        /// </summary>
        public void UpdateServiceConfiguration()
        {
            // Runs each upgrade step from the stored serviceVersion up to dbVersion and saves the
            // new version after every step. With no config rows nothing runs, so
            // InitServiceConfiguration has to seed them first.
            try
            {
                database.Connect();

                var serviceConfiguration = database.GetConfigValues();
                if (serviceConfiguration.Count > 0)
                {
                    // Stays 0 when no serviceVersion row exists; case 0 has no step, so the loop
                    // then only counts up and saves versions.
                    int i = 0;
                    C_DBServiceConfig updateVersion = new C_DBServiceConfig();
                    foreach (var val in serviceConfiguration)
                    {
                        if (val.tag.Equals(DBServiceConfig.serviceVersion.ToString()))
                        {
                            // The value was decrypted by GetConfigValues; non-numeric text throws
                            // FormatException, the catch disconnects and no step runs.
                            i = Convert.ToInt32(val.value);
                            updateVersion.value = val.value;
                            updateVersion.tag = val.tag;
                            updateVersion.id = val.id;
                            break;
                        }                       
                    }

                    // Example: stored version 3 runs case 3 (autoImport) and saves "4", then case
                    // 4 (autoExport) saves "5", case 5 (wallet) saves "6", and case 6
                    // (ChangeCustomerID) saves "7", ending at dbVersion 7. An exception leaves the
                    // last finished step's version stored, and the next run resumes there; steps
                    // that catch their own errors still count as done.
                    while (i < dbVersion)
                    {
                        switch (i)
                        {
                            case 1:
                                database.Update_AddOnlinePictureTable();
                                break;
                            case 2:
                                database.Update_AddDeleteDate();
                                break;
                            case 3:
                                // Each added setting is a fresh object, so it takes the insert
                                // path of UpdateConfigValue and does not touch the version row.
                                C_DBServiceConfig serviceConfig = new C_DBServiceConfig();
                                serviceConfig.tag = DBServiceConfig.autoImport.ToString();
                                serviceConfig.value = "";
                                database.UpdateConfigValue(serviceConfig);
                                break;
                            case 4:
                                C_DBServiceConfig serviceConfig4 = new C_DBServiceConfig();
                                serviceConfig4.tag = DBServiceConfig.autoExport.ToString();
                                serviceConfig4.value = "";
                                database.UpdateConfigValue(serviceConfig4);
                                break;
                            case 5:
                                C_DBServiceConfig serviceConfig5 = new C_DBServiceConfig();
                                serviceConfig5.tag = DBServiceConfig.wallet.ToString();
                                serviceConfig5.value = "";
                                database.UpdateConfigValue(serviceConfig5);
                                break;
                            case 6:
                                database.ChangeCustomerID();
                                break;
                        }
                        i++;
                        updateVersion.value = i.ToString();
                        // updateVersion carries the serviceVersion row's id, so this updates that
                        // row's value.
                        database.UpdateConfigValue(updateVersion);
                    }
                }

                database.Disconnect();
            }
            catch (Exception ex)
            {
                database.Disconnect();
            }
        }
        #region CommonConfiguration

        /// <summary>
        /// Get DBServiceConfig in struct
        /// </summary>
        /// <param name="tag">DBServiceConfig enum</param>
        /// <returns></returns>
        public C_DBServiceConfig GetServiceConfiguration(DBServiceConfig tag)
        {
            // Returns the first row whose tag equals the enum member's name, e.g.
            // DBServiceConfig.wallet matches tag "wallet"; with no match or on failure, the
            // unfilled new object comes back. The connection closes before the search because the
            // rows are already in memory.
            C_DBServiceConfig configuration = new C_DBServiceConfig();
            try
            {
                //get service configuration values
                database.Connect();
                var result = database.GetConfigValues();
                database.Disconnect();
                foreach (var val in result)
                {
                    if (val.tag.Equals(tag.ToString()))
                    {
                        configuration.id = val.id;
                        configuration.tag = val.tag;
                        configuration.value = val.value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                database.Disconnect();
            }

            return configuration;
        }

        /// <summary>
        /// Save a row in database
        /// </summary>
        /// <param name="serviceConfig">Row with id, tag and value</param>
        public void SaveServiceConfig(C_DBServiceConfig serviceConfig)
        {
            // With C_MSSQL, an id of 0 inserts and any other id updates that row's value; errors
            // are caught here and the caller gets no exception.
            try
            {
                database.Connect();
                database.UpdateConfigValue(serviceConfig);

                database.Disconnect();
            }
            catch (Exception ex)
            {
                database.Disconnect();
            }
        }

        #endregion

        #region OnlinePicturesFunctions
        /// <summary>
        /// Get configuration of online picture processing
        /// </summary>
        /// <returns></returns>
        public OnlinePictureConfiguration GetOnlinePictureConfiguration()
        {
            // The setting is JSON text; if deserializing throws, the new default object is
            // returned instead.
            var result = GetServiceConfiguration(DBServiceConfig.onlinePicture);

            OnlinePictureConfiguration onlinePictureConfiguration = new OnlinePictureConfiguration();
            try
            {
                onlinePictureConfiguration = (OnlinePictureConfiguration)JsonConvert.DeserializeObject(result.value, typeof(OnlinePictureConfiguration));
            }
            catch (Exception ex)
            {
            }

            return onlinePictureConfiguration;
        }

        /// <summary>
        /// Save OnlinePictureConfiguration in database
        /// </summary>
        /// <param name="onlinePictureConfig"></param>
        public void SaveOnlinePictureConfig(OnlinePictureConfiguration onlinePictureConfig)
        {
            // Reading the row first supplies its id, so the save updates that row instead of
            // adding another; the connection opens and closes twice.
            var result = GetServiceConfiguration(DBServiceConfig.onlinePicture);

            result.value = JsonConvert.SerializeObject(onlinePictureConfig);
            SaveServiceConfig(result);
        }
        #endregion

        #region Wallet functions
        /// <summary>
        /// Get configuration of wallet processing
        /// </summary>
        /// <returns></returns>
        public WalletConfiguration GetWalletConfiguration()
        {
            var result = GetServiceConfiguration(DBServiceConfig.wallet);

            WalletConfiguration walletConfiguration = new WalletConfiguration();
            try
            {
                walletConfiguration = (WalletConfiguration)JsonConvert.DeserializeObject(result.value, typeof(WalletConfiguration));
            }
            catch (Exception ex)
            {
            }

            return walletConfiguration;
        }

        /// <summary>
        /// Save WalletConfiguration in database
        /// </summary>
        /// <param name="onlinePictureConfig"></param>
        public void SaveWalletConfig(WalletConfiguration onlinePictureConfig)
        {
            // Same read-then-save pattern as SaveOnlinePictureConfig, for the wallet row.
            var result = GetServiceConfiguration(DBServiceConfig.wallet);

            result.value = JsonConvert.SerializeObject(onlinePictureConfig);
            SaveServiceConfig(result);
        }
        #endregion

        #region HelperFunctions
        /// <summary>
        /// Stores the cloud service ID, request date, request type and delete date for a request
        /// </summary>
        /// <param name="id">Cloud service ID</param>
        /// <param name="requestId">RequestID</param>
        /// <param name="linkValid">Valid date from admin configuration</param>
        /// <param name="removeBackground">Remove background</param>
        public void SetExtImgRequestID(int id, int requestId, int linkValid, Boolean removeBackground)
        {
            //so the image will be deleted automatically three days after the link validity ends
            DateTime deleteDate = DateTime.Now.AddDays(linkValid + 3);
            // Example: linkValid 7 gives a date ten days from now on the local clock, in the
            // yyyy-MM-dd form that ClearOldRequests parses.
            String deleteDateStr = deleteDate.ToString("yyyy-MM-dd");

            // SQL Server takes the server clock through GETDATE(); other backends get the local
            // time as a quoted string in the current culture's default format.
            String nowTimestamp = (database is C_MSSQL) ? "GETDATE()" : "'" + DateTime.Now.ToString() + "'";

            // Setting cloudServiceId drops the row from GetRequests, which lists only rows where
            // it is NULL. requestType becomes 6 with removeBackground and 0 without, and the row
            // is found by requestId.
            String command = "UPDATE " +
                schemaName + sCloudServiceTable + " SET " +
                String.Format("{0}={1},", DBServiceConfig.cloudServiceId, id) +
                String.Format("{0}={1},", DBServiceConfig.requestDate, nowTimestamp) +
                String.Format("{0}={1},", DBServiceConfig.requestType, removeBackground ? 6 : 0) +
                String.Format("{0}='{1}' ", DBServiceConfig.deleteDate, deleteDateStr) +
                "WHERE " + String.Format("{0}={1};", DBServiceConfig.requestId, requestId);
            try
            {
                database.Connect();

                // With C_MSSQL, ExecuteSQLQuery catches its own errors, so the catch here handles
                // Connect failures; finally disconnects in both cases.
                database.ExecuteSQLQuery(command);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                database.Disconnect();
            }
        }

        /// <summary>
        /// Lists rows that SetWalletOK marked WalletSetOK, in the same shape as
        /// GetCompletedRequests.
        /// </summary>
        public List<ExternalImageRequest> GetCompletedWalletRequests()
        {
            List<ExternalImageRequest> requests = new List<ExternalImageRequest>();

            String selectCommand = "SELECT " +
                String.Format("{0},{1},", DBServiceConfig.requestId, DBServiceConfig.customerId) +
                String.Format("{0},{1} ", DBServiceConfig.requestType, DBServiceConfig.cloudServiceId) +
                "FROM " + schemaName + sCloudServiceTable + " " +
                String.Format("WHERE {0} IS NOT NULL ", DBServiceConfig.cloudServiceId) +
                String.Format("AND {0}={1};", DBServiceConfig.requestStatus, (byte)RequestStatus.WalletSetOK);
            try
            {
                database.Connect();

                var queryResult = database.Select(selectCommand);
                foreach (var row in queryResult)
                {
                    // Each row is parsed in its own try, so a row that fails a cast is left out
                    // and the rest are still returned.
                    try
                    {
                        ExternalImageRequest newRequest = new ExternalImageRequest();
                        // Direct casts unbox the INT columns. customerId goes through
                        // Convert.ToString, so it reads the same before and after ChangeCustomerID
                        // makes it NVARCHAR.
                        newRequest.id = (int)row[0];
                        newRequest.customerId = Convert.ToString(row[1]);

                        if (row[2] != null)
                        {
                            // requestType is TINYINT and arrives as a boxed byte; a NULL type
                            // counts as ExtImg.
                            var reqType = (byte)row[2];
                            newRequest.requestType = (RequestType)reqType;
                        }
                        else
                        {
                            newRequest.requestType = RequestType.ExtImg;
                        }

                        // The WHERE clause excludes a NULL cloudServiceId, so this cast always has
                        // a value.
                        newRequest.cloudServiceId = (int)row[3];
                        requests.Add(newRequest);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                database.Disconnect();
            }

            return requests;
        }

        /// <summary>
        /// Gets requests from database with status=0,
        /// Select requestID and customerId
        /// </summary>
        /// <returns></returns>
        public List<ExternalImageRequest> GetCompletedRequests()
        {
            // Lists rows that have a cloudServiceId and status ExtImageReceivedOK, the status
            // InsertBase64WithParams writes through SetExtImage.
            List<ExternalImageRequest> requests = new List<ExternalImageRequest>();

            String selectCommand = "SELECT " +
                String.Format("{0},{1},", DBServiceConfig.requestId, DBServiceConfig.customerId) +
                String.Format("{0},{1} ", DBServiceConfig.requestType, DBServiceConfig.cloudServiceId) +
                "FROM " + schemaName + sCloudServiceTable + " " +
                String.Format("WHERE {0} IS NOT NULL ", DBServiceConfig.cloudServiceId) +
                String.Format("AND {0}={1};", DBServiceConfig.requestStatus, (byte)RequestStatus.ExtImageReceivedOK);
            try
            {
                database.Connect();

                var queryResult = database.Select(selectCommand);
                foreach (var row in queryResult)
                {
                    try
                    {
                        ExternalImageRequest newRequest = new ExternalImageRequest();
                        newRequest.id = (int)row[0];
                        newRequest.customerId = Convert.ToString(row[1]);

                        if (row[2] != null)
                        {
                            var reqType = (byte)row[2];
                            newRequest.requestType = (RequestType)reqType;
                        }
                        else
                        {
                            newRequest.requestType = RequestType.ExtImg;
                        }

                        newRequest.cloudServiceId = (int)row[3];
                        requests.Add(newRequest);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                database.Disconnect();
            }

            return requests;
        }



        /// <summary>
        /// Insert ext img to Customer img field,
        /// writes protocol
        /// </summary>
        public void InsertExtImg(String customerId, int mappingId, String imgStr)
        {
            // Turns imgStr into bytes for InsertCustomerImage, which also writes the protocol row;
            // any failure, bad Base64 included, is caught and nothing is written.
            try
            {
                database.Connect();
                Byte[] imgArr;
                // The exact string "1" becomes a one-byte array holding 1 instead of being
                // decoded.
                if ("1".Equals(imgStr))
                {
                    imgArr = new Byte[] { 1 };
                }
                else
                {
                    // Null or empty means no picture, so the column is set to NULL.
                    imgArr = String.IsNullOrEmpty(imgStr) ? null : Convert.FromBase64String(imgStr);
                }

                database.InsertCustomerImage(customerId, mappingId, imgArr);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                database.Disconnect();
            }
        }

        /// <summary>
        /// Search for img from small library
        /// </summary>
        /// <param name="request">request whose imgObj is filled</param>
        public void GetImgRequestValue(ref ExternalImageRequest request)
        {
            // SingleSelect returns an empty list when no row has request.id; indexing it throws
            // into the catch, and request.imgObj stays unchanged.
            String selectCommand = "SELECT " +
                    String.Format("{0} ", DBServiceConfig.imgObj) +
                    "FROM " + schemaName + sCloudServiceTable + " " +
                    String.Format("WHERE {0}={1};", DBServiceConfig.requestId, request.id);

            try
            {
                database.Connect();

                var queryResult = database.SingleSelect(selectCommand);
                request.imgObj = queryResult[0] == null ? "" : queryResult[0].ToString();
            }
            catch (Exception e)
            {
            }
            finally
            {
                database.Disconnect();
            }
        }

        /// <summary>
        /// Sets Request with given id as finished
        /// </summary>

        public void SetRequestFinished(int id)
        {
            // The Finished status is what ClearFinishedRequests deletes on its next run.
            String command = "UPDATE " + schemaName + sCloudServiceTable + " " +
                String.Format("SET {0}={1} WHERE ", DBServiceConfig.requestStatus, (byte)RequestStatus.Finished) +
                String.Format("{0}={1};", DBServiceConfig.requestId, id);
            try
            {
                database.Connect();

                database.ExecuteSQLQuery(command);
            }
            catch (Exception e)
            {
            }
            finally
            {
                database.Disconnect();
            }
        }

        /// <summary>
        /// Clears finished requests
        /// </summary>
        public void ClearFinishedRequests()
        {
            // Deletes every Finished row in one statement.
            String command = String.Format("DELETE FROM {0}{1} WHERE {2}={3};",
                schemaName, sCloudServiceTable, DBServiceConfig.requestStatus, (byte)RequestStatus.Finished);
            try
            {
                database.Connect();
                database.ExecuteSQLQuery(command);
            }
            catch (Exception e)
            {
            }
            finally
            {
                database.Disconnect();
            }
        }

        /// <summary>
        /// Removes old requests with images - like when cloud already delivered the image and it was not withdrawn
        /// </summary>
        public void ClearOldRequests()
        {
            // Taken once, so every row is compared with the same moment.
            DateTime thisDay = DateTime.Now;

            // Rows are deleted one at a time while the list from Select is walked, which works
            // because Select has already closed its reader.
            String command = String.Format("SELECT {0},{1} FROM {2}{3};",
                DBServiceConfig.requestId, DBServiceConfig.deleteDate, schemaName, sCloudServiceTable);
            try
            {
                database.Connect();

                var requests = database.Select(command);
                foreach (var request in requests)
                {
                    try
                    {
                        int requestId = (int)request[0];
                        // The date parses to midnight, so a row whose deleteDate is today is
                        // already past it and is deleted. A NULL or differently formatted value
                        // throws, and that row is skipped and kept.
                        DateTime deleteDate = DateTime.ParseExact(request[1].ToString(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
                        if (thisDay > deleteDate)
                        {
                            String deleteCommand = String.Format("DELETE FROM {0}{1} WHERE {2}={3};",
                                schemaName, sCloudServiceTable, DBServiceConfig.requestId, requestId);
                            database.ExecuteSQLQuery(deleteCommand);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                database.Disconnect();
            }
        }

        /// <summary>
        /// Get new requests in db status=0
        /// </summary>
        /// <param name="requestType">type of picture to get</param>
        /// <returns></returns>
        public List<ExternalImageRequest> GetRequests(RequestType requestType)
        {
            // New requests are rows without a cloudServiceId. All of them are read and filtered by
            // type here, with a NULL type counting as ExtImg, so RequestType.ExtImg also returns
            // untyped rows.
            List<ExternalImageRequest> requests = new List<ExternalImageRequest>();

            String selectCommand = "SELECT " +
                String.Format("{0},{1},", DBServiceConfig.requestId, DBServiceConfig.customerId) +
                String.Format("{0},{1},", DBServiceConfig.imgObj, DBServiceConfig.imgSig) +
                String.Format("{0} ", DBServiceConfig.requestType) +
                "FROM " + schemaName + sCloudServiceTable + " " +
                String.Format("WHERE {0} is NULL;", DBServiceConfig.cloudServiceId);
            try
            {
                database.Connect();

                var queryResult = database.Select(selectCommand);
                foreach (var row in queryResult)
                {
                    try
                    {
                        ExternalImageRequest newRequest = new ExternalImageRequest();
                        newRequest.id = (int)row[0];
                        newRequest.customerId = Convert.ToString(row[1]);

                        newRequest.imgObj = row[2] == null ? "" : row[2].ToString();
                        // imgSig is copied into sigObj.
                        newRequest.sigObj = row[3] == null ? "" : row[3].ToString();

                        if (row[4] != null)
                        {
                            var reqType = (byte)row[4];
                            newRequest.requestType = (RequestType)reqType;
                        }
                        else
                        {
                            newRequest.requestType = RequestType.ExtImg;
                        }

                        if (newRequest.requestType == requestType)
                        {
                            requests.Add(newRequest);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                database.Disconnect();
            }

            return requests;
        }

        /// <summary>
        /// The row is found by cloudServiceId, and WalletSetOK makes it appear in
        /// GetCompletedWalletRequests.
        /// </summary>
        public void SetWalletOK(int cloudServiceId)
        {
            String command = "UPDATE " + schemaName + sCloudServiceTable + " SET " +
                String.Format("{0}={1} ", DBServiceConfig.requestStatus, (byte)RequestStatus.WalletSetOK) +
                "WHERE " + String.Format("{0}={1};", DBServiceConfig.cloudServiceId, cloudServiceId);
            try
            {
                database.Connect();

                database.ExecuteSQLQuery(command);

                database.Disconnect();
            }
            catch (Exception e)
            {
                database.Disconnect();
            }
        }

        /// <summary>
        /// Test if requestType n is 5-send_wallet or 6-delete_wallet 7-update_if_exists.
        /// </summary>
        /// <param name="cloudServiceId"></param>
        public RequestType GetRequestType(int cloudServiceId)
        {
            // Stays ExtImg when no row matches (the empty SingleSelect result throws on [0]), when
            // the value is NULL, or on any other error.
            RequestType ret = RequestType.ExtImg;
            String selectCommand = String.Format("SELECT {0} ", DBServiceConfig.requestType) +
                "FROM " + schemaName + sCloudServiceTable + " WHERE " +
                String.Format("{0}={1};", DBServiceConfig.cloudServiceId, cloudServiceId);
            try
            {
                database.Connect();

                // The value is turned into text and parsed, which works for the byte of a TINYINT
                // column as for other integer types.
                ret = (RequestType)Convert.ToInt32(database.SingleSelect(selectCommand)[0].ToString());
                database.Disconnect();
            }
            catch (Exception e)
            {
                database.Disconnect();
            }

            return ret;
        }

        /// <summary>
        /// Inserting the image in base64 string to Customer if the image retrieved from small cloud
        /// </summary>
        /// <param name="cloudServiceId">Request id, uniqe</param>
        /// <param name="img">base64 string</param>
        public void SetExtImage(int cloudServiceId, String img)
        {
            // InsertBase64WithParams matches cloudServiceId against the cloudServiceId column; an
            // empty img stores NULL but still sets ExtImageReceivedOK.
            try
            {
                database.Connect();

                database.InsertBase64WithParams(cloudServiceId, img);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                database.Disconnect();
            }
        }
        #endregion



        /// <summary>
        /// Returns false both when the table is missing and when connecting or querying fails.
        /// </summary>
        public Boolean ConfigTableExists()
        {
            Boolean res = false;
            try
            {
                database.Connect();
                res = database.ConfigTableExists();
                database.Disconnect();
            }
            catch (Exception ex) { }
            return res;
        }

        /// <summary>
        /// Writes wallet protocol if the wallet sending succeeded.
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="mappingId"></param>
        /// <param name="requestType"></param>
        public void InsertWalletProtocol(String customerId, int mappingId, RequestType requestType)
        {
            // Request types other than the three below write nothing, but still connect and
            // disconnect.
            try
            {
                database.Connect();
                switch (requestType) {
                    case RequestType.SendOrUpdateWallet:
                        database.InsertSendWalletProtocol(customerId, mappingId);
                        break;
                    case RequestType.DeleteWallet:
                        database.InsertDeleteWalletProtocol(customerId, mappingId);
                        break;
                    case RequestType.UpdateWalletIfExists:
                        database.InsertSendWalletProtocol(customerId, mappingId); //send of modified wallet[surname or first name] - has to be written in protocol
                        break;
                }

                database.Disconnect();
            }
            catch (Exception ex)
            {
                database.Disconnect();
            }
        }

    }

    /// <summary>
    /// Holds the settings the backends read and declares each database operation as virtual with an
    /// empty default, so an operation a backend does not override does nothing, returns an empty
    /// list or returns false.
    /// </summary>
    public class C_DBBase
    {
        internal String server;
        internal String port;
        internal String databaseName;
        internal String user;
        internal String password;
        internal Boolean encryptConnection;
        internal Boolean useWindowsAuth;
        internal String schema;

        public C_DBBase(String server, String port, String databasename, String schema, String user, String password, Boolean encrypt, Boolean useWindowsAuth)
        {
            this.user = user;
            this.server = server;
            this.port = port;
            this.databaseName = databasename;
            this.password = password;
            this.encryptConnection = encrypt;
            this.useWindowsAuth = useWindowsAuth;
            this.schema = schema;
        }

        /// <summary>
        /// These names go straight after schema, e.g. "dbo." + "ID_DBService_Config".
        /// </summary>
        internal String sServiceConfigTable = "ID_DBService_Config";
        internal String sCloudServiceTable = "ID_CloudService";
        public virtual Boolean ConfigTableExists()
        {
            return false;
        }
        public virtual void Connect() { }
        /// <summary>
        /// Returns false; C_MSSQL does not override it.
        /// </summary>
        public virtual Boolean isConnected()
        {
            return false;
        }
        public virtual void ConnectToMasterDB() { }
        public virtual void Disconnect() { }

        public virtual void ExecuteSQLQuery(String query) { }

        public virtual List<List<Object>> Select(String selectStatement)
        {
            return new List<List<Object>>();
        }

        public virtual List<Object> SingleSelect(String selectStatement)
        {
            return new List<Object>();
        }

        public virtual void CreateConfigTable() { }

        public virtual void Update_AddDeleteDate() { }
        public virtual void Update_AddOnlinePictureTable() { }

        public virtual List<C_DBServiceConfig> GetConfigValues()
        {
            return new List<C_DBServiceConfig>();
        }
        public virtual void UpdateConfigValue(C_DBServiceConfig configValue) { }

        public virtual void InsertCustomerImage(String customerId, int mappingId, Byte[] image) { }

        public virtual void InsertBase64WithParams(int requestId, String imgString) { }

        public virtual void InsertSendWalletProtocol(String customerId, int mappingId) { }
        public virtual void InsertDeleteWalletProtocol(String customerId, int mappingId) { }

        public virtual void ChangeCustomerID() { }

        /// <summary>
        /// Reads versionNumber of row versionId 1 from IDO360_DBVersion through the backend's
        /// Select; a missing table or row, a NULL or a non-INT value throws, and 0 is returned.
        /// </summary>
        protected int GetDBVersion()
        {
            int ret = 0;
            try {
                String selectStatement = "SELECT versionNumber from " + schema + "IDO360_DBVersion WHERE versionId=1;";
                ret = (int)(Select(selectStatement)[0][0]);
            } catch(Exception e)
            {
                //ignore wrong database format and exceptions
            }

            return ret;
        }
    }
}
