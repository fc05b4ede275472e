namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Column names. Members are written into SQL text as column names through ToString(), so each
	/// member has a value of its own and ToString() gives back exactly that name.
	/// </summary>
	public enum UserSettingsColumns
	{
		COLUMN_DISPLAY_ORDER,
		COLUMN_SETTINGS,
		CONFIG_TYPE,
		USER_SETTINGS_ID,
		USER_ID,
		userId,
		configProfileName,
		Id,
		UserId,
		SettingsType,
		SettingsData,
		SettingsJson
	}
}
