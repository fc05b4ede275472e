namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Column types. Two uses: the DDL roles of system-table columns (ID_PRIMARY_KEY … SILHOUETTE),
	/// which GetDBDataType turns into SQL types, and the type of a customer or system column.
	/// The customer databases set the column type in their own spelling (String, Integer,
	/// Bytearray, DateTime, WString, Bigint, Bool, GUID on SQL Server; STRING, INTEGER, LONG,
	/// DATETIME, BINARY on Oracle) and the forms, the mapping and the report data test it in other
	/// spellings; a spelling that stands for the same kind of column has the same value. No two
	/// names of one value appear in the same switch. String is 0: a column without a set type is
	/// text, which is also the fallback for unsupported database types. With several names on one
	/// value, ToString() returns one of them.
	/// </summary>
	public enum DB_DataType
	{
		String = 0,
		STRING = String,
		VARCHAR = String,
		TextField = String,
		MediumTextField = String,
		dbcVarChar = String,

		WString,
		NVARCHAR = WString,
		dbcChar = WString,

		Integer,
		INTEGER = Integer,
		Int = Integer,
		INT = Integer,
		dbcInteger = Integer,

		Bigint,
		LONG = Bigint,
		dbcNumeric = Bigint,

		DateTime,
		DATETIME = DateTime,
		Datetime = DateTime,
		Date = DateTime,
		DB_DATE = DateTime,
		DT_DATETIME = DateTime,
		COLUMN_TYPE_DATE = DateTime,
		dbcDate = DateTime,

		Bytearray,
		BINARY = Bytearray,
		Image = Bytearray,
		IMAGE = Bytearray,
		BLOB = Bytearray,
		blob = Bytearray,
		DT_IMAGE = Bytearray,
		COLUMN_TYPE_IMAGE = Bytearray,
		VARBINARY_MAX = Bytearray,
		dbcImage = Bytearray,

		Bool,
		COLUMN_TYPE_CHECKBOX = Bool,
		dbcBoolean = Bool,

		Boolean,
		BOOLEAN = Boolean,

		Memo,
		MEMO = Memo,
		LargeTextField = Memo,
		dbBlobMemo = Memo,

		GUID,
		dbcCustomerNumber = GUID,

		Unknown,
		UNKNOWN = Unknown,

		WChar,
		Autoinc,
		ID,
		Float,
		Double,
		REAL,
		TEXT,
		SWITCH,
		SELECTION,
		EDITOR,
		TIMESTAMP,
		COLUMN_TYPE_TIME,
		COLUMN_TYPE_CHOICE,
		BIT,
		BIGINT,
		SMALLINT,
		TINYINT,
		VARBINARY,
		DATE,
		UNDEFINED,
		dbcSmallInteger,
		dbcDoublePrecision,
		dbcBLOB,
		dbcBlobSort,

		ID_PRIMARY_KEY,
		ID_BIGPRIMARY_KEY,
		ID_FOREIGN_KEY_NORMAL,
		ID_FOREIGN_KEY_BIG,
		SHORT_TEXT,
		LONG_TEXT,
		BINARY_DATA,
		DROPDOWN,
		PASSWORD,
		SILHOUETTE
	}
}
