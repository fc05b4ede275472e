// Stand-in for ODP.NET's OracleTransaction (Oracle.ManagedDataAccess.Client), over a SQLite
// transaction on the same database file.
using Mono.Data.Sqlite;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleTransaction
    {
        private readonly SqliteTransaction transaction;

        internal OracleTransaction(SqliteTransaction transaction)
        {
            this.transaction = transaction;
        }

        public void Commit()
        {
            transaction.Commit();
        }

        public void Rollback()
        {
            transaction.Rollback();
        }
    }
}
