// Stand-in for ODP.NET's OracleDataReader (Oracle.ManagedDataAccess.Client), over a SQLite
// reader. Numbers come back as decimal, as Oracle NUMBER values do; DATE columns as DateTime.
using System;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;

        internal OracleDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public int FieldCount => reader.FieldCount;

        public object this[int i] => GetValue(i);

        /// <summary>The column is looked up by name without regard to case.</summary>
        public object this[string name] => GetValue(reader.GetOrdinal(name));

        public bool Read()
        {
            return reader.Read();
        }

        public object GetValue(int i)
        {
            object value = reader.GetValue(i);
            // SQLite integers and reals are Oracle NUMBERs.
            if (value is long || value is double)
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            return value;
        }

        public string GetString(int i)
        {
            return (string)GetValue(i);
        }

        public int GetInt32(int i)
        {
            return Convert.ToInt32(GetValue(i), CultureInfo.InvariantCulture);
        }

        public bool IsDBNull(int i)
        {
            return reader.IsDBNull(i);
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
