namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Column names. Members are written into SQL text as column names through ToString(), so each
	/// member has a value of its own and ToString() gives back exactly that name.
	/// </summary>
	public enum LicenseTable
	{
		LICENSE_ID,
		DONGLE_ID,
		REG_KEY,
		EXPDATE,
		LAST_SEEN,
		SERIAL_NR,
		COMMISSION_NAME,
		physicalAddr,
		regKey,
		insert_date,
		serial_number,
		commissionName,
		update_date,
		id,
		lid,
		physic_lizenz,
		lizenz,
		serienummer,
		comissionname
	}
}
