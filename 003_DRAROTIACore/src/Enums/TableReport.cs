namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Column names. Members are written into SQL text as column names through ToString(), so each
	/// member has a value of its own and ToString() gives back exactly that name.
	/// </summary>
	public enum TableReport
	{
		REPORT_EXTRA_CONFIG,
		REPORT_ID,
		REPORT_NAME,
		REPORT_CONTENT,
		name,
		content,
		options,
		id,
		REPORT_DATA,
		REPORT_OPTIONS
	}
}
