// Stand-in for the report engine's data dictionary: the data sources registered with a report
// (one DataTable each), their columns and the report parameters.
using System;
using System.Collections.Generic;
using System.Data;

namespace FastReport.Data
{
    public class Column
    {
        internal Column(string name, Type dataType)
        {
            Name = name;
            DataType = dataType;
        }

        public string Name { get; private set; }
        public Type DataType { get; set; }
    }

    public class Parameter
    {
        public string Name { get; set; }
        public Type DataType { get; set; }
        public object Value { get; set; }
    }

    /// <summary>
    /// A registered DataTable. Its columns start out with the table's column names and types.
    /// Only an enabled source gives values to the report; the first row is the one shown.
    /// </summary>
    public class DataSourceBase
    {
        private readonly DataTable table;

        internal DataSourceBase(string name, DataTable table)
        {
            this.table = table;
            Name = name;
            Columns = new List<Column>();
            foreach (DataColumn column in table.Columns)
            {
                Columns.Add(new Column(column.ColumnName, column.DataType));
            }
        }

        internal string Name { get; private set; }
        public bool Enabled { get; set; }
        public List<Column> Columns { get; private set; }

        /// <summary>
        /// The value of a column in the first row. found is false when the table has no such
        /// column or no row.
        /// </summary>
        internal object GetValue(string column, out bool found)
        {
            found = table.Columns.Contains(column) && table.Rows.Count > 0;
            if (!found)
            {
                return null;
            }
            object value = table.Rows[0][column];
            return value == DBNull.Value ? null : value;
        }
    }

    public class Dictionary
    {
        public List<DataSourceBase> DataSources { get; } = new List<DataSourceBase>();
    }
}
