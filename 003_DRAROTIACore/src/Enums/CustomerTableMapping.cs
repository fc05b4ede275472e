namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Column names. Members are written into SQL text as column names through ToString(), so each
	/// member has a value of its own and ToString() gives back exactly that name.
	/// </summary>
	public enum CustomerTableMapping
	{
		IS_BCOM,
		CUST_MAP_ID,
		CUSTOMER_TABLE_NAME,
		CUSTOMER_TABLE_PK,
		CUST_MAP_COPIED,
		C_ID,
		CUSTOMER_TABLE,
		CUSTOMER_PRIMARY_KEY,
		WRITE_PROTECTED,
		CUSTOM_COLUMN_MAPPING,
		ID,
		TABLENAME,
		CUSTOMER_READONLY,
		EXTRA_TABLE_CONFIG
	}
}
