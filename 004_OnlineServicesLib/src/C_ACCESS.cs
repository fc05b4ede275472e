using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace OnlineServicesLib
{
    /// <summary>
    /// Access back end of DatabaseConnector (dbType 1), the twin of C_MSSQL: server is the folder
    /// of the database files and databasename the file (.accdb when it names no extension), opened
    /// with the ACE OleDb provider. Access has no schemas, so the tables carry no prefix, and the
    /// values go as positional parameters (?).
    /// </summary>
    public class C_ACCESS : C_DBBase
    {
        private OleDbConnection oleDbConnection;

        public C_ACCESS(String server, String port, String databasename, String schema, String user, String password, Boolean encrypt, Boolean useWindowsAuth)
            : base(server, port, databasename, schema, user, password, encrypt, useWindowsAuth)
        { }

        public override void Connect()
        {
            try
            {
                // The string is built before the connection object exists, so a missing OleDb
                // provider fails here already.
                OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
                builder.Provider = "Microsoft.ACE.OLEDB.12.0";
                String file = Path.Combine(server, databaseName);
                builder.DataSource = String.IsNullOrEmpty(Path.GetExtension(file)) ? file + ".accdb" : file;

                oleDbConnection = new OleDbConnection(builder.ConnectionString);
                oleDbConnection.Open();
            }
            catch (Exception e)
            {
                // A failed open leaves the connection null. The later CreateCommand calls then
                // throw, and callers or their catch blocks swallow the error.
                oleDbConnection = null;
            }
        }

        public override void Disconnect()
        {
            if (oleDbConnection != null && oleDbConnection.State == ConnectionState.Open)
            {
                try
                {
                    oleDbConnection.Close();
                }
                catch (Exception ex)
                {
                }
            }
            oleDbConnection = null;
        }

        public override void ExecuteSQLQuery(String query)
        {
            try
            {
                var cmd = oleDbConnection.CreateCommand();
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
            }
        }

        public override void CreateConfigTable()
        {
            // Fails, swallowed, when the table is already there.
            ExecuteSQLQuery("CREATE TABLE " + sServiceConfigTable + "(" +
                "configId COUNTER PRIMARY KEY," +
                "configTag TEXT(250) NOT NULL," +
                "configValue MEMO);");
        }

        public override void ChangeCustomerID()
        {
            ExecuteSQLQuery("ALTER TABLE " + sCloudServiceTable + " ALTER COLUMN customerId TEXT(250);");
        }

        public override void Update_AddDeleteDate()
        {
            ExecuteSQLQuery("ALTER TABLE " + sCloudServiceTable + " ADD COLUMN deleteDate TEXT(250);");
        }

        public override void Update_AddOnlinePictureTable()
        {
            // requestStatus and requestType are BYTE, which DatabaseConnector reads as byte.
            ExecuteSQLQuery("CREATE TABLE " + sCloudServiceTable + "(" +
                "requestId COUNTER PRIMARY KEY," +
                "customerId LONG NOT NULL," +
                "requestStatus BYTE," +
                "cloudServiceId LONG," +
                "imgObj MEMO," +
                "imgSig MEMO," +
                "requestType BYTE," +
                "requestDate DATETIME);");
        }

        public override List<C_DBServiceConfig> GetConfigValues()
        {
            List<C_DBServiceConfig> results = new List<C_DBServiceConfig>();
            String sqlQuery = String.Format("SELECT {0},{1},{2} ", DBServiceConfig.configId, DBServiceConfig.configTag, DBServiceConfig.configValue) +
                "FROM " + sServiceConfigTable + ";";
            try
            {
                foreach (var res in Select(sqlQuery))
                {
                    C_DBServiceConfig configValues = new C_DBServiceConfig();
                    configValues.id = (int)res[0];
                    configValues.tag = res[1] as String;
                    configValues.value = res[2] == null ? "" : EncryptWrapper.Decrypt(res[2] as String);
                    results.Add(configValues);
                }
            }
            catch (Exception e) { }
            return results;
        }

        public override void UpdateConfigValue(C_DBServiceConfig configValue)
        {
            // id 0 means a row that has not been stored yet. The value is always stored encrypted.
            OleDbCommand cmd = oleDbConnection.CreateCommand();
            if (configValue.id == 0)
            {
                cmd.CommandText = "INSERT INTO " + sServiceConfigTable + " " +
                    String.Format("({0},{1}) ", DBServiceConfig.configTag, DBServiceConfig.configValue) +
                    "VALUES (?,?);";
                cmd.Parameters.AddWithValue("?", configValue.tag ?? "");
                cmd.Parameters.AddWithValue("?", EncryptWrapper.Encrypt(configValue.value));
            }
            else
            {
                cmd.CommandText = "UPDATE " + sServiceConfigTable + " SET " +
                    String.Format("{0}=? WHERE {1}=?;", DBServiceConfig.configValue, DBServiceConfig.configId);
                cmd.Parameters.AddWithValue("?", EncryptWrapper.Encrypt(configValue.value));
                cmd.Parameters.AddWithValue("?", configValue.id);
            }
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e) { }
        }

        public override void InsertCustomerImage(String customerId, int mappingId, Byte[] image)
        {
            OleDbCommand cmd = oleDbConnection.CreateCommand();
            cmd.CommandText = "UPDATE IDO360_CustomerTableReference SET picture=" + (image == null ? "NULL " : "? ") +
                "WHERE customerID=? AND mappingID=?;";
            if (image != null)
            {
                cmd.Parameters.AddWithValue("?", image).OleDbType = OleDbType.LongVarBinary;
            }
            cmd.Parameters.AddWithValue("?", customerId ?? "");
            cmd.Parameters.AddWithValue("?", mappingId);

            // Failures here are not caught in this method. The caller's catch also skips the
            // protocol insert that follows.
            cmd.ExecuteNonQuery();

            //write protocol
            // 27 - foto
            InsertProtocol(27, customerId, mappingId);
        }

        public override void InsertBase64WithParams(int requestId, String imgString)
        {
            // Stores the image and marks the request ExtImageReceivedOK in one statement. An empty
            // image stores NULL but still sets the status.
            OleDbCommand cmd = oleDbConnection.CreateCommand();
            cmd.CommandText = "UPDATE " + sCloudServiceTable + " SET " +
                String.Format("{0}={1},", DBServiceConfig.imgObj, String.IsNullOrEmpty(imgString) ? "NULL" : "?") +
                String.Format("{0}={1} ", DBServiceConfig.requestStatus, (byte)RequestStatus.ExtImageReceivedOK) +
                String.Format("WHERE {0}=?;", DBServiceConfig.cloudServiceId);
            if (!String.IsNullOrEmpty(imgString))
            {
                cmd.Parameters.AddWithValue("?", imgString).OleDbType = OleDbType.LongVarWChar;
            }
            cmd.Parameters.AddWithValue("?", requestId);
            cmd.ExecuteNonQuery();
        }

        public override List<List<Object>> Select(String selectStatement)
        {
            List<List<Object>> results = new List<List<Object>>();
            try
            {
                OleDbCommand cmd = oleDbConnection.CreateCommand();
                cmd.CommandText = selectStatement;
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        List<Object> objects = new List<Object>();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // DBNull becomes a real null, which the callers' "== null" checks
                            // depend on.
                            objects.Add(reader.IsDBNull(i) ? null : reader.GetValue(i));
                        }
                        results.Add(objects);
                    }
                }
            }
            catch (Exception ex) { }

            return results;
        }

        public override List<Object> SingleSelect(String selectStatement)
        {
            List<Object> objects = new List<Object>();

            try
            {
                OleDbCommand cmd = oleDbConnection.CreateCommand();
                cmd.CommandText = selectStatement;
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    // Only the first row is read. When there is no row the list comes back empty.
                    if (reader.Read())
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            objects.Add(reader.IsDBNull(i) ? null : reader.GetValue(i));
                        }
                    }
                }
            }
            catch (Exception e) { }

            return objects;
        }

        public override Boolean ConfigTableExists()
        {
            try
            {
                DataTable tables = oleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, sServiceConfigTable, "TABLE" });
                return tables.Rows.Count > 0;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public override void InsertSendWalletProtocol(string customerId, int mappingId)
        {
            InsertProtocol(29, customerId, mappingId);
        }

        public override void InsertDeleteWalletProtocol(string customerId, int mappingId)
        {
            // Writes the same action code 29 as InsertSendWalletProtocol, as C_MSSQL does.
            InsertProtocol(29, customerId, mappingId);
        }

        private void InsertProtocol(int userAction, String customerId, int mappingId)
        {
            OleDbCommand cmd = oleDbConnection.CreateCommand();
            cmd.CommandText = "INSERT INTO IDO360_Protocol " +
                "(userAction,userId,protocolDate,result,description,customerId,swVer,dbVer,cardtypeId,cardtypeVer,cardtypeName,mappingID,dataJSON) " +
                "VALUES (?,1,Now(),1,'OK',?,'-',1,NULL,NULL,NULL,?,'[]');";
            cmd.Parameters.AddWithValue("?", userAction);
            cmd.Parameters.AddWithValue("?", customerId ?? "");
            cmd.Parameters.AddWithValue("?", mappingId);
            cmd.ExecuteNonQuery();
        }
    }
}
