// Stand-in for ODP.NET's OracleConnection (Oracle.ManagedDataAccess.Client). No Oracle client or
// server is to be had here: the connection opens the SQLite database file that the connection
// string's Data Source names (it must exist, as an Oracle database must), and the Oracle SQL sent
// over it is handed to SQLite (OracleSql, OracleFunctions). The file's tables are the tables of
// the connected user (User Id); no password is checked, as SQLite has no users.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleConnection : IDisposable
    {
        /// <summary>
        /// Oracle's catalog views as the Oracle back end reads them, over SQLite's own catalog.
        /// Names are upper case, as Oracle keeps unquoted names. Declared types such as
        /// VARCHAR2(50), NUMBER(9,2) or DATE are split into data_type, data_length, data_precision
        /// and data_scale; a NUMBER has a data_length of 22, a DATE 7, a TIMESTAMP 11, a BLOB or
        /// CLOB 4000, and a TIMESTAMP's data_type carries its precision (6 by default).
        /// </summary>
        private const string CatalogViews = @"
CREATE TEMP VIEW all_tables AS
SELECT s.user_name AS owner, upper(m.name) AS table_name
FROM oracle_session s, main.sqlite_master m
WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite!_%' ESCAPE '!';

CREATE TEMP VIEW all_tab_columns AS
WITH cols AS (
    SELECT m.name AS tname, c.cid, c.name AS cname, c.""notnull"" AS notnull_flag, upper(trim(c.type)) AS decl
    FROM main.sqlite_master m, pragma_table_info(m.name, 'main') c
    WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite!_%' ESCAPE '!'),
typed AS (
    SELECT *, CASE WHEN instr(decl, '(') > 0 THEN trim(substr(decl, 1, instr(decl, '(') - 1)) ELSE decl END AS base,
              CASE WHEN instr(decl, '(') > 0 THEN replace(substr(decl, instr(decl, '(') + 1), ')', '') END AS args
    FROM cols),
sized AS (
    SELECT *, CAST(CASE WHEN instr(args, ',') > 0 THEN substr(args, 1, instr(args, ',') - 1) ELSE args END AS INTEGER) AS size1,
              CASE WHEN instr(args, ',') > 0 THEN CAST(substr(args, instr(args, ',') + 1) AS INTEGER) END AS size2
    FROM typed)
SELECT s.user_name AS owner,
       upper(tname) AS table_name,
       upper(cname) AS column_name,
       CASE base WHEN 'TIMESTAMP' THEN 'TIMESTAMP(' || coalesce(size1, 6) || ')' ELSE base END AS data_type,
       CASE base WHEN 'NUMBER' THEN 22 WHEN 'DATE' THEN 7 WHEN 'TIMESTAMP' THEN 11 WHEN 'BLOB' THEN 4000 WHEN 'CLOB' THEN 4000 ELSE coalesce(size1, 0) END AS data_length,
       CASE notnull_flag WHEN 0 THEN 'Y' ELSE 'N' END AS nullable,
       CASE WHEN base = 'NUMBER' THEN size1 END AS data_precision,
       CASE WHEN base = 'NUMBER' AND size1 IS NOT NULL THEN coalesce(size2, 0) END AS data_scale,
       cid + 1 AS column_id
FROM oracle_session s, sized;";

        internal readonly SqliteConnection sqlite;
        internal readonly string owner;

        static OracleConnection()
        {
            OracleFunctions.Register();
        }

        /// <summary>Takes "User Id=...;Password=...;Data Source=&lt;database file&gt;".</summary>
        public OracleConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            builder.TryGetValue("User Id", out object user);
            builder.TryGetValue("Data Source", out object dataSource);

            owner = Convert.ToString(user).ToUpperInvariant();
            sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = Convert.ToString(dataSource), FailIfMissing = true }.ConnectionString);
        }

        public ConnectionState State => sqlite.State;

        public void Open()
        {
            sqlite.Open();

            // The session's user, for the owner column of the catalog views.
            Execute("CREATE TEMP TABLE oracle_session (user_name TEXT)", null);
            Execute("INSERT INTO oracle_session (user_name) VALUES (@user)", owner);
            Execute(CatalogViews, null);
            // LIKE tells upper from lower case in Oracle.
            Execute("PRAGMA case_sensitive_like = ON", null);
        }

        public void Close()
        {
            sqlite.Close();
        }

        public OracleTransaction BeginTransaction()
        {
            return new OracleTransaction(sqlite.BeginTransaction());
        }

        public void Dispose()
        {
            sqlite.Dispose();
        }

        private void Execute(string sql, string user)
        {
            using (SqliteCommand command = sqlite.CreateCommand())
            {
                command.CommandText = sql;
                if (user != null)
                    command.Parameters.Add(new SqliteParameter("@user", user));
                command.ExecuteNonQuery();
            }
        }
    }
}
