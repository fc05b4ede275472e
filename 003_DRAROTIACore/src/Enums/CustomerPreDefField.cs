namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Column names. Members are written into SQL text as column names through ToString(), so each
	/// member has a value of its own and ToString() gives back exactly that name.
	/// </summary>
	public enum CustomerPreDefField
	{
		PRE_FIELD_ID,
		DISPLAY_NAME,
		VALUE
	}
}
