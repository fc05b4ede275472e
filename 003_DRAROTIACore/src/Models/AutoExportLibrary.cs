namespace DRAROTIA.Core.Models
{
	public static class AutoExportLibrary
	{
		/// <summary>
		/// Table the auto export reads from; entries are only written when it exists in the
		/// system database.
		/// </summary>
		public static string autoExportTable { get; } = "IDO360_AutoExport";
	}
}
