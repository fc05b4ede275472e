namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Column names. Members are written into SQL text as column names through ToString(), so each
	/// member has a value of its own and ToString() gives back exactly that name.
	/// </summary>
	public enum CustomerTableReference
	{
		PrimaryKey,
		customer,
		CUSTOMER_REF_ID,
		CUSTOMER_MAPPING_ID,
		CUSTOMER_TABLE_ID,
		uid,
		mappingID,
		customerId,
		COL_CARDINFO_TABLE_ID,
		COL_CARDINFO_CUSTOMER_ID,
		mappingTableReference,
		customerTableReference,
		TABLEID,
		RELATION,
		CUSTOMERID,
		CUSTOMERREFTABLE,
		ID
	}
}
