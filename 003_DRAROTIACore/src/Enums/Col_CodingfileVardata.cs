namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Column names. Members are written into SQL text as column names through ToString(), so each
	/// member has a value of its own and ToString() gives back exactly that name.
	/// </summary>
	public enum Col_CodingfileVardata
	{
		VARDATA_ID,
		CARDTYPE_ID,
		FILENAME,
		DB_BINDING,
		CODING_LABEL,
		CODING_VALUE
	}
}
