/*
 * Column names for rows linking a temp field to a card layout.
 */
namespace DRAROTIA.Core.SystemFields
{
	public static class TempFieldCardLayoutColumns
	{
		public const string Id = "TempFieldCardLayoutID";
		public const string TempFieldId = "TempFieldId";
		public const string CardLayoutId = "CardLayoutId";
	}
}
