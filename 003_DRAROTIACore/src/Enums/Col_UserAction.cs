namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Column names. Members are written into SQL text as column names through ToString(), so each
	/// member has a value of its own and ToString() gives back exactly that name.
	/// </summary>
	public enum Col_UserAction
	{
		USER_ACTION_ID,
		DB_ID,
		ENG_LABEL,
		GER_LABEL,
		CSS_CLASS,
		ICON_ID
	}
}
