namespace NorvaLix.src.Configuration
{
    /// <summary>
    /// Content of one configuration file: the customer connection, the system connection and
    /// the customer table. systemUseCustomerConnection is 1 when the system data lives in the
    /// customer database, 0 when it has its own connection.
    /// </summary>
    public class IDO360_DBConfig
    {
        public DBConfiguration customerDBConfig;
        public DBConfiguration systemDBConfig;
        public string customerTable;
        public int systemUseCustomerConnection;

        public IDO360_DBConfig()
        {
            customerDBConfig = new DBConfiguration();
            systemDBConfig = new DBConfiguration();
            customerTable = "";
            systemUseCustomerConnection = 0;
        }
    }
}
