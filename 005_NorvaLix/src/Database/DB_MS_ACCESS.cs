using NorvaLix.src.Configuration;

namespace NorvaLix.src.Database
{
    /// <summary>
    /// Back end for Microsoft Access database files (.mdb/.accdb) in the folder named by the
    /// configuration's server. DatabaseWrapper creates it for DB_TYPE.MDB, which is the Access
    /// value, so DBBase builds its statements in the Access dialect. The data access itself is not
    /// implemented yet: every operation falls back to the DBBase defaults, so the back end reports
    /// itself as not connected.
    /// </summary>
    public class DB_MS_ACCESS : DBBase
    {
        public DB_MS_ACCESS(DBConfiguration dbConfig) : base(dbConfig)
        {
        }
    }
}
