namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Column names. Members are written into SQL text as column names through ToString(), so each
	/// member has a value of its own and ToString() gives back exactly that name.
	/// </summary>
	public enum ECardtypeSettings
	{
		CARD_JSON,
		cardTypeId,
		name,
		groupId,
		jsonConfig,
		COL_3
	}
}
