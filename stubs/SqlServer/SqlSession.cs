// Stand-in for Microsoft SQL Server (development/CI on machines where SQL Server can't run):
// one client connection's state - its current database (a SQLite connection), its transaction
// and its table variables - and the running of batches: each translated statement goes to
// SQLite and comes back as result sets, row counts and errors typed as SQL Server types them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Holds one client connection's state over a SQLite connection and runs its batches.
    /// ExecuteBatch splits the text, translates each statement and dispatches it by kind, and each
    /// statement adds its replies (rows, errors or environment changes) and then a DoneReply to one
    /// list. Table definitions are cached per session. They are reloaded when Catalog.SchemaVersion
    /// changes, and the cache is dropped on a database switch, DDL, a rollback or a SQLite error.
    /// Table variables are temp tables that are dropped when the batch ends.
    /// </summary>
    public abstract class Reply { }

    public class RowsReply : Reply
    {
        public List<ResultColumn> Columns;
        public List<object[]> Rows;
    }

    public class DoneReply : Reply
    {
        public long Count = -1;
        public int CurCmd;
        public bool Error;
    }

    public class ErrorReply : Reply
    {
        public int Number;
        public byte Class = 16;
        public string Message;
        public bool Info;
    }

    public class EnvReply : Reply
    {
        public byte Kind;
        public string New, Old;
        public byte[] NewBytes, OldBytes;
    }

    public class SqlSession : ITranslationContext, IDisposable
    {
        private static long nextTransaction;
        private readonly Catalog catalog;
        private SqliteConnection conn;
        private Dictionary<string, TableDef> tables;
        private int tablesVersion;
        private readonly Dictionary<string, TableDef> tableVars = new Dictionary<string, TableDef>();
        private byte[] transaction = new byte[8];

        public string LoginDatabase { get; private set; }
        public string Database { get; private set; }
        public long LastRowCount { get; private set; }
        public int TranCount { get; private set; }

        public SqlSession(Catalog catalog, string database)
        {
            this.catalog = catalog;
            LoginDatabase = Database = database;
            conn = catalog.Open(database);
        }

        public TableDef FindTable(string name)
        {
            return Tables().TryGetValue(name, out var t) ? t : null;
        }

        /// <summary>The table definitions, read again when any session has changed tables since.</summary>
        private Dictionary<string, TableDef> Tables()
        {
            int version = Catalog.SchemaVersion;
            if (tables == null || tablesVersion != version)
            {
                tables = Catalog.LoadTables(conn);
                tablesVersion = version;
            }
            return tables;
        }

        public TableDef FindTableVar(string name) => tableVars.TryGetValue(name.ToLowerInvariant(), out var t) ? t : null;

        public void Dispose()
        {
            if (TranCount > 0)
                Try(() => Catalog.Exec(conn, "ROLLBACK"));
            conn.Dispose();
        }

        private static void Try(Action a)
        {
            try { a(); } catch (Exception) { }
        }

        /// <summary>What a pooled connection gets when the client reuses it: no transaction, the login database.</summary>
        public void Reset(bool keepTransaction)
        {
            if (!keepTransaction && TranCount > 0)
            {
                Try(() => Catalog.Exec(conn, "ROLLBACK"));
                TranCount = 0;
            }
            if (!string.Equals(Database, LoginDatabase, StringComparison.OrdinalIgnoreCase) && catalog.FindDatabase(LoginDatabase) != null)
                SwitchDatabase(LoginDatabase);
        }

        private void SwitchDatabase(string name)
        {
            if (TranCount > 0)
            {
                Try(() => Catalog.Exec(conn, "ROLLBACK"));
                TranCount = 0;
            }
            conn.Dispose();
            conn = catalog.Open(name);
            Database = name;
            tables = null;
        }

        // ---------------------------------------------------------------- transactions

        public List<Reply> Begin()
        {
            var replies = new List<Reply>();
            if (TranCount == 0)
            {
                // BEGIN IMMEDIATE takes SQLite's write lock at once, so no other session can start
                // a write transaction until this one ends; SQL Server's BEGIN TRANSACTION takes no
                // locks by itself.
                Catalog.Exec(conn, "BEGIN IMMEDIATE");
                transaction = BitConverter.GetBytes(System.Threading.Interlocked.Increment(ref nextTransaction));
                replies.Add(new EnvReply { Kind = 8, NewBytes = transaction, OldBytes = new byte[0] });
            }
            TranCount++;
            return replies;
        }

        public List<Reply> Commit()
        {
            if (TranCount == 0)
                throw new SqlServerError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            var replies = new List<Reply>();
            if (--TranCount == 0)
            {
                Catalog.Exec(conn, "COMMIT");
                replies.Add(new EnvReply { Kind = 9, NewBytes = new byte[0], OldBytes = transaction });
            }
            return replies;
        }

        public List<Reply> Rollback()
        {
            if (TranCount == 0)
                throw new SqlServerError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            Catalog.Exec(conn, "ROLLBACK");
            TranCount = 0;
            tables = null;
            return new List<Reply> { new EnvReply { Kind = 10, NewBytes = new byte[0], OldBytes = transaction } };
        }

        // ---------------------------------------------------------------- batches

        /// <summary>Runs a batch. As on SQL Server, a failing statement reports its error and the next statement still runs.</summary>
        public List<Reply> ExecuteBatch(string sql, Dictionary<string, object> parameters)
        {
            var replies = new List<Reply>();
            try
            {
                List<List<Token>> statements;
                try
                {
                    statements = SqlTranslator.SplitBatch(sql);
                }
                catch (SqlServerError e)
                {
                    AddError(replies, e);
                    return replies;
                }
                // Each statement is translated and run on its own, so a syntax error in a later
                // statement does not stop the earlier ones here, whereas SQL Server compiles the
                // whole batch first and runs none of it; errors that abort the batch on SQL
                // Server, such as conversion error 245, likewise end only their own statement in
                // this stub.
                foreach (var tokens in statements)
                {
                    try
                    {
                        Execute(tokens, parameters ?? new Dictionary<string, object>(), replies);
                    }
                    catch (SqlServerError e)
                    {
                        AddError(replies, e);
                    }
                    catch (SqliteException e)
                    {
                        tables = null;
                        AddError(replies, MapError(e));
                    }
                    catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException || e is IndexOutOfRangeException || e is ArgumentOutOfRangeException)
                    {
                        AddError(replies, new SqlServerError(50000, e.Message));
                    }
                }
            }
            finally
            {
                foreach (var name in tableVars.Keys)
                    Try(() => Catalog.Exec(conn, "DROP TABLE IF EXISTS temp." + Catalog.Quote(name)));
                tableVars.Clear();
            }
            return replies;
        }

        public static void AddError(List<Reply> replies, SqlServerError e)
        {
            foreach (var line in e.Message.Split('\n'))
                replies.Add(new ErrorReply { Number = e.Number, Class = e.Class, Message = line });
            replies.Add(new DoneReply { Error = true });
        }

        private void Execute(List<Token> tokens, Dictionary<string, object> parameters, List<Reply> replies)
        {
            var st = SqlTranslator.Translate(tokens, this);
            switch (st.Kind)
            {
                case StatementKind.Noop:
                    break;
                case StatementKind.Begin:
                    replies.AddRange(Begin());
                    break;
                case StatementKind.Commit:
                    replies.AddRange(Commit());
                    break;
                case StatementKind.Rollback:
                    replies.AddRange(Rollback());
                    break;
                case StatementKind.Use:
                    {
                        string name = catalog.FindDatabase(st.Name);
                        if (name == null)
                            throw new SqlServerError(911, $"Database '{st.Name}' does not exist. Make sure that the name is entered correctly.");
                        string old = Database;
                        SwitchDatabase(name);
                        replies.Add(new EnvReply { Kind = 1, New = name, Old = old });
                        replies.Add(new ErrorReply { Info = true, Number = 5701, Class = 0, Message = $"Changed database context to '{name}'." });
                        break;
                    }
                case StatementKind.CreateDatabase:
                    if (TranCount > 0)
                        throw new SqlServerError(226, "CREATE DATABASE statement not allowed within multi-statement transaction.");
                    catalog.CreateDatabase(st.Name);
                    break;
                case StatementKind.Ddl:
                    tables = null;
                    Catalog.ApplyDdl(conn, st.Ddl);
                    tables = null;
                    break;
                case StatementKind.DeclareTable:
                    if (tableVars.ContainsKey(st.Name))
                        throw new SqlServerError(134, $"The variable name '{st.Name}' has already been declared. Variable names must be unique within a query batch or stored procedure.");
                    Catalog.Exec(conn, "DROP TABLE IF EXISTS temp." + Catalog.Quote(st.Name));
                    Catalog.Exec(conn, Catalog.CreateSql(st.TableVar, "temp." + Catalog.Quote(st.Name)));
                    tableVars[st.Name] = st.TableVar;
                    break;
                case StatementKind.Query:
                    RunQuery(st, parameters, replies);
                    return;
            }
            replies.Add(new DoneReply());
        }

        private void RunQuery(Statement st, Dictionary<string, object> parameters, List<Reply> replies)
        {
            foreach (var (view, viewDb) in st.Views)
            {
                string db = viewDb;
                var dbTables = Tables();
                if (!string.Equals(db, Database, StringComparison.OrdinalIgnoreCase))
                {
                    string other = catalog.FindDatabase(db);
                    if (other == null)
                        throw new SqlServerError(208, $"Invalid object name '{db}.{view}'.");
                    using (var c = catalog.Open(other))
                        dbTables = Catalog.LoadTables(c);
                    db = other;
                }
                catalog.FillSystemView(conn, view, db, dbTables);
            }
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = st.Sql;
                foreach (var name in st.Parameters)
                {
                    if (!parameters.TryGetValue(name, out var value))
                        throw new SqlServerError(137, $"Must declare the scalar variable \"{name}\".");
                    cmd.Parameters.AddWithValue(name, ToSqlite(value));
                }
                if (!st.ReturnsRows)
                {
                    LastRowCount = cmd.ExecuteNonQuery();
                    replies.Add(new DoneReply { Count = st.CurCmd != 0 ? LastRowCount : -1, CurCmd = st.CurCmd });
                    return;
                }
                var rows = new List<object[]>();
                List<ResultColumn> columns;
                using (var reader = cmd.ExecuteReader())
                {
                    columns = Columns(reader, st);
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                            row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        rows.Add(row);
                    }
                }
                LastRowCount = rows.Count;
                for (int i = 0; i < columns.Count; i++)
                    Convert(columns[i], rows, i);
                if (st.OutputInto != null)
                {
                    var target = tableVars[st.OutputInto];
                    foreach (var row in rows)
                        using (var ins = conn.CreateCommand())
                        {
                            ins.CommandText = $"INSERT INTO temp.{Catalog.Quote(st.OutputInto)} ({string.Join(", ", target.Columns.Take(row.Length).Select(c => Catalog.Quote(c.Name)))}) " +
                                              $"VALUES ({string.Join(", ", row.Select((v, k) => "$v" + k))})";
                            for (int k = 0; k < row.Length; k++)
                                ins.Parameters.AddWithValue("$v" + k, ToSqlite(row[k]));
                            ins.ExecuteNonQuery();
                        }
                }
                else
                    replies.Add(new RowsReply { Columns = columns, Rows = rows });
                replies.Add(new DoneReply { Count = LastRowCount, CurCmd = st.CurCmd });
            }
        }

        private static readonly Regex PlainName = new Regex(@"^[A-Za-z_@#][\w@#$]*$");

        /// <summary>Types each result column as SQL Server would: by the declared type of the column it comes
        /// from, by the translator's hint for COUNT/MAX/MIN, else by the values.</summary>
        private List<ResultColumn> Columns(SqliteDataReader reader, Statement st)
        {
            var schema = reader.GetSchemaTable();
            var columns = new List<ResultColumn>();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string baseTable = schema.Rows[i]["BaseTableName"] as string;
                string baseColumn = schema.Rows[i]["BaseColumnName"] as string;
                string name = reader.GetName(i);
                var col = new ResultColumn { Name = name };
                ColumnDef def = null;
                if (!string.IsNullOrEmpty(baseTable) && !string.IsNullOrEmpty(baseColumn))
                {
                    var table = Catalog.SystemViews.TryGetValue(baseTable, out var v) ? v : FindTableVar(baseTable) ?? FindTable(baseTable);
                    def = table?.Column(baseColumn);
                }
                else
                {
                    if (st.ReturningTable != null)
                        def = FindTable(st.ReturningTable)?.Column(name);
                    if (def == null && st.Hints.TryGetValue(i, out var hint))
                    {
                        if (hint == "COUNT") def = new ColumnDef { Type = "INT" };
                        else if (hint == "COUNT_BIG") def = new ColumnDef { Type = "BIGINT" };
                        else def = st.Tables.Select(t => FindTableVar(t) ?? FindTable(t)).Where(t => t != null).Select(t => t.Column(hint)).FirstOrDefault(c => c != null);
                    }
                    if (!PlainName.IsMatch(name))
                        col.Name = "";
                }
                if (def != null)
                {
                    col.Type = ColumnDef.SqlTypeOf(def.Type);
                    col.Max = def.Length == -1;
                }
                else
                    col.Type = (SqlType)(-1); // decided by the values
                columns.Add(col);
            }
            return columns;
        }

        /// <summary>Turns SQLite's values of a column into the CLR values of its SQL Server type.</summary>
        private static void Convert(ResultColumn col, List<object[]> rows, int i)
        {
            // A column without a declared type is typed from the values returned, so the same
            // query can report int, bigint, float, varbinary or nvarchar depending on its rows,
            // and int when it returns none; SQL Server fixes result types from the query alone.
            if ((int)col.Type == -1)
            {
                var values = rows.Select(r => r[i]).Where(v => v != null).ToList();
                if (values.Count == 0) col.Type = SqlType.Int;
                else if (values.All(v => v is long)) col.Type = values.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? SqlType.Int : SqlType.BigInt;
                else if (values.All(v => v is long || v is double)) col.Type = SqlType.Float;
                else if (values.All(v => v is byte[])) col.Type = SqlType.VarBinary;
                else col.Type = SqlType.NVarChar;
            }
            var inv = CultureInfo.InvariantCulture;
            foreach (var row in rows)
            {
                object v = row[i];
                if (v == null)
                    continue;
                try
                {
                    switch (col.Type)
                    {
                        case SqlType.Int: row[i] = System.Convert.ToInt32(v, inv); break;
                        case SqlType.BigInt: row[i] = System.Convert.ToInt64(v, inv); break;
                        case SqlType.SmallInt: row[i] = System.Convert.ToInt16(v, inv); break;
                        case SqlType.TinyInt: row[i] = System.Convert.ToByte(v, inv); break;
                        case SqlType.Float: row[i] = System.Convert.ToDouble(v, inv); break;
                        case SqlType.Bit:
                            row[i] = v is string s ? (s.Equals("true", StringComparison.OrdinalIgnoreCase) || (s != "0" && !s.Equals("false", StringComparison.OrdinalIgnoreCase)))
                                                   : System.Convert.ToDouble(v, inv) != 0;
                            break;
                        case SqlType.DateTime:
                            row[i] = v is string ds ? (SqlTranslator.ParseDate(ds) ?? throw new SqlServerError(241, "Conversion failed when converting date and/or time from character string."))
                                                    : new DateTime(1900, 1, 1).AddDays(System.Convert.ToDouble(v, inv));
                            break;
                        case SqlType.UniqueIdentifier: row[i] = v is byte[] g ? new Guid(g) : Guid.Parse(System.Convert.ToString(v, inv)); break;
                        case SqlType.VarBinary: row[i] = v is byte[] ? v : System.Text.Encoding.Unicode.GetBytes(System.Convert.ToString(v, inv)); break;
                        default: row[i] = v is byte[] b ? "0x" + BitConverter.ToString(b).Replace("-", "") : System.Convert.ToString(v, inv); break;
                    }
                }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
                {
                    throw new SqlServerError(245, $"Conversion failed when converting the value '{v}' to data type {col.Type.ToString().ToLowerInvariant()}.");
                }
            }
            if (col.Type == SqlType.NVarChar && rows.Any(r => r[i] is string s && s.Length > 4000)) col.Max = true;
            if (col.Type == SqlType.VarBinary && rows.Any(r => r[i] is byte[] b && b.Length > 8000)) col.Max = true;
        }

        /// <summary>Parameter values as SQLite keeps them: datetimes as sortable text, booleans as 0/1.</summary>
        private static object ToSqlite(object value)
        {
            switch (value)
            {
                case null: return DBNull.Value;
                case DateTime d: return d.ToString(Catalog.DateFormat, CultureInfo.InvariantCulture);
                case bool b: return b ? 1L : 0L;
                case Guid g: return g.ToString().ToUpperInvariant();
                // Decimal parameters become doubles here, so values beyond a double's precision
                // lose digits, unlike SQL Server's exact decimal.
                case decimal m: return (double)m;
                case byte or short or int: return System.Convert.ToInt64(value);
                default: return value;
            }
        }

        /// <summary>SQLite's errors in SQL Server's words and numbers.</summary>
        private SqlServerError MapError(SqliteException e)
        {
            string msg = e.Message;
            int colon = msg.IndexOf("SQLite Error", StringComparison.Ordinal) >= 0 ? msg.IndexOf(": '", StringComparison.Ordinal) : -1;
            string detail = colon >= 0 ? msg.Substring(colon + 3).TrimEnd('.', '\'') : msg;
            Match m;
            if ((m = Regex.Match(detail, @"no such table: (?:\w+\.)?(.+)")).Success)
                return new SqlServerError(208, $"Invalid object name '{m.Groups[1].Value}'.");
            if ((m = Regex.Match(detail, @"no such column: (.+)")).Success)
                return new SqlServerError(207, $"Invalid column name '{m.Groups[1].Value.Split('.').Last()}'.");
            // This message names no constraint and no duplicate key value, and it says UNIQUE KEY
            // for primary keys too, whereas SQL Server names the constraint and shows the key.
            if ((m = Regex.Match(detail, @"UNIQUE constraint failed: (\w+)\.")).Success)
                return new SqlServerError(2627, $"Violation of UNIQUE KEY constraint. Cannot insert duplicate key in object 'dbo.{m.Groups[1].Value}'.");
            if ((m = Regex.Match(detail, @"NOT NULL constraint failed: (\w+)\.(\w+)")).Success)
                return new SqlServerError(515, $"Cannot insert the value NULL into column '{m.Groups[2].Value}', table '{Database}.dbo.{m.Groups[1].Value}'; column does not allow nulls.");
            if ((m = Regex.Match(detail, "near \"(.+?)\": syntax error")).Success)
                return new SqlServerError(102, $"Incorrect syntax near '{m.Groups[1].Value}'.");
            return new SqlServerError(50000, detail);
        }
    }
}
