// Stand-in for Microsoft SQL Server (development/CI on machines where SQL Server can't run):
// turns the T-SQL the program sends into SQLite's dialect. It works on tokens: it splits a batch
// into statements, recognises the statements the server itself answers (transactions, USE,
// CREATE DATABASE, DDL, table variables) and rewrites the rest - [brackets], N'' literals,
// schema prefixes, TOP n, OUTPUT INSERTED, table hints, system views, OBJECT_ID, DATEADD, ...
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public enum TokKind { Word, Quoted, String, Number, Variable, Symbol, Raw }

    public class Token
    {
        public TokKind Kind;
        public string Text;

        public Token(TokKind kind, string text)
        {
            Kind = kind;
            Text = text;
        }

        public bool Is(string word) => Kind == TokKind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        public bool IsSym(string s) => Kind == TokKind.Symbol && Text == s;
        public bool IsName => Kind == TokKind.Word || Kind == TokKind.Quoted;
        public override string ToString() => Text;
    }

    public enum StatementKind { Query, Noop, Begin, Commit, Rollback, Use, CreateDatabase, Ddl, DeclareTable }

    /// <summary>One translated statement.</summary>
    public class Statement
    {
        public StatementKind Kind;
        public string Sql;
        public string Name;
        public DdlCommand Ddl;
        public TableDef TableVar;
        public string OutputInto;
        public bool ReturnsRows;
        public int CurCmd;
        public List<string> Parameters = new List<string>();
        public List<(string View, string Db)> Views = new List<(string, string)>();
        public List<string> Tables = new List<string>();
        /// <summary>Result column index -> "COUNT" or "COUNT_BIG" or a column name whose type the column has.</summary>
        public Dictionary<int, string> Hints = new Dictionary<int, string>();
        /// <summary>For OUTPUT ... : the table whose columns RETURNING gives back.</summary>
        public string ReturningTable;
    }

    /// <summary>What the translator needs to know about the session.</summary>
    public interface ITranslationContext
    {
        string Database { get; }
        TableDef FindTable(string name);
        TableDef FindTableVar(string name);
        long LastRowCount { get; }
        int TranCount { get; }
    }

    public static class SqlTranslator
    {
        private static readonly HashSet<string> Hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "NOLOCK", "HOLDLOCK", "TABLOCK", "TABLOCKX", "UPDLOCK", "ROWLOCK", "PAGLOCK", "XLOCK", "READPAST", "READCOMMITTED",
            "READUNCOMMITTED", "REPEATABLEREAD", "SERIALIZABLE", "NOWAIT", "READCOMMITTEDLOCK"
        };

        private static readonly Regex IsoDateTime = new Regex(@"^\d{4}-\d{2}-\d{2}T\d{2}:\d{2}(:\d{2}(\.\d{1,7})?)?$");
        // SQL Server's other language-neutral form, 'yyyyMMdd HH:mm:ss.fff'.
        private static readonly string[] UnseparatedDateTime = { "yyyyMMdd HH:mm", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.fff" };

        public static SqlServerError Syntax(string near) => new SqlServerError(102, $"Incorrect syntax near '{near}'.");

        // ---------------------------------------------------------------- tokens

        public static List<Token> Tokenize(string sql)
        {
            var list = new List<Token>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                    continue;
                }
                if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? sql.Length : end + 2;
                    continue;
                }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    list.Add(new Token(TokKind.String, ReadDelimited(sql, ref i, '\'', '\'')));
                    continue;
                }
                if (c == '[')
                {
                    list.Add(new Token(TokKind.Quoted, ReadDelimited(sql, ref i, '[', ']')));
                    continue;
                }
                if (c == '"')
                {
                    list.Add(new Token(TokKind.Quoted, ReadDelimited(sql, ref i, '"', '"')));
                    continue;
                }
                if (c == '0' && i + 1 < sql.Length && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                {
                    int s = i;
                    i += 2;
                    while (i < sql.Length && Uri.IsHexDigit(sql[i])) i++;
                    list.Add(new Token(TokKind.Raw, "X'" + sql.Substring(s + 2, i - s - 2) + "'"));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < sql.Length && char.IsDigit(sql[i + 1])))
                {
                    int s = i;
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < sql.Length && (sql[i] == 'e' || sql[i] == 'E'))
                    {
                        i++;
                        if (i < sql.Length && (sql[i] == '+' || sql[i] == '-')) i++;
                        while (i < sql.Length && char.IsDigit(sql[i])) i++;
                    }
                    list.Add(new Token(TokKind.Number, sql.Substring(s, i - s)));
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '#' || c == '@')
                {
                    int s = i;
                    i++;
                    if (c == '@' && i < sql.Length && sql[i] == '@') i++;
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '$' || sql[i] == '@')) i++;
                    list.Add(new Token(c == '@' ? TokKind.Variable : TokKind.Word, sql.Substring(s, i - s)));
                    continue;
                }
                string two = i + 1 < sql.Length ? sql.Substring(i, 2) : "";
                if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "||")
                {
                    list.Add(new Token(TokKind.Symbol, two));
                    i += 2;
                    continue;
                }
                list.Add(new Token(TokKind.Symbol, c.ToString()));
                i++;
            }
            return list;
        }

        private static string ReadDelimited(string sql, ref int i, char open, char close)
        {
            var sb = new StringBuilder();
            i++;
            while (true)
            {
                if (i >= sql.Length)
                    throw new SqlServerError(105, $"Unclosed quotation mark after the character string '{sb}'.");
                if (sql[i] == close)
                {
                    if (i + 1 < sql.Length && sql[i + 1] == close) { sb.Append(close); i += 2; continue; }
                    i++;
                    return sb.ToString();
                }
                sb.Append(sql[i++]);
            }
        }

        /// <summary>Splits a batch into statements at the semicolons outside parentheses.</summary>
        public static List<List<Token>> SplitBatch(string sql)
        {
            var statements = new List<List<Token>>();
            var current = new List<Token>();
            int depth = 0;
            foreach (var t in Tokenize(sql))
            {
                if (t.IsSym("(")) depth++;
                if (t.IsSym(")")) depth--;
                if (t.IsSym(";") && depth <= 0)
                {
                    if (current.Count > 0) statements.Add(current);
                    current = new List<Token>();
                    depth = 0;
                    continue;
                }
                current.Add(t);
            }
            if (current.Count > 0) statements.Add(current);
            return statements;
        }

        public static string Render(IEnumerable<Token> tokens)
        {
            var sb = new StringBuilder();
            Token prev = null;
            foreach (var t in tokens)
            {
                if (prev != null && !t.IsSym(".") && !prev.IsSym(".") && !t.IsSym(",") && !t.IsSym(")") && !prev.IsSym("("))
                    sb.Append(' ');
                switch (t.Kind)
                {
                    case TokKind.Quoted: sb.Append(Catalog.Quote(t.Text)); break;
                    case TokKind.String: sb.Append('\'').Append(t.Text.Replace("'", "''")).Append('\''); break;
                    default: sb.Append(t.Text); break;
                }
                prev = t;
            }
            return sb.ToString();
        }

        // ---------------------------------------------------------------- statements

        public static Statement Translate(List<Token> toks, ITranslationContext ctx)
        {
            var first = toks[0];
            Token At(int i) => i < toks.Count ? toks[i] : new Token(TokKind.Symbol, "");
            if (first.Is("BEGIN"))
            {
                // Only BEGIN TRAN and BEGIN TRANSACTION are accepted here. Any other BEGIN, such
                // as a BEGIN ... END block or BEGIN TRY, raises error 102, whereas SQL Server runs
                // those blocks.
                if (At(1).Is("TRAN") || At(1).Is("TRANSACTION"))
                    return new Statement { Kind = StatementKind.Begin };
                throw Syntax("BEGIN");
            }
            if (first.Is("COMMIT"))
                return new Statement { Kind = StatementKind.Commit };
            // Anything after ROLLBACK is ignored, so ROLLBACK TRAN with a savepoint name gives the
            // same Rollback statement as a plain ROLLBACK. SQL Server instead rolls back only to
            // that savepoint.
            if (first.Is("ROLLBACK"))
                return new Statement { Kind = StatementKind.Rollback };
            if (first.Is("SET"))
            {
                // Assigning a variable with SET raises error 50000 in this stub, whereas SQL
                // Server supports scalar variables.
                if (At(1).Kind == TokKind.Variable)
                    throw new SqlServerError(50000, "Variables are not supported by this SQL Server stand-in.");
                // Every other SET option, such as SET NOCOUNT ON or SET IDENTITY_INSERT, becomes a
                // no-op and has no effect on later statements. In SQL Server these options change
                // how the session behaves.
                return new Statement { Kind = StatementKind.Noop };
            }
            if (first.Is("PRINT"))
                return new Statement { Kind = StatementKind.Noop };
            if (first.Is("USE") && toks.Count == 2 && toks[1].IsName)
                return new Statement { Kind = StatementKind.Use, Name = toks[1].Text };
            if (first.Is("CREATE") && At(1).Is("DATABASE"))
            {
                // CREATE DATABASE takes only a bare name in this stub, and any option after it
                // raises error 102. SQL Server also accepts file, log and collation clauses.
                if (toks.Count != 3 || !toks[2].IsName)
                    throw Syntax(toks.Count > 3 ? toks[3].Text : "DATABASE");
                return new Statement { Kind = StatementKind.CreateDatabase, Name = toks[2].Text };
            }
            if ((first.Is("CREATE") && At(1).Is("TABLE")) || (first.Is("ALTER") && At(1).Is("TABLE")) ||
                (first.Is("DROP") && At(1).Is("TABLE")) || ((first.Is("EXEC") || first.Is("EXECUTE")) && At(1).Is("sp_rename")))
                return new Statement { Kind = StatementKind.Ddl, Ddl = ParseDdl(toks, ctx) };
            if (first.Is("EXEC") || first.Is("EXECUTE"))
                throw new SqlServerError(2812, $"Could not find stored procedure '{At(1).Text}'.");
            if (first.Is("DECLARE"))
                return DeclareTable(toks, ctx);
            if (first.Is("TRUNCATE") && At(1).Is("TABLE"))
            {
                // TRUNCATE TABLE is run as an ordinary DELETE. Nothing here resets the identity
                // seed the way SQL Server's TRUNCATE TABLE does.
                toks = new[] { new Token(TokKind.Word, "DELETE"), new Token(TokKind.Word, "FROM") }.Concat(toks.Skip(2)).ToList();
                first = toks[0];
            }
            if (first.Is("CREATE") || first.Is("DROP"))
            {
                // CREATE/DROP INDEX and the like go through as they are, less SQL Server's storage words.
                toks = toks.Where(t => !t.Is("CLUSTERED") && !t.Is("NONCLUSTERED")).ToList();
            }
            return Query(toks, ctx);
        }

        private static Statement DeclareTable(List<Token> toks, ITranslationContext ctx)
        {
            // A DECLARE is accepted only in the form "@name TABLE (". Any other form, including a
            // scalar such as DECLARE @n INT, raises error 50000.
            if (toks.Count < 4 || toks[1].Kind != TokKind.Variable || !toks[2].Is("TABLE") || !toks[3].IsSym("("))
                throw new SqlServerError(50000, "Only table variables can be declared on this SQL Server stand-in.");
            var def = new TableDef { Name = toks[1].Text.ToLowerInvariant() };
            ParseTableElements(toks, 3, def.Columns, def.Constraints, ctx);
            return new Statement { Kind = StatementKind.DeclareTable, TableVar = def, Name = def.Name };
        }

        private static Statement Query(List<Token> toks, ITranslationContext ctx)
        {
            var st = new Statement();
            var first = toks[0];
            st.CurCmd = first.Is("SELECT") || first.Is("WITH") ? 0xC1 : first.Is("INSERT") ? 0xC3 : first.Is("UPDATE") ? 0xC5 : first.Is("DELETE") ? 0xC4 : 0;
            st.ReturnsRows = st.CurCmd == 0xC1;

            toks = Output(toks, st, ctx);
            toks = Names(toks, st, ctx);
            toks = TableHints(toks);
            toks = Top(toks);
            toks = ValuesAlias(toks);
            toks = Functions(toks, ctx);
            toks = Variables(toks, st, ctx);
            TypedLiterals(toks, ctx);
            foreach (var t in toks)
                if (t.Kind == TokKind.String && IsoDateTime.IsMatch(t.Text))
                    t.Text = DateTime.Parse(t.Text, CultureInfo.InvariantCulture).ToString(Catalog.DateFormat, CultureInfo.InvariantCulture);
                else if (t.Kind == TokKind.String && DateTime.TryParseExact(t.Text, UnseparatedDateTime, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d))
                    t.Text = d.ToString(Catalog.DateFormat, CultureInfo.InvariantCulture);
            if (st.CurCmd == 0xC1)
                SelectHints(toks, st);
            st.Sql = Render(toks);
            return st;
        }

        // OUTPUT INSERTED.a, INSERTED.b [INTO @t] -> RETURNING a, b
        private static List<Token> Output(List<Token> toks, Statement st, ITranslationContext ctx)
        {
            int depth = 0, at = -1;
            for (int i = 0; i < toks.Count; i++)
            {
                if (toks[i].IsSym("(")) depth++;
                else if (toks[i].IsSym(")")) depth--;
                else if (depth == 0 && toks[i].Is("OUTPUT")) { at = i; break; }
            }
            if (at < 0)
                return toks;
            int end = at + 1;
            var items = new List<Token>();
            while (end < toks.Count && !toks[end].Is("INTO") && !toks[end].Is("VALUES") && !toks[end].Is("DEFAULT") &&
                   !toks[end].Is("SELECT") && !toks[end].Is("FROM") && !toks[end].Is("WHERE"))
            {
                var t = toks[end];
                if ((t.Is("INSERTED") || t.Is("DELETED")) && end + 1 < toks.Count && toks[end + 1].IsSym("."))
                    end += 2;
                else
                {
                    items.Add(t);
                    end++;
                }
            }
            if (end < toks.Count && toks[end].Is("INTO"))
            {
                st.OutputInto = toks[end + 1].Text.ToLowerInvariant();
                if (ctx.FindTableVar(st.OutputInto) == null)
                    throw new SqlServerError(1087, $"Must declare the table variable \"{toks[end + 1].Text}\".");
                end += 2;
                if (end < toks.Count && toks[end].IsSym("("))
                    while (!toks[end++].IsSym(")")) { }
            }
            // The table written to is the first name after INSERT [INTO] / UPDATE / DELETE [FROM].
            int n = 1;
            while (n < at && (toks[n].Is("INTO") || toks[n].Is("FROM"))) n++;
            var nameParts = new List<string>();
            while (n < at && toks[n].IsName)
            {
                nameParts.Add(toks[n].Text);
                n++;
                if (n < at && toks[n].IsSym(".")) n++; else break;
            }
            st.ReturningTable = nameParts.LastOrDefault();
            st.ReturnsRows = true;
            var result = toks.Take(at).Concat(toks.Skip(end)).ToList();
            result.Add(new Token(TokKind.Word, "RETURNING"));
            result.AddRange(items);
            return result;
        }

        private static bool IsSchema(string a, string b, ITranslationContext ctx) =>
            a.Equals("dbo", StringComparison.OrdinalIgnoreCase) || (ctx.FindTable(a) == null && ctx.FindTable(b) != null);

        // Multi-part names: system views, schema and database prefixes.
        private static List<Token> Names(List<Token> toks, Statement st, ITranslationContext ctx)
        {
            var result = new List<Token>();
            for (int i = 0; i < toks.Count; i++)
            {
                var t = toks[i];
                bool afterDot = i > 0 && toks[i - 1].IsSym(".");
                if (!t.IsName || afterDot)
                {
                    result.Add(t);
                    continue;
                }
                var parts = new List<string> { t.Text };
                int j = i;
                while (j + 1 < toks.Count && toks[j + 1].IsSym("."))
                {
                    if (j + 2 < toks.Count && toks[j + 2].IsSym(".")) { parts.Add(""); j += 1; continue; }
                    if (j + 2 < toks.Count && (toks[j + 2].IsName || toks[j + 2].IsSym("*"))) { parts.Add(toks[j + 2].Text); j += 2; continue; }
                    break;
                }
                int ischema = parts.FindIndex(p => p.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase));
                int isys = parts.FindIndex(p => p.Equals("sys", StringComparison.OrdinalIgnoreCase));
                string view = null, db = ctx.Database;
                int used = 0;
                if (ischema >= 0 && ischema + 1 < parts.Count)
                {
                    view = "INFORMATION_SCHEMA." + parts[ischema + 1];
                    if (ischema > 0 && parts[ischema - 1] != "") db = parts[ischema - 1];
                    used = ischema + 2;
                }
                else if (isys >= 0 && isys + 1 < parts.Count && ctx.FindTable(parts[isys]) == null)
                {
                    view = "sys." + parts[isys + 1];
                    used = isys + 2;
                }
                else if (parts.Count <= 3 && parts.Last().Equals("sysdatabases", StringComparison.OrdinalIgnoreCase) && ctx.FindTable("sysdatabases") == null)
                {
                    view = "sys.sysdatabases";
                    used = parts.Count;
                }
                if (view != null)
                {
                    if (!Catalog.SystemViews.ContainsKey(view))
                        throw new SqlServerError(208, $"Invalid object name '{string.Join(".", parts)}'.");
                    view = Catalog.SystemViews[view].Name;
                    if (!st.Views.Contains((view, db)))
                        st.Views.Add((view, db));
                    result.Add(new Token(TokKind.Raw, "temp." + Catalog.Quote(view)));
                    foreach (var p in parts.Skip(used))
                    {
                        result.Add(new Token(TokKind.Symbol, "."));
                        result.Add(new Token(TokKind.Quoted, p));
                    }
                    i = j;
                    continue;
                }
                List<string> keep;
                if (parts.Count >= 4) keep = parts.Skip(parts.Count - 1).ToList();
                else if (parts.Count == 3)
                    keep = parts[1] != "" && ctx.FindTable(parts[1]) != null && ctx.FindTable(parts[2]) == null ? parts.Skip(1).ToList() : parts.Skip(2).ToList();
                else if (parts.Count == 2 && parts[1] != "*" && IsSchema(parts[0], parts[1], ctx)) keep = parts.Skip(1).ToList();
                else keep = parts;
                if (parts.Count > 1 || !IsKeyword(t))
                {
                    string table = keep[0];
                    if (ctx.FindTable(table) != null && !st.Tables.Contains(table, StringComparer.OrdinalIgnoreCase))
                        st.Tables.Add(table);
                }
                for (int k = 0; k < keep.Count; k++)
                {
                    if (k > 0) result.Add(new Token(TokKind.Symbol, "."));
                    result.Add(keep[k] == "*" ? new Token(TokKind.Symbol, "*") :
                        new Token(parts.Count == 1 ? t.Kind : TokKind.Quoted, keep[k]));
                }
                i = j;
            }
            return result;
        }

        private static bool IsKeyword(Token t) => t.Kind == TokKind.Word && Keywords.Contains(t.Text);

        private static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "NULL", "IS", "IN", "LIKE", "BETWEEN", "ORDER", "BY", "GROUP", "HAVING",
            "ASC", "DESC", "AS", "ON", "JOIN", "INNER", "LEFT", "RIGHT", "OUTER", "CROSS", "UNION", "ALL", "DISTINCT", "INSERT",
            "INTO", "VALUES", "UPDATE", "SET", "DELETE", "CASE", "WHEN", "THEN", "ELSE", "END", "EXISTS", "DEFAULT", "TOP", "WITH"
        };

        // WITH (TABLOCKX, HOLDLOCK) and the like: SQLite locks whole databases anyway.
        private static List<Token> TableHints(List<Token> toks)
        {
            var result = new List<Token>();
            for (int i = 0; i < toks.Count; i++)
            {
                int start = toks[i].Is("WITH") ? i + 1 : i;
                if (start < toks.Count && toks[start].IsSym("(") && (start > i || (i > 0 && toks[i - 1].IsName)))
                {
                    int j = start + 1;
                    bool allHints = false;
                    while (j < toks.Count && (Hints.Contains(toks[j].Text) || toks[j].IsSym(",")))
                    {
                        allHints |= Hints.Contains(toks[j].Text);
                        j++;
                    }
                    if (allHints && j < toks.Count && toks[j].IsSym(")"))
                    {
                        i = j;
                        continue;
                    }
                }
                result.Add(toks[i]);
            }
            return result;
        }

        // SELECT [DISTINCT] TOP n / TOP (n) ... -> SELECT [DISTINCT] ... LIMIT n
        private static List<Token> Top(List<Token> toks)
        {
            for (int i = 0; i < toks.Count; i++)
            {
                if (!toks[i].Is("SELECT"))
                    continue;
                int t = i + 1;
                if (t < toks.Count && (toks[t].Is("DISTINCT") || toks[t].Is("ALL"))) t++;
                if (t >= toks.Count || !toks[t].Is("TOP"))
                    continue;
                int len;
                string n;
                if (toks[t + 1].IsSym("(")) { n = toks[t + 2].Text; len = 4; }
                else { n = toks[t + 1].Text; len = 2; }
                toks.RemoveRange(t, len);
                int depth = 0, end = t;
                for (; end < toks.Count; end++)
                {
                    if (toks[end].IsSym("(")) depth++;
                    if (toks[end].IsSym(")") && --depth < 0) break;
                }
                toks.Insert(end, new Token(TokKind.Word, "LIMIT"));
                toks.Insert(end + 1, new Token(TokKind.Number, n));
            }
            return toks;
        }

        // (VALUES (...),(...)) AS v(a, b) -> (SELECT column1 AS a, column2 AS b FROM (VALUES ...)) AS v
        private static List<Token> ValuesAlias(List<Token> toks)
        {
            for (int i = 0; i + 1 < toks.Count; i++)
            {
                if (!toks[i].IsSym("(") || !toks[i + 1].Is("VALUES"))
                    continue;
                int close = Matching(toks, i);
                int a = close + 1;
                if (a < toks.Count && toks[a].Is("AS")) a++;
                if (a + 1 >= toks.Count || !toks[a].IsName || !toks[a + 1].IsSym("("))
                    continue;
                int colsEnd = Matching(toks, a + 1);
                var names = toks.Skip(a + 2).Take(colsEnd - a - 2).Where(t => t.IsName).ToList();
                var select = new List<Token> { new Token(TokKind.Symbol, "("), new Token(TokKind.Word, "SELECT") };
                for (int k = 0; k < names.Count; k++)
                {
                    if (k > 0) select.Add(new Token(TokKind.Symbol, ","));
                    select.Add(new Token(TokKind.Word, "column" + (k + 1)));
                    select.Add(new Token(TokKind.Word, "AS"));
                    select.Add(new Token(TokKind.Quoted, names[k].Text));
                }
                select.Add(new Token(TokKind.Word, "FROM"));
                select.AddRange(toks.Skip(i).Take(close - i + 1));
                select.Add(new Token(TokKind.Symbol, ")"));
                select.Add(new Token(TokKind.Word, "AS"));
                select.Add(toks[a]);
                toks = toks.Take(i).Concat(select).Concat(toks.Skip(colsEnd + 1)).ToList();
            }
            return toks;
        }

        private static int Matching(List<Token> toks, int open)
        {
            int depth = 0;
            for (int i = open; i < toks.Count; i++)
            {
                if (toks[i].IsSym("(")) depth++;
                if (toks[i].IsSym(")") && --depth == 0) return i;
            }
            throw Syntax(toks[open].Text);
        }

        private static List<Token> Functions(List<Token> toks, ITranslationContext ctx)
        {
            for (int i = 0; i + 1 < toks.Count; i++)
            {
                if (toks[i].Kind != TokKind.Word || !toks[i + 1].IsSym("("))
                    continue;
                var f = toks[i];
                if (f.Is("ISNULL")) f.Text = "IFNULL";
                else if (f.Is("LEN")) f.Text = "LENGTH";
                else if (f.Is("SCOPE_IDENTITY")) f.Text = "last_insert_rowid";
                else if (f.Is("DATEADD") && i + 2 < toks.Count && toks[i + 2].Kind == TokKind.Word)
                    toks[i + 2] = new Token(TokKind.String, toks[i + 2].Text);
                else if (f.Is("DB_NAME") && toks[i + 2].IsSym(")"))
                {
                    toks.RemoveRange(i, 3);
                    toks.Insert(i, new Token(TokKind.String, ctx.Database));
                }
                else if (f.Is("OBJECT_ID") && toks[i + 2].Kind == TokKind.String)
                {
                    int close = Matching(toks, i + 1);
                    string name = toks[i + 2].Text.Split('.').Last().Trim('[', ']', '"');
                    var table = ctx.FindTable(name);
                    toks.RemoveRange(i, close - i + 1);
                    toks.Insert(i, table == null ? new Token(TokKind.Word, "NULL") : new Token(TokKind.Number, table.ObjectId.ToString()));
                }
            }
            return toks;
        }

        private static List<Token> Variables(List<Token> toks, Statement st, ITranslationContext ctx)
        {
            for (int i = 0; i < toks.Count; i++)
            {
                var t = toks[i];
                if (t.Kind != TokKind.Variable)
                    continue;
                string name = t.Text.ToLowerInvariant();
                if (name == "@@rowcount") toks[i] = new Token(TokKind.Number, ctx.LastRowCount.ToString());
                else if (name == "@@trancount") toks[i] = new Token(TokKind.Number, ctx.TranCount.ToString());
                else if (name == "@@identity") toks[i] = new Token(TokKind.Raw, "last_insert_rowid()");
                else if (name == "@@version") toks[i] = new Token(TokKind.String, Program.Version);
                else if (name.StartsWith("@@")) throw new SqlServerError(137, $"Must declare the scalar variable \"{t.Text}\".");
                else if (ctx.FindTableVar(name) != null)
                {
                    toks[i] = new Token(TokKind.Raw, "temp." + Catalog.Quote(name));
                    st.Tables.Add(name);
                }
                else
                {
                    toks[i] = new Token(TokKind.Variable, name);
                    if (!st.Parameters.Contains(name)) st.Parameters.Add(name);
                }
            }
            return toks;
        }

        /// <summary>SQL Server converts literals to the column's type on INSERT/UPDATE: 'True'/'False' into BIT,
        /// date strings into DATETIME. Done here for INSERT ... VALUES and UPDATE ... SET col = literal.</summary>
        private static void TypedLiterals(List<Token> toks, ITranslationContext ctx)
        {
            if (toks[0].Is("INSERT"))
            {
                int n = toks[1].Is("INTO") ? 2 : 1;
                var table = ctx.FindTable(toks[n].Text);
                if (table == null)
                    return;
                List<ColumnDef> columns;
                int i = n + 1;
                if (i < toks.Count && toks[i].IsSym("("))
                {
                    int close = Matching(toks, i);
                    columns = toks.Skip(i + 1).Take(close - i - 1).Where(t => t.IsName).Select(t => table.Column(t.Text)).ToList();
                    i = close + 1;
                }
                else columns = table.Columns.Where(c => !c.Identity).ToList();
                if (i >= toks.Count || !toks[i].Is("VALUES"))
                    return;
                for (i++; i < toks.Count && toks[i].IsSym("("); i++)
                {
                    int close = Matching(toks, i), col = 0, depth = 0;
                    for (int k = i + 1; k < close; k++)
                    {
                        if (toks[k].IsSym("(")) depth++;
                        else if (toks[k].IsSym(")")) depth--;
                        else if (depth == 0 && toks[k].IsSym(",")) col++;
                        else if (depth == 0 && toks[k].Kind == TokKind.String && col < columns.Count &&
                                 (toks[k + 1].IsSym(",") || k + 1 == close))
                            toks[k] = Convert(toks[k], columns[col]);
                    }
                    i = close + 1;
                    if (i >= toks.Count || !toks[i].IsSym(",")) break;
                }
            }
            else if (toks[0].Is("UPDATE"))
            {
                var table = ctx.FindTable(toks[1].Text);
                int set = toks.FindIndex(t => t.Is("SET"));
                if (table == null || set < 0)
                    return;
                for (int k = set + 1; k + 2 < toks.Count; k++)
                {
                    if (toks[k].Is("WHERE") || toks[k].Is("FROM") || toks[k].Is("RETURNING")) break;
                    if (toks[k].IsName && toks[k + 1].IsSym("=") && toks[k + 2].Kind == TokKind.String &&
                        (k + 3 == toks.Count || toks[k + 3].IsSym(",") || toks[k + 3].Is("WHERE") || toks[k + 3].Is("FROM")) &&
                        (k == set + 1 || toks[k - 1].IsSym(",")) && table.Column(toks[k].Text) is ColumnDef c)
                        toks[k + 2] = Convert(toks[k + 2], c);
                }
            }
        }

        private static Token Convert(Token literal, ColumnDef column)
        {
            if (column == null)
                return literal;
            var type = ColumnDef.SqlTypeOf(column.Type);
            // Only 'true' and 'false' (any case) become 1 and 0. SQL Server also converts numeric
            // strings for BIT columns, for example '1', but here those literals stay strings.
            if (type == SqlType.Bit && (literal.Text.Equals("true", StringComparison.OrdinalIgnoreCase) || literal.Text.Equals("false", StringComparison.OrdinalIgnoreCase)))
                return new Token(TokKind.Number, literal.Text.Equals("true", StringComparison.OrdinalIgnoreCase) ? "1" : "0");
            if (type == SqlType.DateTime && ParseDate(literal.Text) is DateTime d)
                return new Token(TokKind.String, d.ToString(Catalog.DateFormat, CultureInfo.InvariantCulture));
            return literal;
        }

        public static DateTime? ParseDate(string s)
        {
            // Dates are tried with the invariant culture, then the current culture, then de-DE,
            // and the first that parses wins. SQL Server reads ambiguous date strings according to
            // the session's DATEFORMAT and language settings.
            foreach (var culture in new[] { CultureInfo.InvariantCulture, CultureInfo.CurrentCulture, CultureInfo.GetCultureInfo("de-DE") })
                if (DateTime.TryParse(s, culture, DateTimeStyles.None, out var d))
                    return d;
            return null;
        }

        // COUNT(...) is an int; MAX/MIN(col) has the column's type.
        private static void SelectHints(List<Token> toks, Statement st)
        {
            int i = 1;
            if (i < toks.Count && (toks[i].Is("DISTINCT") || toks[i].Is("ALL"))) i++;
            var items = new List<List<Token>> { new List<Token>() };
            int depth = 0;
            for (; i < toks.Count; i++)
            {
                if (depth == 0 && (toks[i].Is("FROM") || toks[i].Is("LIMIT"))) break;
                if (toks[i].IsSym("(")) depth++;
                if (toks[i].IsSym(")")) depth--;
                if (depth == 0 && toks[i].IsSym(",")) { items.Add(new List<Token>()); continue; }
                items.Last().Add(toks[i]);
            }
            for (int k = 0; k < items.Count; k++)
            {
                var item = items[k];
                if (item.Count > 0 && item.Last().IsSym("*") && (item.Count == 1 || item[item.Count - 2].IsSym(".")))
                    return;
                if (item.Count < 3 || !item[1].IsSym("("))
                    continue;
                if (item[0].Is("COUNT") || item[0].Is("COUNT_BIG"))
                    st.Hints[k] = item[0].Text.ToUpperInvariant();
                else if ((item[0].Is("MAX") || item[0].Is("MIN")) && item.Count >= 4)
                {
                    int close = item.FindIndex(t => t.IsSym(")"));
                    if (close > 2 && item[close - 1].IsName)
                        st.Hints[k] = item[close - 1].Text;
                }
            }
        }

        // ---------------------------------------------------------------- DDL

        private static string TableName(List<Token> toks, ref int i)
        {
            var parts = new List<string>();
            while (i < toks.Count)
            {
                if (toks[i].IsName) { parts.Add(toks[i].Text); i++; }
                if (i < toks.Count && toks[i].IsSym(".")) { i++; continue; }
                break;
            }
            if (parts.Count == 0)
                throw Syntax(i < toks.Count ? toks[i].Text : "");
            return parts.Last();
        }

        public static DdlCommand ParseDdl(List<Token> toks, ITranslationContext ctx)
        {
            var ddl = new DdlCommand();
            int i = 2;
            if (toks[0].Is("EXEC") || toks[0].Is("EXECUTE"))
            {
                var args = toks.Skip(2).Where(t => t.Kind == TokKind.String).Select(t => t.Text).ToList();
                if (args.Count < 2)
                    throw Syntax("sp_rename");
                var obj = args[0].Split('.').Select(p => p.Trim().Trim('[', ']')).ToList();
                if (args.Count > 2 && args[2].Equals("COLUMN", StringComparison.OrdinalIgnoreCase))
                {
                    ddl.Kind = DdlKind.RenameColumn;
                    ddl.Table = obj[obj.Count - 2];
                    ddl.Names.Add(obj.Last());
                }
                else
                {
                    ddl.Kind = DdlKind.RenameTable;
                    ddl.Table = obj.Last();
                }
                ddl.NewName = args[1];
                return ddl;
            }
            if (toks[0].Is("DROP"))
            {
                ddl.Kind = DdlKind.DropTable;
                if (toks[i].Is("IF") && toks[i + 1].Is("EXISTS")) { ddl.IfExists = true; i += 2; }
                ddl.Table = TableName(toks, ref i);
                if (i < toks.Count) throw Syntax(toks[i].Text);
                return ddl;
            }
            ddl.Table = TableName(toks, ref i);
            if (toks[0].Is("CREATE"))
            {
                ddl.Kind = DdlKind.CreateTable;
                if (i >= toks.Count || !toks[i].IsSym("("))
                    throw Syntax(i < toks.Count ? toks[i].Text : ddl.Table);
                int end = ParseTableElements(toks, i, ddl.Columns, ddl.Constraints, ctx);
                if (end + 1 < toks.Count)
                    throw Syntax(toks[end + 1].Text);
                return ddl;
            }
            // ALTER TABLE t ...
            if (i >= toks.Count) throw Syntax(ddl.Table);
            var verb = toks[i];
            if (verb.Is("ADD"))
            {
                ddl.Kind = DdlKind.Add;
                var body = new List<Token> { new Token(TokKind.Symbol, "(") };
                body.AddRange(toks.Skip(i + 1));
                body.Add(new Token(TokKind.Symbol, ")"));
                ParseTableElements(body, 0, ddl.Columns, ddl.Constraints, ctx);
            }
            else if (verb.Is("ALTER") && i + 1 < toks.Count && toks[i + 1].Is("COLUMN"))
            {
                ddl.Kind = DdlKind.AlterColumn;
                int k = i + 2;
                var c = ParseColumn(toks, ref k, toks.Count, ddl.Constraints, ctx);
                ddl.Columns.Add(c);
            }
            else if (verb.Is("DROP"))
            {
                int k = i + 1;
                ddl.Kind = k < toks.Count && toks[k].Is("COLUMN") ? DdlKind.DropColumns : DdlKind.DropConstraint;
                if (toks[k].Is("COLUMN") || toks[k].Is("CONSTRAINT")) k++;
                for (; k < toks.Count; k++)
                    if (toks[k].IsName) ddl.Names.Add(toks[k].Text);
                    else if (!toks[k].IsSym(",")) throw Syntax(toks[k].Text);
            }
            else throw Syntax(verb.Text);
            return ddl;
        }

        /// <summary>Parses "( column | constraint, ... )" starting at the "("; returns the index of the closing ")".</summary>
        private static int ParseTableElements(List<Token> toks, int open, List<ColumnDef> columns, List<ConstraintDef> constraints, ITranslationContext ctx)
        {
            int close = Matching(toks, open);
            int i = open + 1;
            while (i < close)
            {
                int end = i, depth = 0;
                while (end < close && !(depth == 0 && toks[end].IsSym(",")))
                {
                    if (toks[end].IsSym("(")) depth++;
                    if (toks[end].IsSym(")")) depth--;
                    end++;
                }
                var t = toks[i];
                if (t.Is("CONSTRAINT") || t.Is("UNIQUE") || t.Is("PRIMARY"))
                {
                    string name = null;
                    int k = i;
                    if (t.Is("CONSTRAINT")) { name = toks[k + 1].Text; k += 2; }
                    var kind = toks[k].Is("UNIQUE") ? "UNIQUE" : toks[k].Is("PRIMARY") ? "PRIMARY KEY" : null;
                    if (kind != null)
                    {
                        int paren = toks.FindIndex(k, x => x.IsSym("("));
                        if (paren < 0 || paren >= end) throw Syntax(toks[k].Text);
                        var cols = toks.Skip(paren + 1).Take(Matching(toks, paren) - paren - 1)
                            .Where(x => x.IsName && !x.Is("ASC") && !x.Is("DESC")).Select(x => x.Text).ToList();
                        constraints.Add(new ConstraintDef { Name = name, Kind = kind, Columns = cols });
                    }
                    // FOREIGN KEY and CHECK constraints are not kept.
                }
                else if (!t.Is("FOREIGN") && !t.Is("CHECK") && !t.Is("INDEX"))
                {
                    int k = i;
                    columns.Add(ParseColumn(toks, ref k, end, constraints, ctx));
                }
                i = end + 1;
            }
            return close;
        }

        private static ColumnDef ParseColumn(List<Token> toks, ref int i, int end, List<ConstraintDef> constraints, ITranslationContext ctx)
        {
            if (i >= end || !toks[i].IsName)
                throw Syntax(i < toks.Count ? toks[i].Text : "");
            var c = new ColumnDef { Name = toks[i++].Text };
            if (i >= end || toks[i].Kind != TokKind.Word)
                throw Syntax(i < toks.Count ? toks[i].Text : c.Name);
            c.Type = toks[i++].Text.ToUpperInvariant();
            if (i < end && toks[i].IsSym("("))
            {
                if (toks[i + 1].Is("MAX")) c.Length = -1;
                else if (ColumnDef.SqlTypeOf(c.Type) == SqlType.Float || c.Type == "DECIMAL" || c.Type == "NUMERIC")
                {
                    c.Precision = int.Parse(toks[i + 1].Text);
                    if (toks[i + 2].IsSym(",")) c.Scale = int.Parse(toks[i + 3].Text);
                }
                else if (c.Type.Contains("CHAR") || c.Type.Contains("BINARY")) c.Length = int.Parse(toks[i + 1].Text);
                i = Matching(toks, i) + 1;
            }
            else if (c.Type.Contains("CHAR") || c.Type.Contains("BINARY"))
                c.Length = 1;
            string constraintName = null;
            while (i < end)
            {
                var t = toks[i];
                if (t.Is("NOT") && toks[i + 1].Is("NULL")) { c.NotNull = true; i += 2; }
                else if (t.Is("NULL")) { c.NotNull = false; i++; }
                else if (t.Is("IDENTITY"))
                {
                    c.Identity = true;
                    i = i + 1 < end && toks[i + 1].IsSym("(") ? Matching(toks, i + 1) + 1 : i + 1;
                }
                else if (t.Is("PRIMARY") && toks[i + 1].Is("KEY") || t.Is("UNIQUE"))
                {
                    constraints.Add(new ConstraintDef { Name = constraintName, Kind = t.Is("UNIQUE") ? "UNIQUE" : "PRIMARY KEY", Columns = { c.Name } });
                    constraintName = null;
                    i += t.Is("UNIQUE") ? 1 : 2;
                    if (i < end && (toks[i].Is("CLUSTERED") || toks[i].Is("NONCLUSTERED"))) i++;
                    if (t.Is("PRIMARY")) c.NotNull = true;
                }
                else if (t.Is("CONSTRAINT")) { constraintName = toks[i + 1].Text; i += 2; }
                else if (t.Is("DEFAULT"))
                {
                    int s = ++i;
                    if (toks[i].IsSym("(")) i = Matching(toks, i) + 1;
                    else if (i + 1 < end && toks[i + 1].IsSym("(")) i = Matching(toks, i + 1) + 1;
                    else if (toks[i].IsSym("-")) i += 2;
                    else i++;
                    var expr = toks.GetRange(s, i - s);
                    c.Default = Query(new List<Token> { new Token(TokKind.Word, "SELECT") }.Concat(expr).ToList(), ctx).Sql.Substring(7);
                }
                else if (t.Is("COLLATE")) i += 2;
                else if (t.Is("ROWGUIDCOL") || t.Is("CLUSTERED") || t.Is("NONCLUSTERED")) i++;
                else if (t.Is("CHECK")) i = Matching(toks, i + 1) + 1;
                else if (t.Is("REFERENCES"))
                {
                    i += 2;
                    while (i < end && toks[i].IsSym(".")) i += 2;
                    if (i < end && toks[i].IsSym("(")) i = Matching(toks, i) + 1;
                }
                else throw Syntax(t.Text);
            }
            return c;
        }
    }
}
