namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Kinds of stored user settings. The member name is stored as the value of the settings-type
	/// column, so each member has a value of its own and ToString() gives back exactly that name.
	/// </summary>
	public enum UserConfigType
	{
		COLUMN,
		FILE_EXPORT,
		COLUMNS,
		FILE_IMPORT,
		PRE_FILTER,
		PREFILTER
	}
}
