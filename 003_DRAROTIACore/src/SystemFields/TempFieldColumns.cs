/*
 * Column names for the temp field table's id, name and options.
 */
namespace DRAROTIA.Core.SystemFields
{
	public static class TempFieldColumns
	{
		public const string Id = "TempFieldId";
		public const string Name = "TempFieldName";
		public const string Options = "TempFieldOptions";
	}
}
