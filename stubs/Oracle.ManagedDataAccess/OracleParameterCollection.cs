// Stand-in for ODP.NET's OracleParameterCollection (Oracle.ManagedDataAccess.Client). The order
// of Add calls is the bind order: the n-th parameter fills the n-th placeholder of the statement.
using System.Collections.Generic;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleParameterCollection
    {
        internal readonly List<OracleParameter> items = new List<OracleParameter>();

        public OracleParameter Add(OracleParameter parameter)
        {
            items.Add(parameter);
            return parameter;
        }

        public OracleParameter Add(string parameterName, OracleDbType type)
        {
            return Add(new OracleParameter(parameterName, type));
        }
    }
}
