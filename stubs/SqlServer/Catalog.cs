// Stand-in for Microsoft SQL Server (development/CI on machines where SQL Server can't run):
// the databases (one SQLite file each in the data folder), the SQL Server definition of every
// table (kept as JSON in the table __tds_tables of each file, since SQLite keeps neither the SQL
// Server types of identity columns nor constraint names), the DDL that changes them, and the
// system views (sys.*, INFORMATION_SCHEMA.*) built from those definitions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Stores SQL Server databases as SQLite files and keeps each table's SQL Server definition as
    /// JSON in __tds_tables, beside the real SQLite table. ApplyDdl loads those definitions and
    /// changes one. It then alters or rebuilds the SQLite table to match and saves the definition
    /// back, all inside one savepoint, and afterwards bumps SchemaVersion. FillSystemView turns the
    /// stored definitions into rows of a temporary table named after the sys or INFORMATION_SCHEMA
    /// view being queried.
    /// </summary>
    public class ColumnDef
    {
        public string Name { get; set; }
        /// <summary>SQL Server type name, upper case (INT, NVARCHAR, ...).</summary>
        public string Type { get; set; }
        /// <summary>Length of (N)VARCHAR/(VAR)BINARY; -1 for MAX; null when the type has none.</summary>
        public int? Length { get; set; }
        public int? Precision { get; set; }
        public int? Scale { get; set; }
        public bool NotNull { get; set; }
        public bool Identity { get; set; }
        /// <summary>DEFAULT expression, already in SQLite's dialect.</summary>
        public string Default { get; set; }

        public string TypeText =>
            Type + (Length == -1 ? "(MAX)" : Length != null ? "(" + Length + ")" :
                    Precision != null ? "(" + Precision + (Scale != null ? "," + Scale : "") + ")" : "");

        /// <summary>The declared type as SQLite takes it (no MAX there).</summary>
        public string SqliteType => TypeText.Replace("(MAX)", "(-1)") + (IsText ? " COLLATE NOCASE" : "");

        /// <summary>
        /// Text columns compare without case through SQLite's NOCASE collation, which folds only
        /// ASCII letters; SQL Server's case-insensitive collations fold accented and other letters
        /// as well.
        /// </summary>
        public bool IsText => SqlTypeOf(Type) == SqlType.NVarChar;

        public static SqlType SqlTypeOf(string type)
        {
            switch ((type ?? "").ToUpperInvariant())
            {
                case "INT": case "INTEGER": return SqlType.Int;
                case "BIGINT": return SqlType.BigInt;
                case "SMALLINT": return SqlType.SmallInt;
                case "TINYINT": return SqlType.TinyInt;
                case "BIT": return SqlType.Bit;
                // Exact numeric and money types all count as Float here, while SQL Server keeps
                // them as exact decimals.
                case "FLOAT": case "REAL": case "DECIMAL": case "NUMERIC": case "MONEY": case "SMALLMONEY": return SqlType.Float;
                case "DATETIME": case "DATETIME2": case "SMALLDATETIME": case "DATE": case "TIME": case "DATETIMEOFFSET": return SqlType.DateTime;
                case "VARBINARY": case "BINARY": case "IMAGE": case "ROWVERSION": case "TIMESTAMP": return SqlType.VarBinary;
                case "UNIQUEIDENTIFIER": return SqlType.UniqueIdentifier;
                default: return SqlType.NVarChar;
            }
        }
    }

    public class ConstraintDef
    {
        public string Name { get; set; }
        /// <summary>"PRIMARY KEY" or "UNIQUE".</summary>
        public string Kind { get; set; }
        public List<string> Columns { get; set; } = new List<string>();
    }

    public class TableDef
    {
        public string Name { get; set; }
        public int ObjectId { get; set; }
        public List<ColumnDef> Columns { get; set; } = new List<ColumnDef>();
        public List<ConstraintDef> Constraints { get; set; } = new List<ConstraintDef>();

        public ColumnDef Column(string name) =>
            Columns.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));

        public ConstraintDef Constraint(string name) =>
            Constraints.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    public enum DdlKind { CreateTable, Add, AlterColumn, DropColumns, DropConstraint, DropTable, RenameColumn, RenameTable }

    /// <summary>A parsed T-SQL DDL statement (see SqlTranslator.ParseDdl).</summary>
    public class DdlCommand
    {
        public DdlKind Kind;
        public string Table;
        public bool IfExists;
        public List<ColumnDef> Columns = new List<ColumnDef>();
        public List<ConstraintDef> Constraints = new List<ConstraintDef>();
        public List<string> Names = new List<string>();
        public string NewName;
    }

    /// <summary>A SQL Server error as the client should see it (number, severity, text).</summary>
    public class SqlServerError : Exception
    {
        public int Number;
        public byte Class;

        public SqlServerError(int number, string message, byte cls = 16) : base(message)
        {
            Number = number;
            Class = cls;
        }
    }

    public class Catalog
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        private const string Extension = ".sqlite";
        private readonly string dataDir;
        private readonly object fileLock = new object();

        public Catalog(string dataDir)
        {
            this.dataDir = Path.GetFullPath(dataDir);
            Directory.CreateDirectory(this.dataDir);
            if (FindDatabase("master") == null)
                CreateDatabase("master");
        }

        // ---------------------------------------------------------------- databases

        /// <summary>The stored spelling of a database name (names compare without regard to case), or null.</summary>
        public string FindDatabase(string name)
        {
            return ListDatabases().FirstOrDefault(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>master first, then the other databases by name.</summary>
        public List<string> ListDatabases()
        {
            var names = Directory.GetFiles(dataDir, "*" + Extension)
                .Select(f => Path.GetFileName(f))
                .Select(f => f.Substring(0, f.Length - Extension.Length))
                .OrderBy(n => n.Equals("master", StringComparison.OrdinalIgnoreCase) ? "" : n, StringComparer.OrdinalIgnoreCase)
                .ToList();
            return names;
        }

        /// <summary>
        /// Ids follow the sorted list of names, so creating a database can shift the id of
        /// databases sorted after it; SQL Server keeps the id a database got when it was created.
        /// </summary>
        public int DatabaseId(string name)
        {
            int index = ListDatabases().FindIndex(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            // master is 1; 2-4 are tempdb, model and msdb on a real server.
            return index < 0 ? 0 : index == 0 ? 1 : index + 4;
        }

        public void CreateDatabase(string name)
        {
            if (string.IsNullOrWhiteSpace(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.StartsWith("."))
                throw new SqlServerError(102, $"Incorrect syntax near '{name}'.");
            lock (fileLock)
            {
                if (FindDatabase(name) != null)
                    throw new SqlServerError(1801, $"Database '{name}' already exists. Choose a different database name.");
                using (var conn = Open(name))
                {
                    Exec(conn, "PRAGMA journal_mode=WAL");
                }
            }
        }

        /// <summary>Opens a database file (creating it when new) with the T-SQL functions the translator relies on.</summary>
        public SqliteConnection Open(string name)
        {
            var conn = new SqliteConnection(new SqliteConnectionStringBuilder
            {
                DataSource = Path.Combine(dataDir, name + Extension),
                Mode = SqliteOpenMode.ReadWriteCreate,
                Pooling = false,
                DefaultTimeout = 30,
            }.ToString());
            conn.Open();
            Exec(conn, "PRAGMA busy_timeout=30000");
            Exec(conn, "CREATE TABLE IF NOT EXISTS __tds_tables (name TEXT PRIMARY KEY COLLATE NOCASE, object_id INTEGER, def TEXT)");
            conn.CreateFunction("GETDATE", () => DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture), false);
            conn.CreateFunction("GETUTCDATE", () => DateTime.UtcNow.ToString(DateFormat, CultureInfo.InvariantCulture), false);
            // SYSDATETIME gives the same millisecond text as GETDATE here, while SQL Server
            // returns a datetime2 with 100-nanosecond precision.
            conn.CreateFunction("SYSDATETIME", () => DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture), false);
            conn.CreateFunction("NEWID", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
            conn.CreateFunction("DATEADD", (string unit, double number, string date) => DateAdd(unit, number, date), true);
            return conn;
        }

        private static string DateAdd(string unit, double number, string date)
        {
            // A date text that does not parse gives NULL here, where SQL Server raises a
            // conversion error.
            if (date == null || !DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d))
                return null;
            int n = (int)number;
            switch (unit.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": d = d.AddYears(n); break;
                case "month": case "mm": case "m": d = d.AddMonths(n); break;
                case "week": case "wk": case "ww": d = d.AddDays(7 * n); break;
                case "day": case "dd": case "d": case "dayofyear": case "dy": case "y": case "weekday": case "dw": d = d.AddDays(n); break;
                case "hour": case "hh": d = d.AddHours(n); break;
                case "minute": case "mi": case "n": d = d.AddMinutes(n); break;
                case "second": case "ss": case "s": d = d.AddSeconds(n); break;
                case "millisecond": case "ms": d = d.AddMilliseconds(n); break;
                // Units not listed above, such as quarter, microsecond and nanosecond, raise error
                // 155 here, although SQL Server accepts them.
                default: throw new SqlServerError(155, $"'{unit}' is not a recognized dateadd option.");
            }
            return d.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        public static void Exec(SqliteConnection conn, string sql)
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        // ---------------------------------------------------------------- table definitions

        public static Dictionary<string, TableDef> LoadTables(SqliteConnection conn)
        {
            var tables = new Dictionary<string, TableDef>(StringComparer.OrdinalIgnoreCase);
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT def FROM main.__tds_tables";
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        var t = JsonSerializer.Deserialize<TableDef>(r.GetString(0));
                        tables[t.Name] = t;
                    }
            }
            return tables;
        }

        private static void SaveTable(SqliteConnection conn, TableDef t)
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "INSERT OR REPLACE INTO main.__tds_tables (name, object_id, def) VALUES ($n, $o, $d)";
                cmd.Parameters.AddWithValue("$n", t.Name);
                cmd.Parameters.AddWithValue("$o", t.ObjectId);
                cmd.Parameters.AddWithValue("$d", JsonSerializer.Serialize(t));
                cmd.ExecuteNonQuery();
            }
        }

        private static void DeleteTable(SqliteConnection conn, string name)
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM main.__tds_tables WHERE name = $n";
                cmd.Parameters.AddWithValue("$n", name);
                cmd.ExecuteNonQuery();
            }
        }

        public static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        /// <summary>The SQLite CREATE TABLE for a definition. Declared types stay the SQL Server ones, so
        /// SQLite reports them back for result columns; an identity key becomes SQLite's rowid alias.</summary>
        public static string CreateSql(TableDef t, string sqliteName)
        {
            var pk = t.Constraints.FirstOrDefault(c => c.Kind == "PRIMARY KEY");
            var parts = new List<string>();
            bool rowidUsed = false;
            foreach (var c in t.Columns)
            {
                string decl;
                if (c.Identity && !rowidUsed && (pk == null || (pk.Columns.Count == 1 && string.Equals(pk.Columns[0], c.Name, StringComparison.OrdinalIgnoreCase))))
                {
                    decl = "INTEGER PRIMARY KEY AUTOINCREMENT";
                    rowidUsed = true;
                }
                else
                {
                    decl = c.SqliteType + (c.NotNull ? " NOT NULL" : "");
                    if (c.Default != null)
                        decl += " DEFAULT (" + c.Default + ")";
                }
                parts.Add(Quote(c.Name) + " " + decl);
            }
            foreach (var k in t.Constraints)
            {
                if (k == pk && rowidUsed)
                    continue;
                parts.Add("CONSTRAINT " + Quote(k.Name) + " " + k.Kind + " (" + string.Join(", ", k.Columns.Select(Quote)) + ")");
            }
            return "CREATE TABLE " + sqliteName + " (" + string.Join(", ", parts) + ")";
        }

        private static void NameConstraints(TableDef t)
        {
            foreach (var k in t.Constraints.Where(k => k.Name == null))
                k.Name = (k.Kind == "UNIQUE" ? "UQ__" : "PK__") + t.Name + "__" + Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant();
        }

        private static SqlServerError NoTable(string name) =>
            new SqlServerError(4902, $"Cannot find the object \"{name}\" because it does not exist or you do not have permissions.");

        /// <summary>Counts table changes, so other sessions read their table definitions again.</summary>
        public static int SchemaVersion;

        /// <summary>Runs a DDL statement: the definition and the SQLite table change together, inside a savepoint.</summary>
        public static void ApplyDdl(SqliteConnection conn, DdlCommand ddl)
        {
            Exec(conn, "SAVEPOINT tds_ddl");
            try
            {
                ApplyDdlInner(conn, ddl);
                Exec(conn, "RELEASE tds_ddl");
                System.Threading.Interlocked.Increment(ref SchemaVersion);
            }
            catch
            {
                Exec(conn, "ROLLBACK TO tds_ddl");
                Exec(conn, "RELEASE tds_ddl");
                throw;
            }
        }

        private static void ApplyDdlInner(SqliteConnection conn, DdlCommand ddl)
        {
            var tables = LoadTables(conn);
            tables.TryGetValue(ddl.Table, out var t);
            switch (ddl.Kind)
            {
                case DdlKind.CreateTable:
                    {
                        if (t != null || SqliteHasTable(conn, ddl.Table))
                            throw new SqlServerError(2714, $"There is already an object named '{ddl.Table}' in the database.");
                        var nt = new TableDef { Name = ddl.Table, Columns = ddl.Columns, Constraints = ddl.Constraints };
                        nt.ObjectId = (tables.Count == 0 ? 900000 : tables.Values.Max(x => x.ObjectId)) + 1000;
                        NameConstraints(nt);
                        Exec(conn, CreateSql(nt, Quote(nt.Name)));
                        SaveTable(conn, nt);
                        return;
                    }
                case DdlKind.DropTable:
                    if (t == null)
                    {
                        if (ddl.IfExists) return;
                        throw new SqlServerError(3701, $"Cannot drop the table '{ddl.Table}', because it does not exist or you do not have permission.");
                    }
                    Exec(conn, "DROP TABLE " + Quote(t.Name));
                    DeleteTable(conn, t.Name);
                    return;
            }
            if (t == null)
                throw NoTable(ddl.Table);
            var oldColumns = t.Columns.Select(c => c.Name).ToList();
            bool simpleAdd = false;
            switch (ddl.Kind)
            {
                case DdlKind.Add:
                    foreach (var c in ddl.Columns)
                    {
                        if (t.Column(c.Name) != null)
                            throw new SqlServerError(2705, $"Column names in each table must be unique. Column name '{c.Name}' in table '{t.Name}' is specified more than once.");
                        t.Columns.Add(c);
                    }
                    foreach (var k in ddl.Constraints)
                    {
                        if (k.Name != null && tables.Values.Any(x => x.Constraint(k.Name) != null))
                            throw new SqlServerError(2714, $"There is already an object named '{k.Name}' in the database.");
                        foreach (var col in k.Columns)
                            if (t.Column(col) == null)
                                throw new SqlServerError(1911, $"Column name '{col}' does not exist in the target table or view.");
                        t.Constraints.Add(k);
                    }
                    NameConstraints(t);
                    simpleAdd = ddl.Constraints.Count == 0 && ddl.Columns.All(c => !c.NotNull && !c.Identity);
                    break;
                case DdlKind.AlterColumn:
                    {
                        var nc = ddl.Columns[0];
                        var c = t.Column(nc.Name);
                        if (c == null)
                            throw new SqlServerError(4924, $"ALTER TABLE ALTER COLUMN failed because column '{nc.Name}' does not exist in table '{t.Name}'.");
                        CheckNotInConstraint(t, c.Name, "ALTER TABLE ALTER COLUMN " + c.Name);
                        c.Type = nc.Type; c.Length = nc.Length; c.Precision = nc.Precision; c.Scale = nc.Scale; c.NotNull = nc.NotNull;
                        break;
                    }
                case DdlKind.DropColumns:
                    foreach (var name in ddl.Names)
                    {
                        var c = t.Column(name);
                        if (c == null)
                            throw new SqlServerError(4924, $"ALTER TABLE DROP COLUMN failed because column '{name}' does not exist in table '{t.Name}'.");
                        CheckNotInConstraint(t, c.Name, "ALTER TABLE DROP COLUMN " + c.Name);
                        t.Columns.Remove(c);
                    }
                    break;
                case DdlKind.DropConstraint:
                    foreach (var name in ddl.Names)
                    {
                        var k = t.Constraint(name);
                        if (k == null)
                            throw new SqlServerError(3728, $"'{name}' is not a constraint.");
                        t.Constraints.Remove(k);
                    }
                    break;
                case DdlKind.RenameColumn:
                    {
                        var c = t.Column(ddl.Names[0]);
                        if (c == null)
                            throw new SqlServerError(15248, $"Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is wrong.");
                        Exec(conn, $"ALTER TABLE {Quote(t.Name)} RENAME COLUMN {Quote(c.Name)} TO {Quote(ddl.NewName)}");
                        foreach (var k in t.Constraints)
                            k.Columns = k.Columns.Select(x => string.Equals(x, c.Name, StringComparison.OrdinalIgnoreCase) ? ddl.NewName : x).ToList();
                        c.Name = ddl.NewName;
                        SaveTable(conn, t);
                        return;
                    }
                case DdlKind.RenameTable:
                    if (tables.ContainsKey(ddl.NewName))
                        throw new SqlServerError(15335, $"Error: The new name '{ddl.NewName}' is already in use as a object name and would cause a duplicate that is not permitted.");
                    Exec(conn, $"ALTER TABLE {Quote(t.Name)} RENAME TO {Quote(ddl.NewName)}");
                    DeleteTable(conn, t.Name);
                    t.Name = ddl.NewName;
                    SaveTable(conn, t);
                    return;
            }
            if (simpleAdd)
            {
                foreach (var c in ddl.Columns)
                {
                    string decl = c.SqliteType + (c.Default != null ? " DEFAULT (" + c.Default + ")" : "");
                    Exec(conn, $"ALTER TABLE {Quote(t.Name)} ADD COLUMN {Quote(c.Name)} {decl}");
                }
            }
            else
            {
                // SQLite cannot change a column or a constraint in place: build the table anew and copy the rows.
                var kept = oldColumns.Where(n => t.Column(n) != null).Select(n => Quote(t.Column(n).Name)).ToList();
                Exec(conn, CreateSql(t, "\"__tds_rebuild\""));
                if (kept.Count > 0)
                    Exec(conn, $"INSERT INTO \"__tds_rebuild\" ({string.Join(", ", kept)}) SELECT {string.Join(", ", kept)} FROM {Quote(t.Name)}");
                Exec(conn, "DROP TABLE " + Quote(t.Name));
                Exec(conn, "ALTER TABLE \"__tds_rebuild\" RENAME TO " + Quote(t.Name));
            }
            SaveTable(conn, t);
        }

        private static void CheckNotInConstraint(TableDef t, string column, string action)
        {
            var k = t.Constraints.FirstOrDefault(x => x.Columns.Any(c => string.Equals(c, column, StringComparison.OrdinalIgnoreCase)));
            if (k != null)
                throw new SqlServerError(5074, $"The object '{k.Name}' is dependent on column '{column}'.\n{action} failed because one or more objects access this column.");
        }

        private static bool SqliteHasTable(SqliteConnection conn, string name)
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT COUNT(*) FROM main.sqlite_master WHERE type = 'table' AND name = $n COLLATE NOCASE";
                cmd.Parameters.AddWithValue("$n", name);
                return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
            }
        }

        // ---------------------------------------------------------------- system views

        private static TableDef View(string name, params string[] columns)
        {
            var t = new TableDef { Name = name };
            foreach (var c in columns)
            {
                var p = c.Split(' ');
                t.Columns.Add(new ColumnDef { Name = p[0], Type = p[1], Length = p[1].Contains("CHAR") ? 128 : (int?)null });
            }
            return t;
        }

        /// <summary>The system views the stand-in answers, kept as temporary tables named like the view.</summary>
        public static readonly Dictionary<string, TableDef> SystemViews = new[]
        {
            View("sys.databases", "name NVARCHAR", "database_id INT", "create_date DATETIME", "state TINYINT", "state_desc NVARCHAR", "collation_name NVARCHAR"),
            View("sys.sysdatabases", "name NVARCHAR", "dbid SMALLINT", "crdate DATETIME", "filename NVARCHAR"),
            View("sys.schemas", "name NVARCHAR", "schema_id INT", "principal_id INT"),
            View("sys.objects", "name NVARCHAR", "object_id INT", "schema_id INT", "parent_object_id INT", "type CHAR", "type_desc NVARCHAR"),
            View("sys.tables", "name NVARCHAR", "object_id INT", "schema_id INT", "type CHAR", "type_desc NVARCHAR"),
            View("sys.columns", "object_id INT", "name NVARCHAR", "column_id INT", "max_length SMALLINT", "is_nullable BIT", "is_identity BIT"),
            View("sys.key_constraints", "name NVARCHAR", "object_id INT", "schema_id INT", "parent_object_id INT", "type CHAR", "type_desc NVARCHAR", "unique_index_id INT"),
            View("sys.indexes", "object_id INT", "name NVARCHAR", "index_id INT", "is_unique BIT", "is_primary_key BIT", "is_unique_constraint BIT"),
            View("sys.index_columns", "object_id INT", "index_id INT", "index_column_id INT", "column_id INT", "key_ordinal TINYINT"),
            View("INFORMATION_SCHEMA.TABLES", "TABLE_CATALOG NVARCHAR", "TABLE_SCHEMA NVARCHAR", "TABLE_NAME NVARCHAR", "TABLE_TYPE VARCHAR"),
            View("INFORMATION_SCHEMA.COLUMNS", "TABLE_CATALOG NVARCHAR", "TABLE_SCHEMA NVARCHAR", "TABLE_NAME NVARCHAR", "COLUMN_NAME NVARCHAR",
                "ORDINAL_POSITION INT", "COLUMN_DEFAULT NVARCHAR", "IS_NULLABLE VARCHAR", "DATA_TYPE NVARCHAR", "CHARACTER_MAXIMUM_LENGTH INT",
                "NUMERIC_PRECISION TINYINT", "NUMERIC_SCALE INT"),
            View("INFORMATION_SCHEMA.TABLE_CONSTRAINTS", "CONSTRAINT_CATALOG NVARCHAR", "CONSTRAINT_SCHEMA NVARCHAR", "CONSTRAINT_NAME NVARCHAR",
                "TABLE_CATALOG NVARCHAR", "TABLE_SCHEMA NVARCHAR", "TABLE_NAME NVARCHAR", "CONSTRAINT_TYPE VARCHAR"),
            View("INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE", "TABLE_CATALOG NVARCHAR", "TABLE_SCHEMA NVARCHAR", "TABLE_NAME NVARCHAR",
                "COLUMN_NAME NVARCHAR", "CONSTRAINT_CATALOG NVARCHAR", "CONSTRAINT_SCHEMA NVARCHAR", "CONSTRAINT_NAME NVARCHAR"),
            View("INFORMATION_SCHEMA.KEY_COLUMN_USAGE", "CONSTRAINT_CATALOG NVARCHAR", "CONSTRAINT_SCHEMA NVARCHAR", "CONSTRAINT_NAME NVARCHAR",
                "TABLE_CATALOG NVARCHAR", "TABLE_SCHEMA NVARCHAR", "TABLE_NAME NVARCHAR", "COLUMN_NAME NVARCHAR", "ORDINAL_POSITION INT"),
        }.ToDictionary(v => v.Name, StringComparer.OrdinalIgnoreCase);

        /// <summary>Fills the temporary table of a system view with the rows of database <paramref name="db"/>.</summary>
        public void FillSystemView(SqliteConnection conn, string view, string db, Dictionary<string, TableDef> tables)
        {
            var def = SystemViews[view];
            string name = "temp." + Quote(def.Name);
            Exec(conn, "DROP TABLE IF EXISTS " + name);
            Exec(conn, CreateSql(def, name));
            var rows = new List<object[]>();
            const string schema = "dbo";
            string now = DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture);
            var ordered = tables.Values.OrderBy(t => t.ObjectId).ToList();
            switch (def.Name)
            {
                case "sys.databases":
                    foreach (var n in ListDatabases())
                        rows.Add(new object[] { n, DatabaseId(n), now, 0, "ONLINE", "SQL_Latin1_General_CP1_CI_AS" });
                    break;
                case "sys.sysdatabases":
                    foreach (var n in ListDatabases())
                        rows.Add(new object[] { n, DatabaseId(n), now, Path.Combine(dataDir, n + Extension) });
                    break;
                case "sys.schemas":
                    // Only dbo is listed, while a SQL Server database also lists sys, guest,
                    // INFORMATION_SCHEMA and the fixed role schemas.
                    rows.Add(new object[] { "dbo", 1, 1 });
                    break;
                case "sys.objects":
                    foreach (var t in ordered)
                    {
                        rows.Add(new object[] { t.Name, t.ObjectId, 1, 0, "U", "USER_TABLE" });
                        for (int i = 0; i < t.Constraints.Count; i++)
                            rows.Add(new object[] { t.Constraints[i].Name, t.ObjectId + i + 1, 1, t.ObjectId,
                                t.Constraints[i].Kind == "UNIQUE" ? "UQ" : "PK", t.Constraints[i].Kind == "UNIQUE" ? "UNIQUE_CONSTRAINT" : "PRIMARY_KEY_CONSTRAINT" });
                    }
                    break;
                case "sys.tables":
                    foreach (var t in ordered)
                        rows.Add(new object[] { t.Name, t.ObjectId, 1, "U", "USER_TABLE" });
                    break;
                case "sys.columns":
                    foreach (var t in ordered)
                        for (int i = 0; i < t.Columns.Count; i++)
                        {
                            var c = t.Columns[i];
                            // Types without a length report 8 bytes here, so INT shows 8 where SQL
                            // Server shows 4, and BIT shows 8 where it shows 1. Lengths double for
                            // N types: NVARCHAR(50) gives 100, VARCHAR(50) gives 50 and
                            // NVARCHAR(MAX) gives -1.
                            int maxLength = c.Length == -1 ? -1 : c.Length != null ? c.Length.Value * (c.Type.StartsWith("N") ? 2 : 1) : 8;
                            rows.Add(new object[] { t.ObjectId, c.Name, i + 1, maxLength, c.NotNull || c.Identity ? 0 : 1, c.Identity ? 1 : 0 });
                        }
                    break;
                case "sys.key_constraints":
                    foreach (var t in ordered)
                        for (int i = 0; i < t.Constraints.Count; i++)
                        {
                            var k = t.Constraints[i];
                            rows.Add(new object[] { k.Name, t.ObjectId + i + 1, 1, t.ObjectId, k.Kind == "UNIQUE" ? "UQ" : "PK",
                                k.Kind == "UNIQUE" ? "UNIQUE_CONSTRAINT" : "PRIMARY_KEY_CONSTRAINT", i + 1 });
                        }
                    break;
                case "sys.indexes":
                    // Only key constraints get rows here, numbered from 1 in constraint order. A
                    // table without a primary key gets no heap row with index_id 0, as it would in
                    // SQL Server.
                    foreach (var t in ordered)
                        for (int i = 0; i < t.Constraints.Count; i++)
                        {
                            var k = t.Constraints[i];
                            rows.Add(new object[] { t.ObjectId, k.Name, i + 1, 1, k.Kind == "UNIQUE" ? 0 : 1, k.Kind == "UNIQUE" ? 1 : 0 });
                        }
                    break;
                case "sys.index_columns":
                    foreach (var t in ordered)
                        for (int i = 0; i < t.Constraints.Count; i++)
                            for (int j = 0; j < t.Constraints[i].Columns.Count; j++)
                            {
                                int columnId = t.Columns.FindIndex(c => string.Equals(c.Name, t.Constraints[i].Columns[j], StringComparison.OrdinalIgnoreCase)) + 1;
                                rows.Add(new object[] { t.ObjectId, i + 1, j + 1, columnId, j + 1 });
                            }
                    break;
                case "INFORMATION_SCHEMA.TABLES":
                    foreach (var t in ordered)
                        rows.Add(new object[] { db, schema, t.Name, "BASE TABLE" });
                    break;
                case "INFORMATION_SCHEMA.COLUMNS":
                    foreach (var t in ordered)
                        for (int i = 0; i < t.Columns.Count; i++)
                        {
                            var c = t.Columns[i];
                            var type = ColumnDef.SqlTypeOf(c.Type);
                            // Float-mapped types without a precision report 53, so a plain DECIMAL
                            // shows 53 where SQL Server shows 18.
                            object precision = type == SqlType.Int ? 10 : type == SqlType.BigInt ? 19 : type == SqlType.TinyInt ? 3 : type == SqlType.SmallInt ? 5 : type == SqlType.Float ? (object)(c.Precision ?? 53) : null;
                            // COLUMN_DEFAULT holds the stored expression in SQLite's dialect, not
                            // SQL Server's parenthesised T-SQL text.
                            rows.Add(new object[] { db, schema, t.Name, c.Name, i + 1, c.Default, c.NotNull || c.Identity ? "NO" : "YES",
                                c.Type.ToLowerInvariant(), c.Length, precision, type == SqlType.Float ? (object)c.Scale : precision != null ? 0 : null });
                        }
                    break;
                case "INFORMATION_SCHEMA.TABLE_CONSTRAINTS":
                    foreach (var t in ordered)
                        foreach (var k in t.Constraints)
                            rows.Add(new object[] { db, schema, k.Name, db, schema, t.Name, k.Kind });
                    break;
                case "INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE":
                    foreach (var t in ordered)
                        foreach (var k in t.Constraints)
                            foreach (var c in k.Columns)
                                rows.Add(new object[] { db, schema, t.Name, c, db, schema, k.Name });
                    break;
                case "INFORMATION_SCHEMA.KEY_COLUMN_USAGE":
                    foreach (var t in ordered)
                        foreach (var k in t.Constraints)
                            for (int j = 0; j < k.Columns.Count; j++)
                                rows.Add(new object[] { db, schema, k.Name, db, schema, t.Name, k.Columns[j], j + 1 });
                    break;
            }
            if (rows.Count == 0)
                return;
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "INSERT INTO " + name + " VALUES (" + string.Join(", ", def.Columns.Select((c, i) => "$p" + i)) + ")";
                var ps = def.Columns.Select((c, i) => cmd.Parameters.Add(new SqliteParameter("$p" + i, null))).ToList();
                foreach (var row in rows)
                {
                    for (int i = 0; i < ps.Count; i++)
                        ps[i].Value = row[i] ?? DBNull.Value;
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
