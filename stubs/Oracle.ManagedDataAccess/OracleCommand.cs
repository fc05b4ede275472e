// Stand-in for ODP.NET's OracleCommand (Oracle.ManagedDataAccess.Client): runs the statement,
// turned into SQLite's dialect by OracleSql, on the connection's SQLite database.
using System;
using Mono.Data.Sqlite;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleCommand : IDisposable
    {
        private readonly string commandText;
        private readonly OracleConnection connection;
        private SqliteCommand command;

        public OracleCommand(string commandText, OracleConnection connection)
        {
            this.commandText = commandText;
            this.connection = connection;
        }

        public OracleParameterCollection Parameters { get; } = new OracleParameterCollection();

        /// <summary>
        /// As in Oracle, a transaction belongs to the session: every command on the connection
        /// runs in the transaction begun there, whether or not it is set here.
        /// </summary>
        public OracleTransaction Transaction { get; set; }

        public int ExecuteNonQuery()
        {
            return Prepare().ExecuteNonQuery();
        }

        public OracleDataReader ExecuteReader()
        {
            return new OracleDataReader(Prepare().ExecuteReader());
        }

        public void Dispose()
        {
            command?.Dispose();
        }

        private SqliteCommand Prepare()
        {
            string sql = OracleSql.ToSqlite(commandText, connection.owner, out int placeholders);
            if (placeholders != Parameters.items.Count)
                throw new InvalidOperationException($"not all variables bound ({placeholders} placeholders, {Parameters.items.Count} parameters)");

            command?.Dispose();
            command = connection.sqlite.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < placeholders; i++)
            {
                command.Parameters.Add(new SqliteParameter("@p" + i, Parameters.items[i].ToSqliteValue()));
            }
            return command;
        }
    }
}
