// Stand-in for the Oracle server's SQL parsing, as far as the Oracle back end needs it: turns an
// Oracle statement into SQLite's dialect. The functions it calls are in OracleFunctions, the
// catalog views all_tables / all_tab_columns in OracleConnection.
using System;
using System.Text;

namespace Oracle.ManagedDataAccess.Client
{
    internal static class OracleSql
    {
        /// <summary>
        /// Returns the SQLite text of an Oracle statement. Each :name placeholder becomes @p0, @p1,
        /// ... in the order it occurs, because ODP.NET binds by position: the n-th parameter fills
        /// the n-th placeholder, whatever its name. The schema prefix "OWNER." is dropped where
        /// OWNER is the connected user, whose tables are the tables of the database file. Quoted
        /// text and quoted names are copied unchanged.
        /// </summary>
        internal static string ToSqlite(string sql, string owner, out int placeholders)
        {
            StringBuilder result = new StringBuilder(sql.Length);
            placeholders = 0;
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'' || c == '"')
                {
                    // Up to the closing quote; a doubled quote is part of the text.
                    int end = i + 1;
                    while (end < sql.Length)
                    {
                        if (sql[end] == c)
                        {
                            if (end + 1 < sql.Length && sql[end + 1] == c)
                            {
                                end += 2;
                                continue;
                            }
                            break;
                        }
                        end++;
                    }
                    end = Math.Min(end + 1, sql.Length);
                    result.Append(sql, i, end - i);
                    i = end;
                }
                else if (c == ':' && i + 1 < sql.Length && IsNameChar(sql[i + 1]))
                {
                    i = SkipName(sql, i + 1);
                    result.Append("@p").Append(placeholders);
                    placeholders++;
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    int end = SkipName(sql, i);
                    string name = sql.Substring(i, end - i);
                    if (end < sql.Length && sql[end] == '.' && name.Equals(owner, StringComparison.OrdinalIgnoreCase))
                    {
                        i = end + 1;
                    }
                    else
                    {
                        result.Append(name);
                        i = end;
                    }
                }
                else
                {
                    result.Append(c);
                    i++;
                }
            }
            return result.ToString();
        }

        private static bool IsNameChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#';
        }

        private static int SkipName(string sql, int i)
        {
            while (i < sql.Length && IsNameChar(sql[i]))
                i++;
            return i;
        }
    }
}
