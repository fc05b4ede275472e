/*
 * Names of the two tables used for temp fields and layouts.
 */
namespace DRAROTIA.Core.SystemFields
{
	public static class TempFieldTables
	{
		public const string TempField = "IDO_TempField";
		public const string TempFieldLayout = "IDO_TempFieldLayout";
	}
}
