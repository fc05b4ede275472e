using DRAROTIA.Core.Enums;

namespace NorvaLix.src.Configuration
{
    /// <summary>
    /// Connection settings of one database, as stored in the JSON configuration file. The
    /// password is kept encrypted and is decrypted by the back ends. schema carries its trailing
    /// dot ("dbo."), is "" for Access and stays empty for Oracle. useWinAuth and useEncrypt are
    /// 1 for on and 0 for off.
    /// </summary>
    public class DBConfiguration
    {
        public DB_TYPE dbType;
        /// <summary>
        /// Server name, Oracle data source, or the folder of the database files for Access.
        /// </summary>
        public string server;
        public string port;
        public string user;
        public string password;
        /// <summary>
        /// Database name, or the database file name for Access.
        /// </summary>
        public string dbName;
        public string schema;
        public int useWinAuth;
        public int useEncrypt;

        public DBConfiguration()
        {
            server = "";
            port = "";
            user = "";
            password = "";
            dbName = "";
            schema = "";
            useWinAuth = 0;
            useEncrypt = 0;
        }
    }
}
