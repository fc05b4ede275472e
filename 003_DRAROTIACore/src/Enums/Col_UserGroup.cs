namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Column names. Members are written into SQL text as column names through ToString(), so each
	/// member has a value of its own and ToString() gives back exactly that name.
	/// </summary>
	public enum Col_UserGroup
	{
		NAME,
		EDIT_LAYOUT,
		EDIT_CARDTYPE,
		CREATE_CARDTYPE,
		EDIT_DATA,
		PRINT,
		MULTIPRINT,
		CHANGE_SETTINGS,
		EDIT_USER,
		FILE_IMPORT,
		FILE_EXPORT,
		JSON,
		RoleName,
		NextCardFilterJSON
	}
}
