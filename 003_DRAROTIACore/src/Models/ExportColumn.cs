/*
 * Holds one column name with a value of any type, which may be null.
 */
namespace DRAROTIA.Core.Models
{
	public class ExportColumn
	{
		public string columnName { get; set; }
		public object value { get; set; }
	}
}
