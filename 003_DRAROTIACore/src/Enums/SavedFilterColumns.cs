namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Column names. Members are written into SQL text as column names through ToString(), so each
	/// member has a value of its own and ToString() gives back exactly that name.
	/// </summary>
	public enum SavedFilterColumns
	{
		FILTER_ID,
		CARDTYPE_ID,
		FILTER_NAME,
		FILTER_ACTION,
		CONSTRAINTS,
		IsActive,
		UserId,
		Name,
		FilterJSON,
		FilterID,
		Id
	}
}
