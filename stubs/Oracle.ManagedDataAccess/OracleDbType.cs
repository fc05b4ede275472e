// Stand-in for ODP.NET's OracleDbType (Oracle.ManagedDataAccess.Client): the bind types the
// Oracle back end uses. OracleParameter turns each into the value SQLite stores.
namespace Oracle.ManagedDataAccess.Client
{
    public enum OracleDbType
    {
        Blob,
        Date,
        Int64,
        Varchar2
    }
}
