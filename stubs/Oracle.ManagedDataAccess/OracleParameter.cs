// Stand-in for ODP.NET's OracleParameter (Oracle.ManagedDataAccess.Client). Binding is by
// position (BindByName is never set), so the name is not needed to bind; the type decides how
// the value is handed to SQLite.
using System;
using System.Globalization;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleParameter
    {
        private readonly OracleDbType type;

        public OracleParameter(string parameterName, OracleDbType type)
        {
            this.type = type;
        }

        public object Value { get; set; }

        /// <summary>
        /// The value as SQLite stores it: text for Varchar2 (Oracle keeps an empty string as NULL),
        /// "yyyy-MM-dd HH:mm:ss" text for Date (a DATE holds whole seconds), an integer for Int64
        /// and the bytes for Blob.
        /// </summary>
        internal object ToSqliteValue()
        {
            if (Value == null || Value == DBNull.Value)
                return DBNull.Value;

            switch (type)
            {
                case OracleDbType.Varchar2:
                    string text = Convert.ToString(Value, CultureInfo.InvariantCulture);
                    return text.Length == 0 ? (object)DBNull.Value : text;
                case OracleDbType.Date:
                    return Convert.ToDateTime(Value, CultureInfo.InvariantCulture).ToString(OracleFunctions.DateFormat, CultureInfo.InvariantCulture);
                case OracleDbType.Int64:
                    return Convert.ToInt64(Value, CultureInfo.InvariantCulture);
                default:
                    return Value;
            }
        }
    }
}
