namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Kind of an auto-export entry. The number is written to the export table's action column, so
	/// the values must not change. The callers name the same action several ways (an update after
	/// editing, a script button or a print is an update), and those names share one value.
	/// </summary>
	public enum ExportAction
	{
		CREATE = 0,
		NEW = CREATE,

		UPDATE = 1,
		Update = UPDATE,
		EDIT = UPDATE,
		SAVE = UPDATE,

		DELETE = 2
	}
}
