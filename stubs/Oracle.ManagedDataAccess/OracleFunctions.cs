// Stand-in for the Oracle SQL functions the Oracle back end sends (LOWER, TRUNC, TO_CHAR), as
// SQLite functions. SQLite has no TRUNC or TO_CHAR, and its own LOWER only folds ASCII letters,
// while Oracle's folds every letter ("MÜLLER" gives "müller").
using System;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Oracle.ManagedDataAccess.Client
{
    internal static class OracleFunctions
    {
        /// <summary>How a DATE value is kept as SQLite text.</summary>
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>Makes the functions known to every SQLite connection opened afterwards.</summary>
        internal static void Register()
        {
            SqliteFunction.RegisterFunction(typeof(OracleLower));
            SqliteFunction.RegisterFunction(typeof(OracleTrunc));
            SqliteFunction.RegisterFunction(typeof(OracleToChar));
        }
    }

    /// <summary>LOWER(x): x as text in lower case; NULL stays NULL.</summary>
    [SqliteFunction(Name = "LOWER", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class OracleLower : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] == DBNull.Value)
                return DBNull.Value;
            return Convert.ToString(args[0], CultureInfo.InvariantCulture).ToLowerInvariant();
        }
    }

    /// <summary>TRUNC(date): the same date at midnight; NULL stays NULL.</summary>
    [SqliteFunction(Name = "TRUNC", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class OracleTrunc : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] == DBNull.Value)
                return DBNull.Value;
            return Convert.ToDateTime(args[0], CultureInfo.InvariantCulture).Date.ToString(OracleFunctions.DateFormat, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>TO_CHAR(x): x as text; NULL stays NULL.</summary>
    [SqliteFunction(Name = "TO_CHAR", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class OracleToChar : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] == DBNull.Value)
                return DBNull.Value;
            return Convert.ToString(args[0], CultureInfo.InvariantCulture);
        }
    }
}
