/*
 * Runs the configuration and request database work against SQL Server through one SqlConnection
 * field. Connect opens the field and Disconnect closes and nulls it, so every other method needs a
 * successful Connect first. Table names are the schema string followed directly by the table name,
 * so a schema of "dbo." gives dbo.ID_DBService_Config. Config values are encrypted on write and
 * decrypted on read. The schema-changing methods catch their own errors, while the config, image
 * and read methods pass errors to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace OnlineServicesLib
{
    public class C_MSSQL : C_DBBase
    {
        /// <summary>
        /// Null until Connect succeeds, and null again after Disconnect or a failed open;
        /// CreateCommand on it while null throws NullReferenceException.
        /// </summary>
        private SqlConnection sqlConnection;

        public C_MSSQL(String server, String port, String databasename, String schema, String user, String password, Boolean encrypt, Boolean useWindowsAuth)
            : base(server, port, databasename, schema, user, password, encrypt, useWindowsAuth)
        { }

        /// <summary>
        /// Example: server "srv", port "5000", database "db", Windows auth on and no encryption
        /// gives "Data Source=srv,5000;Initial Catalog='db';Integrated Security=SSPI;" with no user
        /// or password; with Windows auth off the string ends "Integrated Security=false;User
        /// id=...;Password=...;".
        /// </summary>
        public override void Connect()
        {
            // A port is added after a comma, which is the SQL Server form of server,port. With
            // encryption on, the server certificate is validated.
            String connStr = "Data Source=" + server + (String.IsNullOrEmpty(port) ? "" : "," + port) + ";Initial Catalog='" + databaseName + "';" +
                (encryptConnection ? "Encrypt=true;TrustServerCertificate=false;" : "") +
                "Integrated Security=" + (useWindowsAuth ? "SSPI" : "false") + ";" +
                (useWindowsAuth ? "" : ("User id=" + user + ";Password=" + password + ";"));
            sqlConnection = new SqlConnection(connStr);
            try
            {
                sqlConnection.Open();
            }
            catch (Exception e)
            {
                // A failed open leaves the connection null and the error is passed on to the
                // caller.
                sqlConnection = null;
                throw;
            }
        }

        public override void Disconnect()
        {
            // Only an open connection is closed, and the field is nulled either way, so a second
            // Disconnect or one after a failed Connect only clears the field; DatabaseConnector
            // calls it from its catch blocks.
            if (sqlConnection != null && sqlConnection.State == System.Data.ConnectionState.Open)
            {
                try
                {
                    sqlConnection.Close();
                }
                catch (Exception ex)
                {
                }
            }
            sqlConnection = null;
        }

        /// <summary>
        /// Runs a statement that returns no rows; any exception, including the one from a null
        /// connection, is caught here, so callers such as SetRequestFinished carry on as if the
        /// statement ran.
        /// </summary>
        public override void ExecuteSQLQuery(String query)
        {
            try
            {
                var sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = query;
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// configId is numbered from 1 upward, configTag holds up to 250 characters and configValue
        /// holds the encrypted text; on an existing table CREATE TABLE fails and the error is
        /// caught, so repeated calls leave the table as it is.
        /// </summary>
        public override void CreateConfigTable()
        {
            try
            {
                var sqlCommand = sqlConnection.CreateCommand();
                String sqlStatement = "CREATE TABLE " + schema + sServiceConfigTable + "(" +
                    "configId INT IDENTITY (1,1) PRIMARY KEY," +
                    "configTag VARCHAR(250) NOT NULL," +
                    "configValue NVARCHAR(MAX));";
                sqlCommand.CommandText = sqlStatement;
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Widens customerId, created as INT by Update_AddOnlinePictureTable, to NVARCHAR(250);
        /// DatabaseConnector reads the column with Convert.ToString, which accepts either type.
        /// Runs as upgrade step 6.
        /// </summary>
        public override void ChangeCustomerID()
        {
            try
            {
                var sqlCommand = sqlConnection.CreateCommand();
                String sqlStatement = "ALTER TABLE "+schema+sCloudServiceTable+" ALTER COLUMN customerId NVARCHAR(250);";
                sqlCommand.CommandText = sqlStatement;
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// deleteDate is stored as text; SetExtImgRequestID writes it as yyyy-MM-dd and
        /// ClearOldRequests parses that format. ExecuteSQLQuery catches errors such as the column
        /// already existing.
        /// </summary>
        public override void Update_AddDeleteDate()
        {
            try
            {
                var sqlCommand = sqlConnection.CreateCommand();
                String sqlStatement = "ALTER TABLE " + schema + sCloudServiceTable + " ADD deleteDate VARCHAR(250);";
                ExecuteSQLQuery(sqlStatement);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Creates the table named by sCloudServiceTable, one row per image or wallet request;
        /// requestStatus and requestType are TINYINT, which SqlClient returns as byte, so
        /// DatabaseConnector unboxes them with (byte).
        /// </summary>
        public override void Update_AddOnlinePictureTable()
        {
            try
            {
                var sqlCommand = sqlConnection.CreateCommand();
                String sqlStatement = "CREATE TABLE " + schema + sCloudServiceTable + "(" +
                    "requestId INT IDENTITY (1,1) PRIMARY KEY," +
                    "customerId INT NOT NULL," +
                    "requestStatus TINYINT," +
                    "cloudServiceId INT," +
                    "imgObj NVARCHAR(MAX)," +
                    "imgSig NVARCHAR(MAX)," +
                    "requestType TINYINT," +
                    "requestDate DATETIME);";
                sqlCommand.CommandText = sqlStatement;
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {

            }
        }

        public override List<C_DBServiceConfig> GetConfigValues()
        {
            List<C_DBServiceConfig> results = new List<C_DBServiceConfig>();
            // String.Format writes each enum member as its name, so the column names are the
            // DBServiceConfig member names.
            String sqlQuery = String.Format("SELECT {0},{1},{2} ", DBServiceConfig.configId, DBServiceConfig.configTag, DBServiceConfig.configValue) +
                "FROM " + schema + sServiceConfigTable + ";";
            try
            {
                var queryResult = Select(sqlQuery);
                foreach (var res in queryResult)
                {
                    C_DBServiceConfig configValues = new C_DBServiceConfig();
                    // The identity column arrives as a boxed Int32, so the cast unboxes it; any
                    // other type throws InvalidCastException, which is rethrown.
                    configValues.id = (int)res[0];
                    configValues.tag = res[1] as String;
                    // Select has already turned NULL into null, which becomes an empty string here
                    // instead of going to Decrypt.
                    configValues.value = res[2] == null ? "" : EncryptWrapper.Decrypt(res[2] as String);
                    results.Add(configValues);
                }
            }
            catch (Exception e) { throw; }
            return results;
        }
        /// <summary>
        /// An id of 0 means the row is not stored yet, so it is inserted with its tag; a nonzero id
        /// updates only that row's value and leaves its tag. The id is not written back, so a
        /// reused object with id 0 inserts again.
        /// </summary>
        public override void UpdateConfigValue(C_DBServiceConfig configValue)
        {
            String sqlQuery = "";
            if (configValue.id == 0)
            {
                sqlQuery = "INSERT INTO " + schema + sServiceConfigTable + " " +
                    String.Format("({0},{1}) ", DBServiceConfig.configTag, DBServiceConfig.configValue) +
                    "VALUES (@tag,@p1);";
            }
            else
            {
                // The id is formatted into the text, e.g. id 4 gives "WHERE configId=4;"; tag and
                // value go as parameters.
                sqlQuery = "UPDATE " + schema + sServiceConfigTable + " SET " +
                    String.Format("{0}=@p1 ", DBServiceConfig.configValue) +
                    String.Format("WHERE {0}={1};", DBServiceConfig.configId, configValue.id);
            }
            SqlCommand cmd = sqlConnection.CreateCommand();
            cmd.CommandText = sqlQuery;
            if (configValue.id == 0)
            {
                cmd.Parameters.AddWithValue("@tag", configValue.tag ?? "");
            }
            cmd.Parameters.AddWithValue("@p1", EncryptWrapper.Encrypt(configValue.value));
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e) { throw; }
        }

        /// <summary>
        /// Sets or clears one customer picture and then logs a protocol row in two separate
        /// statements, so a failure in the second leaves the picture already changed. Exceptions
        /// reach the caller, and InsertExtImg catches them.
        /// </summary>
        public override void InsertCustomerImage(String customerId, int mappingId, Byte[] image)
        {
            String sqlQuery = "UPDATE " + this.schema + "IDO360_CustomerTableReference SET ";
            sqlQuery += "picture=";
            // A null image writes NULL, and no @sys_picture parameter is added because the text
            // then does not name it.
            sqlQuery += (image == null ? "NULL " : "@sys_picture ");
            sqlQuery += String.Format("WHERE customerID=@customerId AND mappingID={0};", mappingId);

            SqlCommand cmd = sqlConnection.CreateCommand();
            cmd.CommandText = sqlQuery;
            if (image != null)
            {
                cmd.Parameters.AddWithValue("@sys_picture", image);
            }
            cmd.Parameters.AddWithValue("@customerId", customerId ?? "");

            cmd.ExecuteNonQuery();

            //write protocol
            // 27 - foto
            String writeProtocol = "INSERT INTO " + this.schema + "IDO360_Protocol " +
                "(userAction,userId,protocolDate,result,description,customerId,swVer,dbVer,cardtypeId,cardtypeVer,cardtypeName,mappingID,dataJSON) " +
                "VALUES (27,1,GETDATE(),1,'OK',@customerId,'-',1,NULL,NULL,NULL," + String.Format("{0},", mappingId) + "N'[]');";

            cmd = sqlConnection.CreateCommand();
            cmd.CommandText = writeProtocol;
            cmd.Parameters.AddWithValue("@customerId", customerId ?? "");
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Finds the row by its cloudServiceId and, in one statement, stores the image string and
        /// sets status ExtImageReceivedOK, which makes the row appear in GetCompletedRequests. An
        /// empty or null string writes NULL.
        /// </summary>
        public override void InsertBase64WithParams(int requestId, String imgString)
        {
            String sqlQuery = "UPDATE " + schema + sCloudServiceTable + " SET " +
                String.Format("{0}={1},", DBServiceConfig.imgObj, String.IsNullOrEmpty(imgString) ? "NULL" : "@img_str") +
                String.Format("{0}={1} ", DBServiceConfig.requestStatus, (byte)RequestStatus.ExtImageReceivedOK) +
                "WHERE " + String.Format("{0}={1};", DBServiceConfig.cloudServiceId, requestId);

            SqlCommand cmd = sqlConnection.CreateCommand();
            cmd.CommandText = sqlQuery;
            if (!String.IsNullOrEmpty(imgString))
            {
                cmd.Parameters.AddWithValue("@img_str", imgString);
            }
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads every row of the first result set as column values in column order, with NULL as
        /// null. Errors go to the caller. The reader is disposed before returning, so callers can
        /// run more commands while going over the rows, as ClearOldRequests does.
        /// </summary>
        public override List<List<Object>> Select(String selectStatement)
        {
            List<List<Object>> results = new List<List<Object>>();
            try
            {
                SqlCommand cmd = sqlConnection.CreateCommand();
                cmd.CommandText = selectStatement;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // FieldCount belongs to the result set rather than the row, so this check
                        // keeps either every row or none.
                        if (reader.FieldCount > 0)
                        {
                            List<Object> objects = new List<Object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                if (reader.IsDBNull(i))
                                {
                                    objects.Add(null);
                                }
                                else
                                {
                                    objects.Add(reader.GetValue(i));
                                }
                            }
                            results.Add(objects);
                        }
                    }
                }
            }
            catch (Exception ex) { throw; }

            return results;
        }

        /// <summary>
        /// Reads only the first row, and no row gives an empty list; callers that index [0] then
        /// get ArgumentOutOfRangeException, which GetImgRequestValue and GetRequestType catch.
        /// </summary>
        public override List<Object> SingleSelect(String selectStatement)
        {
            List<Object> objects = new List<Object>();

            try
            {
                SqlCommand cmd = sqlConnection.CreateCommand();
                cmd.CommandText = selectStatement;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read() && reader.FieldCount > 0)
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            Object value = new object();
                            if (reader.IsDBNull(i))
                            {
                                value = null;
                            }
                            else
                            {
                                value = reader.GetValue(i);
                            }
                            objects.Add(value);
                        }
                    }
                }
            }
            catch (Exception e) { throw; }

            return objects;
        }

        /// <summary>
        /// OBJECT_ID with type 'U' finds a user table by its schema-prefixed name and gives NULL
        /// when there is none; the CASE turns that into an int 1 or 0 for ExecuteScalar. A failed
        /// query returns false.
        /// </summary>
        public override Boolean ConfigTableExists()
        {
            String query = "";
            // CreateCommand is outside the try, so a null connection throws to the caller instead
            // of returning false; DatabaseConnector.ConfigTableExists catches it.
            SqlCommand sqlCmd = sqlConnection.CreateCommand();
            try
            {
                query = "SELECT CASE WHEN OBJECT_ID('" + schema + sServiceConfigTable + "', 'U') IS NOT NULL THEN 1 ELSE 0 END";
                sqlCmd.CommandText = query;
                return (int)(sqlCmd.ExecuteScalar()) == 1;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Logs userAction 29 for user 1 with the server's current time. customerId is a parameter,
        /// with null sent as empty, and mappingId is formatted into the text.
        /// </summary>
        public override void InsertSendWalletProtocol(string customerId, int mappingId)
        {
            String writeProtocol = "INSERT INTO " + this.schema + "IDO360_Protocol " +
                "(userAction,userId,protocolDate,result,description,customerId,swVer,dbVer,cardtypeId,cardtypeVer,cardtypeName,mappingID,dataJSON) " +
                "VALUES (29,1,GETDATE(),1,'OK',@customerId,'-',1,NULL,NULL,NULL," + String.Format("{0},", mappingId) + "N'[]');";

            SqlCommand cmd = sqlConnection.CreateCommand();
            cmd.CommandText = writeProtocol;
            cmd.Parameters.AddWithValue("@customerId", customerId ?? "");
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Writes the same row values as InsertSendWalletProtocol, userAction 29 included.
        /// </summary>
        public override void InsertDeleteWalletProtocol(string customerId, int mappingId)
        {
            String writeProtocol = "INSERT INTO " + this.schema + "IDO360_Protocol " +
                "(userAction,userId,protocolDate,result,description,customerId,swVer,dbVer,cardtypeId,cardtypeVer,cardtypeName,mappingID,dataJSON) " +
                "VALUES (29,1,GETDATE(),1,'OK',@customerId,'-',1,NULL,NULL,NULL," + String.Format("{0},", mappingId) + "N'[]');";

            SqlCommand cmd = sqlConnection.CreateCommand();
            cmd.CommandText = writeProtocol;
            cmd.Parameters.AddWithValue("@customerId", customerId ?? "");
            cmd.ExecuteNonQuery();
        }
    }
}
