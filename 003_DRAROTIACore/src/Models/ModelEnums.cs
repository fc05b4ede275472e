namespace DRAROTIA.Core.Models
{
	/// <summary>
	/// When card numbers are assigned automatically. The number is stored in the configuration
	/// table, so the values must not change; the settings page offers INSERT, PRINT, CODE and
	/// ON_PRODUCTION. The places that number a record when it is created (new entry, import,
	/// generated data) test MANUAL, CARD_PRODUCTION and ON_PRINT for the insert trigger, and the
	/// print job tests Print, Coding and Production; those names share the value of their trigger.
	/// </summary>
	public enum AutoNumTrigger
	{
		INSERT = 0,
		MANUAL = INSERT,
		CARD_PRODUCTION = INSERT,
		ON_PRINT = INSERT,

		PRINT = 1,
		Print = PRINT,

		CODE = 2,
		Coding = CODE,

		ON_PRODUCTION = 3,
		Production = ON_PRODUCTION
	}

	/// <summary>
	/// Error numbers of the encoder plugin. No names are known for them, so ToString() shows the
	/// number.
	/// </summary>
	public enum ERR_ENCODER
	{
	}

	/// <summary>
	/// Result numbers of a coding run of the encoder plugin. No names are known for them, so
	/// ToString() shows the number.
	/// </summary>
	public enum CODING_ERR
	{
	}

	/// <summary>
	/// Result numbers of reading a card with the encoder plugin. No names are known for them, so
	/// ToString() shows the number.
	/// </summary>
	public enum READ_CARD_ERR
	{
	}

	/// <summary>
	/// Kind of a value the coding asked for, as named in the plugin's user-input records.
	/// </summary>
	public enum UserInputFieldTypeEnum
	{
		CARDIDNUMBER,
		VARDATA,
		EXTDATASRC
	}

	/// <summary>
	/// Where a user-input value came from, as named in the plugin's user-input records.
	/// </summary>
	public enum UserInputSourceEnum
	{
		HUMAN,
		READFROMSELF,
		OCR,
		OCRMANUAL
	}

	/// <summary>
	/// Input format of a variable-data area, as named in the coding file.
	/// </summary>
	public enum VarDataInputType
	{
		ASCII,
		HEX,
		DEC,
		BCD
	}
}
