namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Column names. Members are written into SQL text as column names through ToString(), so each
	/// member has a value of its own and ToString() gives back exactly that name.
	/// </summary>
	public enum Col_Protocol
	{
		PROTOCOL_ID,
		USER_ID,
		ACTION_ID,
		ACTION_TIME,
		SUCCESS,
		CLIENT_NAME,
		REFERENCE,
		MESSAGE,
		ENTRY_ID,
		MAPPING_ID,
		DYNAMIC_DATA,
		actionId,
		userId,
		timefield,
		result,
		desc,
		customerId,
		swVersion,
		dbVersion,
		mappingID,
		swReportDataTransfer,
		protocolId,
		COLUMN_ACTIVE_TABLE,
		TableId,
		id,
		action,
		customerData,
		date,
		coding,
		prot_id,
		prot_class,
		prot_user,
		prot_date,
		prot_result,
		prot_desc,
		prot_kdnummer,
		prot_swversion,
		prot_dbversion,
		prot_mappingid,
		TIMESTAMP,
		USER,
		USER_ACTION,
		USERACTION,
		USERID,
		DATE,
		DESC
	}
}
