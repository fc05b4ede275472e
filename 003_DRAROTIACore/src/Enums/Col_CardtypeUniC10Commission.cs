namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Column names. Members are written into SQL text as column names through ToString(), so each
	/// member has a value of its own and ToString() gives back exactly that name.
	/// </summary>
	public enum Col_CardtypeUniC10Commission
	{
		ID,
		CARDTYPE_ID,
		UNIC10ID,
		NAME,
		BATCH,
		COMMISSIONINFO
	}
}
