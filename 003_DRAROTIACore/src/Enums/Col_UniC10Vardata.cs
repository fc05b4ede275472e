namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Column names. Members are written into SQL text as column names through ToString(), so each
	/// member has a value of its own and ToString() gives back exactly that name.
	/// </summary>
	public enum Col_UniC10Vardata
	{
		VARDATA_ID,
		CARDTYPE_ID,
		UNIC10ID,
		DB_BINDING,
		CODINGID,
		CODINGVALUE
	}
}
