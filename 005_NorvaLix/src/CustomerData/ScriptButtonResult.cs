/*
 * One script statement's outcome: result kind, scalar value, affected row count and column name.
 */
namespace NorvaLix.src.CustomerData
{
    public class ScriptButtonResult
    {
        public SqlResultType resultType { get; set; }

        public object value { get; set; }

        public int affectedRows { get; set; }

        public string columnName { get; set; } = "";

        public ScriptButtonResult()
        {
        }
    }
}
