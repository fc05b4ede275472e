namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Database back end. Only Access, SQL Server and Oracle have an implementation, and the code
	/// spells each of them several ways; every spelling of one back end has that back end's value.
	/// Access is 0: a configuration without a type is an Access configuration, and callers test
	/// dbType == 0 for it. The value is stored in the configuration file, so the numbers must not
	/// change. With several names on one value, ToString() returns one of them.
	/// </summary>
	public enum DB_TYPE
	{
		ACCESS = 0,
		Access = ACCESS,
		MS_ACCESS = ACCESS,
		MDB = ACCESS,
		DB_TYPE_ACCESS = ACCESS,
		ACCDB = ACCESS,
		LocaliDO6_Access = ACCESS,
		// The local file database: the code omits the schema prefix for it, binds its licence to
		// the network address and opens it with the Access connector, as it does for Access.
		SQLITE = ACCESS,
		SqLite = ACCESS,
		LITEDB = ACCESS,
		LOCAL = ACCESS,
		// Waits after a customer update exactly where the other copy of that code tests ACCESS.
		ODBC = ACCESS,

		MSSQL = 1,
		MsSql = MSSQL,
		MS_SQL = MSSQL,
		SQL = MSSQL,
		SQLSERVER = MSSQL,
		SQLServer = MSSQL,
		LocaliDO6_SQLServer = MSSQL,

		ORACLE = 2,
		oracle = ORACLE,
		ODBC_ORACLE = ORACLE,

		// MySQL has no implementation; the licence check treats a MySQL customer database apart
		// from SQL Server.
		MYSQL = 3,
		WEBSERVICE = 4,
		// No system database configured.
		UNKNOWN = -1
	}
}
