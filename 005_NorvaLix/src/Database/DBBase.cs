/*
 * Builds the system database's SQL text for two dialects, Access and an SQL Server style back end,
 * creates and seeds its tables, and upgrades an existing schema one version at a time. Connection,
 * execution and query methods are virtual and return empty or neutral values here, so statements
 * take effect through a derived back end's ExecuteSQLQuery, Select and SingleSelect. GetDBDataType
 * picks column types from dbType, and table names carry databaseConfiguration.schema as a prefix,
 * so both must be set before statements are built. UpdateSystemDatabase walks the stored version
 * up to currentDatabaseVersion and saves the new number after every Update_ step.
 */
using Bytescout.BarCode;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Extensions;
using DRAROTIA.Core.Models;
using NorvaLix.src.Configuration;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Logging;
using Newtonsoft.Json;
using OnlineServicesLib;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Numerics;
using System.Runtime.Remoting.Contexts;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Windows;
using System.Windows.Forms;

namespace NorvaLix.src.Database
{
    public class DBBase
    {
        /// <summary>
        /// Credentials handed to the two-argument constructor, kept in protected fields that
        /// derived back ends can read. The other two constructors leave both null.
        /// </summary>
        protected string userNameSysDB;
        protected string passwordSysDB;
        /// <summary>
        /// Dialect switch. GetDBDataType reads it for every column type, and the Update_ steps read
        /// it to choose the N prefix for Unicode literals (SQL) or no prefix (Access). Until
        /// SetDbType or the DBConfiguration constructor assigns it, it holds the enum's default
        /// value.
        /// </summary>
        protected DB_TYPE dbType;
        /// <summary>
        /// Supplies schema, which is placed directly in front of table names with no separator, so
        /// it must carry its own. A schema of "dbo." with a table formatted as CONFIG gives
        /// "dbo.CONFIG", while "dbo" would give "dboCONFIG". The statement builders and Update_
        /// steps dereference this field, so it must not be null when they run.
        /// </summary>
        protected DBConfiguration databaseConfiguration;
        /// <summary>
        /// Name of the system database, copied from the brand settings by a field initializer. The
        /// initializer runs before any constructor body, so the value is present whichever
        /// constructor is used.
        /// </summary>
        protected string sysDbName = frmMainApp.softwareBrand.systemDBName;
        /// <summary>
        /// Target of UpdateSystemDatabase: the loop stops once the stored version reaches this
        /// value. Because the field is static, every instance and back end shares it. The switch
        /// there has cases 1 to 51, which carry a database to 52. Raising the target needs a
        /// matching new case, or the extra version numbers are saved without any schema change.
        /// </summary>
        static int currentDatabaseVersion = 52;

        /// <summary>
        /// Credential-only constructor. dbType and databaseConfiguration stay at their defaults, so
        /// this instance cannot build statements until both are supplied.
        /// </summary>
        public DBBase(string userName, string password)
        {
            userNameSysDB = userName;
            passwordSysDB = password;
        }

        /// <summary>
        /// Takes the dialect from the configuration so GetDBDataType answers for that back end. A
        /// null dbConfig throws a NullReferenceException on the dbType read.
        /// </summary>
        public DBBase(DBConfiguration dbConfig)
        {
            databaseConfiguration = dbConfig;
            SetDbType(databaseConfiguration.dbType);
        }

        /// <summary>
        /// Leaves every field at its default, so later assignment of dbType and the configuration
        /// must precede any statement building.
        /// </summary>
        public DBBase()
        {
        }

        /// <summary>
        /// Returns the static target version that this code expects, not the number the database
        /// stores. GetDBVersion reads the stored number, and UpdateSystemDatabase closes the gap
        /// between the two.
        /// </summary>
        public int GetCurrentDBVersion()
        {
            return currentDatabaseVersion;
        }

        public void SetDbType(DB_TYPE type)
        {
            dbType = type;
        }

        public DB_TYPE GetDbType()
        {
            return dbType;
        }

        /// <summary>
        /// Connection hooks for derived back ends. In this class Connect, ConnectToMasterDB and
        /// Disconnect do nothing, and isConnected reports false.
        /// </summary>
        public virtual void Connect() { }

        public virtual bool isConnected()
        {
            return false;
        }

        public virtual void ConnectToMasterDB() { }

        public virtual void Disconnect() { }

        /// <summary>
        /// Existence checks report false here, with or without a database name.
        /// </summary>
        public virtual bool DatabaseExists()
        {
            return false;
        }

        public virtual bool DatabaseExists(string dbName)
        {
            return false;
        }

        /// <summary>
        /// Catalogue listings return new empty lists rather than null, so callers can loop over the
        /// result directly.
        /// </summary>
        public virtual List<string> GetSystemDatabases()
        {
            return new List<string>();
        }

        public virtual List<string> GetDatabaseTables(string databaseName)
        {
            return new List<string>();
        }

        /// <summary>
        /// Creation hooks with no effect in this class. CreateDatabase receives a bare database
        /// name.
        /// </summary>
        public virtual void CreateSystemDatabase() { }

        public virtual void CreateDatabase(string name) { }

        //Database-Statements
        private string GetDBDataType(DB_DataType dataType)
        {
            // Maps an abstract column kind to a type clause for the current dialect: the outer
            // switch is on dbType, the inner one on the kind. An empty string comes back when
            // dbType is neither ACCESS nor SQL, or when the kind has no case. For example,
            // DB_DataType.String gives "", so a column definition built from it ends up as just
            // the column name.
            switch (dbType)
            {
                // On Access both primary-key kinds map to the same AUTOINCREMENT clause, and both
                // foreign-key kinds map to INT. So ID_FOREIGN_KEY_BIG is "INT" here but "BIGINT"
                // on SQL, and big and normal IDs share one width on Access.
                case DB_TYPE.ACCESS:
                    switch (dataType)
                    {
                        case DB_DataType.ID_PRIMARY_KEY:
                            return "AUTOINCREMENT PRIMARY KEY";
                        case DB_DataType.ID_BIGPRIMARY_KEY:
                            return "AUTOINCREMENT PRIMARY KEY";
                        case DB_DataType.ID_FOREIGN_KEY_NORMAL:
                            return "INT";
                        case DB_DataType.BOOLEAN:
                            return "BYTE"; //TINYINT would also be possible, but Access does not know it
                        case DB_DataType.ID_FOREIGN_KEY_BIG:
                            return "INT";
                        case DB_DataType.SHORT_TEXT:
                            // SHORT_TEXT and DROPDOWN are the same 250-character VARCHAR on
                            // Access. On SQL, DROPDOWN becomes the Unicode NVARCHAR(250) instead.
                            return "VARCHAR(250)";
                        case DB_DataType.LONG_TEXT:
                            return "MEMO"; //Access: No real alternativ to TEXT: You need to set max length, which is also possible
                        case DB_DataType.DATETIME:
                            return "DATETIME";
                        case DB_DataType.BINARY_DATA:
                            // Binary kinds become an OLE object column, which is where the
                            // signature and ADVC fields in CUSTOMER_DATA land on Access.
                            return "OLEObject";
                        case DB_DataType.DROPDOWN:
                            return "VARCHAR(250)";
                        case DB_DataType.PASSWORD:
                            // PASSWORD maps to MEMO just like LONG_TEXT. The Update_ steps use
                            // this kind for their JSON columns because it is unbounded text in
                            // both dialects.
                            return "MEMO";
                        case DB_DataType.SILHOUETTE:
                            return "BIT"; //has to use 'Bit', not tinyint, because tinyint accepts int-values
                        default:
                            break;
                    }
                    break;
                // On SQL, IDENTITY (1,1) numbers new rows from 1 upward in steps of 1. The seed
                // rows rely on this: the first user group gets ID 1, which the admin user row and
                // the export update then refer to.
                case DB_TYPE.SQL:
                    switch (dataType)
                    {
                        case DB_DataType.ID_PRIMARY_KEY:
                            return "INT IDENTITY (1,1) PRIMARY KEY";
                        case DB_DataType.ID_BIGPRIMARY_KEY:
                            return "BIGINT IDENTITY (1,1) PRIMARY KEY";
                        case DB_DataType.ID_FOREIGN_KEY_NORMAL:
                            return "INT";
                        case DB_DataType.BOOLEAN:
                            // BOOLEAN becomes TINYINT here and BYTE on Access. Both arrive in .NET
                            // as a byte, which is why readers such as GetCurrentCards compare
                            // (Byte)row[n] == 1.
                            return "TINYINT";
                        case DB_DataType.ID_FOREIGN_KEY_BIG:
                            return "BIGINT";
                        case DB_DataType.SHORT_TEXT:
                            return "VARCHAR(250)";
                        case DB_DataType.LONG_TEXT:
                            // LONG_TEXT is the non-Unicode VARCHAR(MAX), while PASSWORD below is
                            // the Unicode NVARCHAR(MAX). The JSON updates therefore write N'...'
                            // literals on SQL.
                            return "VARCHAR(MAX)";
                        case DB_DataType.DATETIME:
                            return "DATETIME";
                        case DB_DataType.BINARY_DATA:
                            return "VARBINARY(MAX)";
                        case DB_DataType.DROPDOWN:
                            return "NVARCHAR(250)";
                        case DB_DataType.PASSWORD:
                            return "NVARCHAR(MAX)";
                        case DB_DataType.SILHOUETTE:
                            return "BIT";
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            // Reached when no inner case returned. The empty string goes straight into the
            // surrounding CREATE or ALTER text.
            return "";
        }

        /// <summary>
        /// Builds CREATE TABLE for a customer table with one bracketed key column. The schema is
        /// used on SQL only, and a null schema counts as "". Trace for SQL with tableName "Cust",
        /// primaryKey "Id" and schema "dbo.": "CREATE TABLE dbo.[Cust]([Id] INT IDENTITY (1,1)
        /// PRIMARY KEY);". On Access the schema is dropped and the type is AUTOINCREMENT PRIMARY
        /// KEY.
        /// </summary>
        public virtual string GetCreateTableStatementCustomerTable(string tableName, string primaryKey, string schema = "")
        {
            return "CREATE TABLE " + (dbType == DB_TYPE.SQL ? schema ?? "" : "") + "[" + tableName + "]"
                    + "([" + primaryKey + "] " + GetDBDataType(DB_DataType.ID_PRIMARY_KEY) + ");";
        }

        /// <summary>
        /// Customer-table hooks with no effect in this class.
        /// </summary>
        public virtual void CreateCustomerCardtypeTable() { }

        public virtual void CreateNewCustomerTable(string tableName, string primaryKey, string schema) { }

        /// <summary>
        /// Returns the CREATE TABLE text for one system table; tables with no case give "". Several
        /// tables that later upgrade steps drop return "" once the stored version passes the step
        /// that drops them, so a creation routine can skip them. When the version table cannot be
        /// read, GetDBVersion gives 0 and those tables are still produced. Table names are the
        /// DB_Tables value formatted after the schema prefix.
        /// </summary>
        public virtual string GetCreateTableStatement(DB_Tables table)
        {
            string ts = "";
            switch (table)
            {
                case DB_Tables.DB_VERSION:
                    // The version table has two plain INT columns, not an identity.
                    // GetInitInsertStatement seeds the row (1,1), and SaveDBVersion and
                    // GetDBVersion both address that row through VERSION_ID=1.
                    ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, table)
                        + "(" + string.Format("{0} {1} NOT NULL,",
                        DB_ColumnNames.VERSION_ID, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                        + string.Format("{0} {1} NOT NULL",
                        DB_ColumnNames.VERSION, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                        + ");";
                    break;
                // LICENSE keeps one row per dongle through UNIQUE(DONGLE_ID). REG_KEY uses the
                // PASSWORD kind (MEMO or NVARCHAR(MAX)), and the version-7 step later re-declares
                // it with the same literal type names.
                case DB_Tables.LICENSE:
                    ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, table)
                            + "(" + string.Format("{0} {1},",
                            LicenseTable.LICENSE_ID, GetDBDataType(DB_DataType.ID_PRIMARY_KEY))
                            + string.Format("{0} {1} NOT NULL,",
                            LicenseTable.DONGLE_ID, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + string.Format("{0} {1} NOT NULL,",
                            LicenseTable.REG_KEY, GetDBDataType(DB_DataType.PASSWORD))
                            + string.Format("{0} {1} NOT NULL,",
                            LicenseTable.EXPDATE, GetDBDataType(DB_DataType.DATETIME))
                            + string.Format("{0} {1},",
                            LicenseTable.LAST_SEEN, GetDBDataType(DB_DataType.DATETIME))
                            + string.Format("UNIQUE({0})",
                            LicenseTable.DONGLE_ID)
                            + ");";
                    break;
                // Card categories: an identity key, a 250-character name and unbounded description
                // text. Card types refer to them through CARD_CATEGORY_ID.
                case DB_Tables.CARD_CATEGORY:
                    ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, table)
                            + "(" + string.Format("{0} {1},",
                            Col_CardCategory.ID, GetDBDataType(DB_DataType.ID_PRIMARY_KEY))
                            + string.Format("{0} {1},",
                            Col_CardCategory.NAME, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + string.Format("{0} {1}",
                            Col_CardCategory.DESCRIPTION, GetDBDataType(DB_DataType.LONG_TEXT))
                            + ");";
                    break;
                case DB_Tables.CODINGFILE_AREA:
                    // The version-27 step drops this table along with CODINGFILES, UNIC10 and
                    // UNIC10_VARDATA. For a database already past 27, creating it would bring back
                    // a table the schema no longer has, so "" is returned instead.
                    if (GetDBVersion() > 27)
                    {
                        return "";
                    }
                    ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, table)
                            + "(" + string.Format("{0} {1},",
                            Col_CodingfileVardata.VARDATA_ID, GetDBDataType(DB_DataType.ID_PRIMARY_KEY))
                            + string.Format("{0} {1},",
                            Col_CodingfileVardata.CARDTYPE_ID, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + string.Format("{0} {1},",
                            Col_CodingfileVardata.FILENAME, GetDBDataType(DB_DataType.LONG_TEXT))
                            + string.Format("{0} {1},",
                            Col_CodingfileVardata.DB_BINDING, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1},",
                            Col_CodingfileVardata.CODING_LABEL, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + string.Format("{0} {1}",
                            Col_CodingfileVardata.CODING_VALUE, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + ");";
                    break;
                case DB_Tables.UNIC10:
                    if (GetDBVersion() > 27)
                    {
                        return "";
                    }
                    ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, table)
                            + "(" + string.Format("{0} {1},",
                            Col_CardtypeUniC10Commission.ID, GetDBDataType(DB_DataType.ID_PRIMARY_KEY))
                            + string.Format("{0} {1},",
                            Col_CardtypeUniC10Commission.CARDTYPE_ID, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + string.Format("{0} {1},",
                            Col_CardtypeUniC10Commission.UNIC10ID, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + string.Format("{0} {1},",
                            Col_CardtypeUniC10Commission.NAME, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + string.Format("{0} {1}",
                            Col_CardtypeUniC10Commission.BATCH, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + ");";
                    break;
                case DB_Tables.UNIC10_VARDATA:
                    if (GetDBVersion() > 27)
                    {
                        return "";
                    }
                    ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, table)
                            + "(" + string.Format("{0} {1},",
                            Col_UniC10Vardata.VARDATA_ID, GetDBDataType(DB_DataType.ID_PRIMARY_KEY))
                            + string.Format("{0} {1},",
                            Col_UniC10Vardata.CARDTYPE_ID, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + string.Format("{0} {1},",
                            Col_UniC10Vardata.UNIC10ID, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + string.Format("{0} {1},",
                            Col_UniC10Vardata.DB_BINDING, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1},",
                            Col_UniC10Vardata.CODINGID, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + string.Format("{0} {1}",
                            Col_UniC10Vardata.CODINGVALUE, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + ");";
                    break;
                // CARDTYPE is not gated by version. The print, coding and auto-number columns
                // created here are removed by Update_DeleteCardtypeFields when the upgrade runs
                // its version-27 step, after the version-26 step has copied their content into
                // CARD_JSON.
                case DB_Tables.CARDTYPE:
                    ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, table)
                            + "(" + string.Format("{0} {1},",
                            DB_ColumnNames.CARDTYPE_ID, GetDBDataType(DB_DataType.ID_PRIMARY_KEY))
                            + string.Format("{0} {1} NOT NULL,",
                            DB_ColumnNames.NAME, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + string.Format("{0} {1},",
                            DB_ColumnNames.PRINT_FRONT, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1},",
                            DB_ColumnNames.PRINT_BACK, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1},",
                            DB_ColumnNames.PRINT_DIALOG, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1},",
                            DB_ColumnNames.CODING, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1},",
                            DB_ColumnNames.READ, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1},",
                            DB_ColumnNames.MAGNETSTRIPE_ENCODING, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1},",
                            DB_ColumnNames.AUTO_NUM, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1},",
                            DB_ColumnNames.NUM_FROM, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + string.Format("{0} {1},",
                            DB_ColumnNames.NUM_TO, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + string.Format("{0} {1},",
                            DB_ColumnNames.AUTO_NUM_COL, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + string.Format("{0} {1}",
                            DB_ColumnNames.CARD_CATEGORY_ID, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + ");";
                    break;
                // Layouts are kept per card-type version. UNIQUE(CARDTYPE_ID, VERSION) allows one
                // row per version number, and GetCurrentCards takes the highest VERSION as a
                // card's current one.
                case DB_Tables.CARDTYPE_VERSION:
                    ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, table)
                            + "(" + string.Format("{0} {1},",
                            DB_ColumnNames.VERSION_ID, GetDBDataType(DB_DataType.ID_PRIMARY_KEY))
                            + string.Format("{0} {1} NOT NULL,",
                            DB_ColumnNames.CARDTYPE_ID, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + string.Format("{0} {1} NOT NULL,",
                            DB_ColumnNames.VERSION, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + string.Format("{0} {1},",
                            DB_ColumnNames.LAYOUT_FRONT, GetDBDataType(DB_DataType.LONG_TEXT))
                            + string.Format("{0} {1},",
                            DB_ColumnNames.LAYOUT_BACK, GetDBDataType(DB_DataType.LONG_TEXT))
                            + string.Format("UNIQUE({0},{1})",
                            DB_ColumnNames.CARDTYPE_ID, DB_ColumnNames.VERSION)
                            + ");";
                    break;
                // Link table between user groups and card types; both foreign keys are NOT NULL.
                case DB_Tables.USERGROUP_CARDTYPE:
                    ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, table)
                            + "(" + string.Format("{0} {1},",
                            DB_ColumnNames.USERGROUP_CARDTYPE_ID, GetDBDataType(DB_DataType.ID_PRIMARY_KEY))
                            + string.Format("{0} {1} NOT NULL,",
                            DB_ColumnNames.USERGROUP_ID, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + string.Format("{0} {1} NOT NULL",
                            DB_ColumnNames.CARDTYPE_ID, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + ");";
                    break;
                // ENCRYPTED_PW is SHORT_TEXT, so the encrypted form must fit in 250 characters.
                // The admin seed writes EncryptHelper's output into it.
                case DB_Tables.SYSTEM_USER:
                    ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, table)
                            + "(" + string.Format("{0} {1},",
                            DB_ColumnNames.USER_ID, GetDBDataType(DB_DataType.ID_PRIMARY_KEY))
                            + string.Format("{0} {1},",
                            DB_ColumnNames.USERNAME, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + string.Format("{0} {1},",
                            DB_ColumnNames.NAME, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + string.Format("{0} {1},",
                            DB_ColumnNames.ENCRYPTED_PW, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + string.Format("{0} {1} NOT NULL,",
                            DB_ColumnNames.USERGROUP_ID, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + string.Format("{0} {1} NOT NULL,",
                            DB_ColumnNames.SERVICE_ACCOUNT, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1} NOT NULL,",
                            DB_ColumnNames.FORCE_RUN_AS, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1} NOT NULL,",
                            DB_ColumnNames.TRACED, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1}",
                            DB_ColumnNames.DOMAIN, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + ");";
                    break;
                // One boolean column per permission. The version-25 step folds these into a JSON
                // column and drops them, and the version-2 step adds FILE_EXPORT before that.
                case DB_Tables.USER_GROUP:
                    ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, table)
                            + "(" + string.Format("{0} {1},",
                            DB_ColumnNames.USERGROUP_ID, GetDBDataType(DB_DataType.ID_PRIMARY_KEY))
                            + string.Format("{0} {1}, ",
                            Col_UserGroup.NAME, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + string.Format("{0} {1} NOT NULL,",
                            Col_UserGroup.EDIT_LAYOUT, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1} NOT NULL,",
                            Col_UserGroup.EDIT_CARDTYPE, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1} NOT NULL,",
                            Col_UserGroup.CREATE_CARDTYPE, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1} NOT NULL,",
                            Col_UserGroup.EDIT_DATA, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1} NOT NULL,",
                            Col_UserGroup.PRINT, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1} NOT NULL,",
                            Col_UserGroup.MULTIPRINT, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1} NOT NULL,",
                            Col_UserGroup.CHANGE_SETTINGS, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1} NOT NULL,",
                            Col_UserGroup.EDIT_USER, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1} NOT NULL",
                            Col_UserGroup.FILE_IMPORT, GetDBDataType(DB_DataType.BOOLEAN))
                                + ");";
                    break;
                // The protocol key uses the big identity kind, which is BIGINT on SQL but still
                // AUTOINCREMENT on Access; Update_ProtocolData reads it as BigInteger or int to
                // match. REFERENCE starts as INT, and the version-39 step turns it into
                // 250-character text.
                case DB_Tables.PROTOCOL:
                    ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, table)
                            + "(" + string.Format("{0} {1},",
                            Col_Protocol.PROTOCOL_ID, GetDBDataType(DB_DataType.ID_BIGPRIMARY_KEY))
                            + string.Format("{0} {1} NOT NULL,",
                            Col_Protocol.USER_ID, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + string.Format("{0} {1} NOT NULL,",
                            Col_Protocol.ACTION_ID, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + string.Format("{0} {1} NOT NULL,",
                            Col_Protocol.ACTION_TIME, GetDBDataType(DB_DataType.DATETIME))
                            + string.Format("{0} {1} NOT NULL,",
                            Col_Protocol.SUCCESS, GetDBDataType(DB_DataType.BOOLEAN))
                            + string.Format("{0} {1},",
                            Col_Protocol.CLIENT_NAME, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + string.Format("{0} {1},",
                            Col_Protocol.REFERENCE, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + string.Format("{0} {1} NOT NULL,",
                            Col_Protocol.MESSAGE, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + string.Format("{0} {1} NOT NULL,",
                            Col_Protocol.ENTRY_ID, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + string.Format("{0} {1},",
                            Col_ProtocolCardtype.CARDTYPE_ID, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + string.Format("{0} {1},",
                            Col_ProtocolCardtype.CARDTYPE_VERSION, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + string.Format("{0} {1}",
                            Col_ProtocolCardtype.CARDTYPE_NAME, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + ");";
                    break;
                case DB_Tables.CODINGFILES:
                    if (GetDBVersion() > 27)
                    {
                        return "";
                    }
                    ts = string.Format("CREATE TABLE {0}{1} ", databaseConfiguration.schema, table)
                            + "(" + string.Format("{0} {1},",
                            DB_ColumnNames.CODINGFILE_ID, GetDBDataType(DB_DataType.ID_PRIMARY_KEY))
                            + string.Format("{0} {1} NOT NULL,",
                            DB_ColumnNames.CARDTYPE_ID, GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL))
                            + string.Format("{0} {1}",
                            DB_ColumnNames.CODINGFILE_NAME, GetDBDataType(DB_DataType.LONG_TEXT))
                            + ");";
                    break;
                // Threshold 20 matches Update_UserActionDrop, which runs at version 20. From
                // version 21 on, no USER_ACTION table is created.
                case DB_Tables.USER_ACTION:
                    if (GetDBVersion() > 20)
                    {
                        return "";
                    }
                    ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, table)
                            + "(" + string.Format("{0} {1},",
                            Col_UserAction.USER_ACTION_ID, GetDBDataType(DB_DataType.ID_PRIMARY_KEY))
                            + string.Format("{0} {1},",
                            Col_UserAction.DB_ID, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + string.Format("{0} {1},",
                            Col_UserAction.ENG_LABEL, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + string.Format("{0} {1},",
                            Col_UserAction.GER_LABEL, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + string.Format("{0} {1},",
                            Col_UserAction.CSS_CLASS, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + string.Format("{0} {1}",
                            Col_UserAction.ICON_ID, GetDBDataType(DB_DataType.SHORT_TEXT))
                            + ");";
                    break;
                // REQUIRED_FIELDS, FREE_FIELD_SELECTION and PRIORITY_DISPLAY share threshold 18,
                // because the version-18 step moves their role to COLUMN_CONFIG and drops all
                // three.
                case DB_Tables.REQUIRED_FIELDS:
                    if (GetDBVersion() > 18)
                    {
                        return "";
                    }
                    ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, table)
                           + "(" + string.Format("{0} {1},",
                           RequiredFieldMatch.MATCH_ID, GetDBDataType(DB_DataType.ID_PRIMARY_KEY))
                           + string.Format("{0} {1},",
                           RequiredFieldMatch.CUSTOMER_COLUMN, GetDBDataType(DB_DataType.SHORT_TEXT))
                           + string.Format("{0} {1},",
                           RequiredFieldMatch.COLUMN_NAME, GetDBDataType(DB_DataType.SHORT_TEXT))
                           + string.Format("{0} {1}",
                           RequiredFieldMatch.COLUMN_TYPE, GetDBDataType(DB_DataType.SHORT_TEXT))
                           + ");";
                    break;
                case DB_Tables.FREE_FIELD_SELECTION:
                    if (GetDBVersion() > 18)
                    {
                        return "";
                    }
                    ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, table)
                          + "(" + string.Format("{0} {1},",
                          CustomerPreDefField.PRE_FIELD_ID, GetDBDataType(DB_DataType.ID_PRIMARY_KEY))
                          + string.Format("{0} {1} NOT NULL,",
                          CustomerPreDefField.DISPLAY_NAME, GetDBDataType(DB_DataType.SHORT_TEXT))
                          + string.Format("{0} {1} NOT NULL,",
                          CustomerPreDefField.VALUE, GetDBDataType(DB_DataType.SHORT_TEXT))
                          + string.Format("UNIQUE({0},{1})",
                          CustomerPreDefField.DISPLAY_NAME, CustomerPreDefField.VALUE)
                          + ");";
                    break;
                case DB_Tables.PRIORITY_DISPLAY:
                    if (GetDBVersion() > 18)
                    {
                        return "";
                    }
                    ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, table)
                          + "(" + string.Format("{0} {1},",
                          Col_PrioDisplayField.PRIORITY, GetDBDataType(DB_DataType.ID_PRIMARY_KEY))
                          + string.Format("{0} {1}",
                          Col_PrioDisplayField.CUSTOMER_FIELD, GetDBDataType(DB_DataType.SHORT_TEXT))
                          + ");";
                    break;
                // Key/value settings table without a key or unique constraint, so nothing in the
                // database stops a duplicate tag. For that reason the Update_ steps that add tags
                // check ConfigExists before inserting.
                case DB_Tables.CONFIG:
                    ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, table)
                         + "(" + string.Format("{0} {1},",
                         ConfigTable.TAG, GetDBDataType(DB_DataType.DROPDOWN))
                         + string.Format("{0} {1}",
                         ConfigTable.VALUE, GetDBDataType(DB_DataType.PASSWORD))
                         + ");";
                    break;
                // CUSTOMER_IDS is 250-character text and LOCK_TIME a DATETIME. The version-45 step
                // adds a softwareUser column.
                case DB_Tables.CLIENT_LOCK:
                    ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, table)
                         + "(" + string.Format("{0} {1},",
                         ClientLockTable.ENTRY_ID, GetDBDataType(DB_DataType.ID_PRIMARY_KEY))
                         + string.Format("{0} {1},",
                         ClientLockTable.CUSTOMER_IDS, GetDBDataType(DB_DataType.DROPDOWN))
                         + string.Format("{0} {1}",
                         ClientLockTable.LOCK_TIME, GetDBDataType(DB_DataType.DATETIME))
                         + ");";
                    break;
                default:
                    break;
            }
            // Also "" for tables with no case here, such as USER_SETTINGS, REPORT and
            // COLUMN_CONFIG. Those tables are created only by the Update_ steps.
            return ts;
        }

        /// <summary>
        /// Seed rows for a freshly created table; "" means no seed. Seeds with several rows are
        /// concatenated into one string of ';'-terminated INSERT statements.
        /// </summary>
        public virtual string GetInitInsertStatement(DB_Tables table)
        {
            string ts = "";
            switch (table)
            {
                // Starts the stored version at 1, the first case of UpdateSystemDatabase. A new
                // database therefore runs every upgrade step from 1 up to currentDatabaseVersion.
                case DB_Tables.DB_VERSION:
                    ts = string.Format("insert into {0}{1} ({2},{3}) values (1,1);",
                        databaseConfiguration.schema, table,
                        DB_ColumnNames.VERSION_ID, DB_ColumnNames.VERSION);
                    break;
                // Card types and their group links start empty.
                case DB_Tables.CARDTYPE:
                    ts = "";
                    break;
                case DB_Tables.USERGROUP_CARDTYPE:
                    ts = "";
                    break;
                // Admin group with all nine permission flags set to 1; the ten columns line up
                // with 'Admin' plus nine ones. On a fresh table the identity gives this row ID 1,
                // which the admin user's USERGROUP_ID and the version-2 export update refer to.
                case DB_Tables.USER_GROUP:
                    ts = string.Format("insert into {0}{1} ", databaseConfiguration.schema, table)
                            + string.Format("({0}, {1}, {2}, {3}, ",
                            Col_UserGroup.NAME,
                            Col_UserGroup.EDIT_LAYOUT, Col_UserGroup.EDIT_CARDTYPE, Col_UserGroup.CREATE_CARDTYPE)
                            + string.Format("{0}, {1}, {2}, {3}, ",
                            Col_UserGroup.EDIT_DATA, Col_UserGroup.PRINT, Col_UserGroup.MULTIPRINT, Col_UserGroup.CHANGE_SETTINGS)
                            + string.Format("{0},{1}) ", Col_UserGroup.EDIT_USER, Col_UserGroup.FILE_IMPORT)
                            + "values ('Admin',1,1,1,1,1,1,1,1,1);";
                    break;
                // Admin user in group 1, with SERVICE_ACCOUNT 1, FORCE_RUN_AS 0 and TRACED 0. The
                // seven values match the seven listed columns. The password column receives
                // EncryptHelper.Encrypt("admin"), computed when the statement is built.
                case DB_Tables.SYSTEM_USER:
                    ts = string.Format("insert into {0}{1} ", databaseConfiguration.schema, table)
                            + string.Format("({0},{1}, {2}, ",
                            DB_ColumnNames.USERNAME,
                            DB_ColumnNames.NAME, DB_ColumnNames.ENCRYPTED_PW)
                            + string.Format("{0}, {1},{2}, {3}) ",
                            DB_ColumnNames.USERGROUP_ID, DB_ColumnNames.SERVICE_ACCOUNT, DB_ColumnNames.FORCE_RUN_AS, DB_ColumnNames.TRACED)
                            + "values ('admin','Administator','" +
                            EncryptHelper.Encrypt("admin") + "',1,1,0,0);";
                    break;
                // One INSERT per action: DB_ID is the UserAction value formatted as text, followed
                // by the German and then the English label, an empty CSS class and an empty icon.
                // The column list names GER_LABEL before ENG_LABEL, matching the value order.
                case DB_Tables.USER_ACTION:
                    ts = string.Format("INSERT INTO {0}{1} (", databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + "VALUES ('" + UserAction.LOGIN.ToString() + "','Login','Login','','');"
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + "VALUES ('" + UserAction.LOGOUT.ToString() + "','Logout','Logout','','');"
                            //Screenclicks
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + string.Format("VALUES ('{0}','Benutzer-Einstellungen','User settings','','');",
                            UserAction.USER_SETTINGS)
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + string.Format("VALUES ('{0}','Ausweistyp-Einstellungen','Cardtype settings','','');",
                            UserAction.CARDTYPE_SETTINGS)
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + string.Format("VALUES ('{0}','Datenbank-Einstellungen','Database settings','','');",
                            UserAction.DB_SETTINGS)
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + string.Format("VALUES ('{0}','Hardware-Einstellungen','Hardware settings','','');",
                            UserAction.HARDWARE_SETTINGS)
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + string.Format("VALUES ('{0}','Codier-Einstellungen','Coding settings','','');",
                            UserAction.CODING_SETTINGS)
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + string.Format("VALUES ('{0}','System-Einstellungen','System settings','','');",
                            UserAction.SYSTEM_SETTINGS)
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + "VALUES ('" + UserAction.CREATE_CARDTYPE.ToString() + "','Ausweistyp erstellt','Cardtype created','','');"
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + "VALUES ('" + UserAction.EDIT_CARDTYPE.ToString() + "','Ausweistyp bearbeitet','Cardtype edited','','');"
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + "VALUES ('" + UserAction.DELETE_CARDTYPE.ToString() + "','Ausweistyp gelöscht','Cardtype deleted','','');"
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + "VALUES ('" + UserAction.CREATE.ToString() + "','Erstellen','Create','','');"
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)

                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + "VALUES ('" + UserAction.EDIT.ToString() + "','Bearbeiten','Edit','','');"
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + "VALUES ('" + UserAction.CHANGE_CARDTYPE.ToString() + "','Ausweistyp ändern','Cardtype changed','','');"
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + "VALUES ('" + UserAction.DELETE.ToString() + "','Löschen','Delete','','');"
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + "VALUES ('" + UserAction.PRINT.ToString() + "','Drucken','Print','','');"
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + "VALUES ('" + UserAction.CODE.ToString() + "','Codieren','Code','','');"
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + "VALUES ('" + UserAction.USER_CREATE.ToString() + "','Benutzer erstellen','Create User','','');"
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + "VALUES ('" + UserAction.USER_UPDATE.ToString() + "','Benutzer ändern','Update User','','');"
                            + string.Format("INSERT INTO {0}{1} (",
                                databaseConfiguration.schema, table)
                            + string.Format("{0},{1},{2},{3},{4}) ",
                                Col_UserAction.DB_ID, Col_UserAction.GER_LABEL, Col_UserAction.ENG_LABEL,
                                Col_UserAction.CSS_CLASS, Col_UserAction.ICON_ID)
                            + "VALUES ('" + UserAction.USER_DELETE.ToString() + "','Benutzer löschen','Delete User','','');";
                    break;
                // Ten rows pairing a required customer-field name with a type keyword ('int',
                // 'datetime', 'blob' or 'varchar'). CUSTOMER_COLUMN is left null here. The
                // version-14 step later reads CUSTOMER_COLUMN of the CUSTOMER_ID row as the
                // customer table's key.
                case DB_Tables.REQUIRED_FIELDS:
                    ts = string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', 'int');",
                        databaseConfiguration.schema, table,
                        RequiredFieldMatch.COLUMN_NAME, RequiredFieldMatch.COLUMN_TYPE,
                        RequiredCustomerFields.CARD_ID)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', 'int');",
                        databaseConfiguration.schema, table,
                        RequiredFieldMatch.COLUMN_NAME, RequiredFieldMatch.COLUMN_TYPE,
                        RequiredCustomerFields.CATEGORY_FIELD)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', 'int');",
                        databaseConfiguration.schema, table,
                        RequiredFieldMatch.COLUMN_NAME, RequiredFieldMatch.COLUMN_TYPE,
                        RequiredCustomerFields.CREATED_USER)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', 'datetime');",
                        databaseConfiguration.schema, table,
                        RequiredFieldMatch.COLUMN_NAME, RequiredFieldMatch.COLUMN_TYPE,
                        RequiredCustomerFields.CREATED_TIME)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', 'blob');",
                        databaseConfiguration.schema, table,
                        RequiredFieldMatch.COLUMN_NAME, RequiredFieldMatch.COLUMN_TYPE,
                        RequiredCustomerFields.ADVC_FIELD)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', 'int');",
                        databaseConfiguration.schema, table,
                        RequiredFieldMatch.COLUMN_NAME, RequiredFieldMatch.COLUMN_TYPE,
                        RequiredCustomerFields.CUSTOMER_ID)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', 'int');",
                        databaseConfiguration.schema, table,
                        RequiredFieldMatch.COLUMN_NAME, RequiredFieldMatch.COLUMN_TYPE,
                        RequiredCustomerFields.SEQ_NUM)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', 'datetime');",
                        databaseConfiguration.schema, table,
                        RequiredFieldMatch.COLUMN_NAME, RequiredFieldMatch.COLUMN_TYPE,
                        RequiredCustomerFields.PRINTED_TIME)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', 'varchar');",
                        databaseConfiguration.schema, table,
                        RequiredFieldMatch.COLUMN_NAME, RequiredFieldMatch.COLUMN_TYPE,
                        RequiredCustomerFields.IMPORT_LOG)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', 'varchar');",
                        databaseConfiguration.schema, table,
                        RequiredFieldMatch.COLUMN_NAME, RequiredFieldMatch.COLUMN_TYPE,
                        RequiredCustomerFields.PRINTED_USER);
                    break;
                case DB_Tables.CONFIG:
                    // Access takes plain '...' literals, while SQL gets N'...' so the NVARCHAR
                    // value column receives Unicode text.
                    string nStr = dbType == DB_TYPE.ACCESS ? "" : "N";
                    // One row per config tag, using '0' for flags and '' for text. On SQL a flag
                    // row reads VALUES ('<tag>', N'0'). The codingSourceFolder row opens its
                    // literal inside the format string and closes it in the appended
                    // "\codingSamples');". No separator is inserted before CommonDirectory, so
                    // that text itself decides how it joins the Documents path.
                    ts = string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', {5}'0');",
                        databaseConfiguration.schema, table,
                        ConfigTable.TAG, ConfigTable.VALUE, ConfigTag.useCategory, nStr)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', {5}'0');",
                        databaseConfiguration.schema, table,
                        ConfigTable.TAG, ConfigTable.VALUE, ConfigTag.useDefaultCardtype, nStr)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', {5}'0');",
                        databaseConfiguration.schema, table,
                        ConfigTable.TAG, ConfigTable.VALUE, ConfigTag.defaultCardtype, nStr)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', {5}'0');",
                        databaseConfiguration.schema, table,
                        ConfigTable.TAG, ConfigTable.VALUE, ConfigTag.useUniC10Webservice, nStr)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', {5}'');",
                        databaseConfiguration.schema, table,
                        ConfigTable.TAG, ConfigTable.VALUE, ConfigTag.codingSourceUniC10, nStr)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', {5}'');",
                        databaseConfiguration.schema, table,
                        ConfigTable.TAG, ConfigTable.VALUE, ConfigTag.unic10User, nStr)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', {5}'');",
                        databaseConfiguration.schema, table,
                        ConfigTable.TAG, ConfigTable.VALUE, ConfigTag.uniC10Pw, nStr)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', {5}'C:\\Users\\Public\\Documents",
                        databaseConfiguration.schema, table,
                        ConfigTable.TAG, ConfigTable.VALUE, ConfigTag.codingSourceFolder, nStr) + frmMainApp.softwareBrand.CommonDirectory + "\\codingSamples');"
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', {5}'');",
                        databaseConfiguration.schema, table,
                        ConfigTable.TAG, ConfigTable.VALUE, ConfigTag.imageDir, nStr)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', {5}'0');",
                        databaseConfiguration.schema, table,
                        ConfigTable.TAG, ConfigTable.VALUE, ConfigTag.useZipConversion, nStr)
                    // Rows for the settings that SaveSystemConfig updates and GetSystemConfiguration reads.
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', {5}'0');",
                        databaseConfiguration.schema, table,
                        ConfigTable.TAG, ConfigTable.VALUE, ConfigTag.PRIVACY_ACTIVE, nStr)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', {5}'0');",
                        databaseConfiguration.schema, table,
                        ConfigTable.TAG, ConfigTable.VALUE, ConfigTag.AUTONUM_TRIG, nStr)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', {5}'');",
                        databaseConfiguration.schema, table,
                        ConfigTable.TAG, ConfigTable.VALUE, ConfigTag.AUTONUM_COL, nStr)
                    + string.Format("INSERT INTO {0}{1} ({2},{3}) VALUES ('{4}', {5}'0');",
                        databaseConfiguration.schema, table,
                        ConfigTable.TAG, ConfigTable.VALUE, ConfigTag.ALLOW_DUPLICATES, nStr);
                    break;
                // Tables that start empty; their rows come from editing or from the Update_ steps.
                case DB_Tables.CARDTYPE_VERSION:
                case DB_Tables.CODINGFILES:
                case DB_Tables.CODINGFILE_AREA:
                case DB_Tables.FREE_FIELD_SELECTION:
                case DB_Tables.PRIORITY_DISPLAY:
                    ts = "";
                    break;
                default:
                    break;
            }
            return ts;
        }

        public virtual void CreateSystemDBTables() { }

        //Table exist
        public virtual string GetPrimaryKey(string tableName, string schema)
        {
            // Base answer for an unknown key is "".
            return "";
        }

        //Datenbank-Update:
        public void UpdateSystemDatabase()
        {
            // The stored version is read once; a failed read gives 0, and then no update runs and
            // no version is saved.
            int verionNbr = GetDBVersion();
            try
            {
                // Each pass runs the step for the current number, then stores number + 1. A
                // database at 45 runs cases 45 to 51 and saves 46 to 52 in turn. Because the save
                // follows every step, a failure in step N leaves N stored, and the next run starts
                // again at step N.
                while (verionNbr > 0 && verionNbr < currentDatabaseVersion)
                {
                    // Cases 1 to 51 each hold one schema or data change. A number with no case
                    // would just be saved one higher, since the increment is outside the switch.
                    switch (verionNbr)
                    {
                        /* vs. 1 -> vs. 2: add user settings table*/
                        case 1:
                            Update_AddUserSettings();
                            break;
                        /* vs. 2 -> vs. 3: add export to user group*/
                        case 2:
                            Update_UsrGroupExport();
                            break;
                        /* vs. 3 -> vs. 4: add Serial Number to license table */
                        case 3:
                            Update_LicenseSNR();
                            break;
                        /* vs. 4 -> vs. 5: add commission to license table */
                        case 4:
                            Update_LicenseCommissionName();
                            break;
                        /* vs. 5 -> vs. 6: add optional params to config table */
                        case 5:
                            Update_Config();
                            break;
                        /* vs. 6 -> vs. 7: add splash screen to config table */
                        case 6:
                            Update_Splash();
                            break;
                        /* vs. 7 -> vs. 8: add keytype (online/dongle) to license table */
                        case 7:
                            Update_LicenseRegkeyType();
                            break;
                        /* vs. 8 -> vs. 9: add global auto generation settings */
                        case 8:
                            Update_GlobalAutoNum();
                            break;
                        /* vs. 9 -> vs. 10: add option to block double card ids */
                        case 9:
                            Update_DoubleCardId();
                            break;
                        /* vs. 10 -> vs. 11: add option of retrying the customer */
                        case 10:
                            Update_RetryOption();
                            break;
                        /* vs. 11 -> vs. 12: add more user actions */
                        case 11:
                            Update_UserAction();
                            break;
                        /* vs. 12 -> vs. 13: add required fields */
                        case 12:
                            Update_RequiredField();
                            break;
                        /* vs. 13 -> vs. 14: add more actions */
                        case 13:
                            Update_MoreActions();
                            break;
                        /* vs. 14 -> vs. 15: add required-field-field (RFF) and mapping */
                        case 14:
                            Update_RequiredFieldMapping();
                            break;
                        /* vs. 15 -> vs. 16: add saved filters option */
                        case 15:
                            Update_SavedFilters();
                            break;
                        /* vs. 16 -> vs. 17: add picture-config to config-table */
                        case 16:
                            Update_PictureConfig();
                            break;
                        /* vs. 17 -> vs. 18: add signatur RFF */
                        case 17:
                            Update_SignatureField();
                            break;
                        /* vs. 18 -> vs. 19: add column config and column settings */
                        case 18:
                            Update_ColumnConfig();
                            break;
                        /* vs. 19 -> vs. 20: add signpad config to config-table */
                        case 19:
                            Update_SignpadConfig();
                            break;
                        /* vs. 20 -> vs. 21: delete user action table */
                        case 20:
                            Update_UserActionDrop();
                            break;
                        /* vs. 21 -> vs. 22: add protocol structure */
                        case 21:
                            Update_ProtocolStructure();
                            break;
                        /* vs. 22 -> vs. 23: add protocol data*/
                        case 22:
                            Update_ProtocolData();
                            break;
                        /* vs. 23 -> vs. 24: add protocol option for column settings */
                        case 23:
                            Update_ColumnSettings();
                            break;
                        /* vs. 24 -> vs. 25: add (advanced) coding provider config to config table */
                        case 24:
                            Update_ADConfig();
                            break;
                        /* vs. 25 -> vs. 26: store user group rights as json */
                        case 25:
                            Update_UserGroups();
                            break;
                        /* vs. 26 -> vs. 27: add json string to cardtype table */
                        case 26:
                            Update_AddJsonToCardtype();
                            break;
                        case 27:
                            Update_DeleteCardtypeFields();
                            break;
                        case 28:
                            Update_AddBcom();
                            break;
                        case 29:
                            Update_CreateReport();
                            break;
                        case 30:
                            Update_LayoutSystemNames();
                            break;
                        case 31:
                            Update_AddWalletField();
                            break;
                        case 32:
                            Update_AddUpdateTime();
                            break;
                        case 33:
                            Update_AddUpdateUser();
                            break;
                        case 34:
                            Update_AddPrintCounter();
                            break;
                        case 35:
                            Update_CardIdBigInteger();
                            break;
                        case 36:
                            Update_SetAdvancedConfig();
                            break;
                        case 37:
                            Update_AddExtendedAutoNumConfig();
                            break;
                        case 38:
                            Update_ChangeCustomerReference();
                            break;
                        case 39:
                            Update_ProtocolReference();
                            break;
                        case 40:
                            Update_AddPhotoTakenDate();
                            break;
                        case 41:
                            Update_AddRFIDEncodingDate();
                            break;
                        case 42:
                            Update_AddRFIDEncodingUser();
                            break;
                        case 43:
                            Update_AddReportOptions();
                            break;
                        case 44:
                            Update_AddScriptButtons();
                            break;
                        case 45:
                            Update_AddUserToClientLock();
                            break;
                        case 46:
                            Update_ChangeUserSettings();
                            break;
                        case 47:
                            Update_RelocateColumnSettings();
                            break;
                        case 48:
                            Update_AddUserConstraints();
                            break;
                        case 49:
                            Update_DeleteColumnDisplayOrder();
                            break;
                        case 50:
                            Update_AddTempFieldTable();
                            break;
                        case 51:
                            Update_AddTempFieldCardLayoutTable();
                            break;

                    }
                    // The save sits inside the try, so an exception thrown by SaveDBVersion also
                    // goes to the catch and stops the loop.
                    verionNbr += 1; //increase version-number
                    SaveDBVersion(verionNbr); //save in Database
                }
            }
            catch (Exception e)
            {
                // The failure is logged under "DB Update" and rethrown as a plain Exception
                // carrying only the message. Callers therefore see neither the inner exception's
                // type nor its stack.
                ErrorLog.CreateEntry("DB Update", e.Message, LogType.ERROR);
                throw new Exception(e.Message);
            }
        }


        /// <summary>
        /// Version-51 step: creates IDO_TempFieldLayout, a link between a temp field and a card
        /// layout. The named constraint UQ_TempFieldCardLayout lets each pair occur once. The table
        /// name is a literal here, not a DB_Tables value.
        /// </summary>
        private void Update_AddTempFieldCardLayoutTable()
        {
            string createTable = $"CREATE TABLE {databaseConfiguration.schema}IDO_TempFieldLayout (TempFieldCardLayoutID {GetDBDataType(DB_DataType.ID_PRIMARY_KEY)}," +
                $"TempFieldId {GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL)} NOT NULL,CardLayoutId " +
                $"{GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL)} NOT NULL,CONSTRAINT UQ_TempFieldCardLayout UNIQUE (TempFieldId,CardLayoutId));";
            ExecuteSQLQuery(createTable);
        }

        /// <summary>
        /// Version-50 step: creates IDO_TempField, with UQ_TempFieldName keeping names distinct and
        /// options stored as unbounded text.
        /// </summary>
        private void Update_AddTempFieldTable()
        {
            string createTable = $"CREATE TABLE {databaseConfiguration.schema}IDO_TempField (TempFieldId {GetDBDataType(DB_DataType.ID_PRIMARY_KEY)}," +
                $"TempFieldName {GetDBDataType(DB_DataType.DROPDOWN)} NOT NULL,TempFieldOptions {GetDBDataType(DB_DataType.LONG_TEXT)}," +
                $"CONSTRAINT UQ_TempFieldName UNIQUE (TempFieldName));";
            ExecuteSQLQuery(createTable);
        }

        /// <summary>
        /// Version-49 step: drops COLUMN_DISPLAY_ORDER after the version-47 step has copied it into
        /// COLUMN_SETTINGS. ExecQueryWithRes reports failure as false, which is turned into an
        /// exception here, so the update loop stops before saving 50.
        /// </summary>
        private void Update_DeleteColumnDisplayOrder()
        {
            string statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.USER_SETTINGS} "
                + $"DROP COLUMN {UserSettingsColumns.COLUMN_DISPLAY_ORDER};";
            if (!ExecQueryWithRes(statement))
            {
                throw new Exception("Delete Column Display Order");
            }
        }

        /// <summary>
        /// Version-48 step: delegates to AddUserConstraint. With the empty base method, this step
        /// only advances the version number.
        /// </summary>
        private void Update_AddUserConstraints()
        {
            AddUserConstraint();
        }

        /// <summary>
        /// Override point for the version-48 constraint; it does nothing in this class.
        /// </summary>
        public virtual void AddUserConstraint()
        {

        }

        /// <summary>
        /// Version-47 step: copies COLUMN_DISPLAY_ORDER into COLUMN_SETTINGS and marks the row's
        /// CONFIG_TYPE as COLUMN. With no WHERE clause this applies to every row. It needs the two
        /// columns that the version-46 step adds.
        /// </summary>
        private void Update_RelocateColumnSettings()
        {
            string statement = $"UPDATE {databaseConfiguration.schema}{DB_Tables.USER_SETTINGS} "
                + "SET "
                + $"{UserSettingsColumns.COLUMN_SETTINGS}={UserSettingsColumns.COLUMN_DISPLAY_ORDER},"
                + $"{UserSettingsColumns.CONFIG_TYPE}='{UserConfigType.COLUMN}';";
            if (!ExecQueryWithRes(statement))
            {
                throw new Exception("Relocate Column Settings");
            }
        }

        /// <summary>
        /// Version-46 step: adds CONFIG_TYPE (250-character text) and COLUMN_SETTINGS (unbounded
        /// text) in a single ALTER, and throws if the back end reports failure.
        /// </summary>
        private void Update_ChangeUserSettings()
        {
            string statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.USER_SETTINGS} "
                + "ADD "
                + $"{UserSettingsColumns.CONFIG_TYPE} {GetDBDataType(DB_DataType.SHORT_TEXT)},"
                + $"{UserSettingsColumns.COLUMN_SETTINGS} {GetDBDataType(DB_DataType.PASSWORD)};";
            if (!ExecQueryWithRes(statement))
            {
                throw new Exception("Change User Settings");
            }
        }

        /// <summary>
        /// Version-45 step: adds the softwareUser column to CLIENT_LOCK as unbounded text.
        /// </summary>
        private void Update_AddUserToClientLock()
        {
            string statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CLIENT_LOCK} "
                + $"ADD {ClientLockTable.softwareUser} {GetDBDataType(DB_DataType.PASSWORD)};";
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-44 step: adds the userScript1 tag with an empty value. The ConfigExists guard
        /// means a rerun after a partial upgrade does not add a second row.
        /// </summary>
        private void Update_AddScriptButtons()
        {
            string nStr = dbType == DB_TYPE.ACCESS ? "" : "N";
            if (ConfigExists(ConfigTag.userScript1))
                return;
            string statement = string.Format("INSERT INTO {0}{1} ({2},{3}) ",
            databaseConfiguration.schema, DB_Tables.CONFIG,
            ConfigTable.TAG, ConfigTable.VALUE)
            + string.Format("VALUES ('{0}', {1}'');",
            ConfigTag.userScript1, nStr);
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-43 step: adds REPORT_EXTRA_CONFIG to the report table; REPORT exists from the
        /// version-29 step.
        /// </summary>
        private void Update_AddReportOptions()
        {
            string statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.REPORT} "
                + $"ADD {TableReport.REPORT_EXTRA_CONFIG} {GetDBDataType(DB_DataType.PASSWORD)};";
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Versions 40 to 42 add the photo-taken date, RFID encoding date and RFID encoding user to
        /// CUSTOMER_DATA.
        /// </summary>
        private void Update_AddRFIDEncodingUser()
        {
            string statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CUSTOMER_DATA} "
                + $"ADD {RequiredCustomerFields.RFID_ENC_USER} {GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL)};";
            ExecuteSQLQuery(statement);
        }

        private void Update_AddRFIDEncodingDate()
        {
            string statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CUSTOMER_DATA} "
                + $"ADD {RequiredCustomerFields.RFID_ENC_DATE} {GetDBDataType(DB_DataType.DATETIME)};";
            ExecuteSQLQuery(statement);
        }

        private void Update_AddPhotoTakenDate()
        {
            string statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CUSTOMER_DATA} "
                + $"ADD {RequiredCustomerFields.PHOTO_TAKEN} {GetDBDataType(DB_DataType.DATETIME)};";
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-39 step: re-declares PROTOCOL.REFERENCE from INT to the 250-character DROPDOWN
        /// text type.
        /// </summary>
        private void Update_ProtocolReference()
        {
            string statement = $"alter table {databaseConfiguration.schema}{DB_Tables.PROTOCOL} "
                + $"alter column {Col_Protocol.REFERENCE} {GetDBDataType(DB_DataType.DROPDOWN)};";
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-38 step: delegates to the overridable ChangeCustomerReference, which does
        /// nothing here.
        /// </summary>
        private void Update_ChangeCustomerReference()
        {
            ChangeCustomerReference();
        }

        public virtual void ChangeCustomerReference()
        {

        }

        /// <summary>
        /// Doubles single quotes for use inside a '...' literal, so it''s is what the database
        /// reads back as it's. Null stays null, and string interpolation then writes it as an empty
        /// literal ''.
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Reports whether the CONFIG table has a row with this tag. The result is false only when
        /// Select returns no rows, so the base Select, which is always empty, gives false.
        /// Exceptions from Select are not caught here.
        /// </summary>
        private bool ConfigExists(ConfigTag tag)
        {
            bool res = true;
            string query = $"SELECT {ConfigTable.TAG} "
            + $"FROM {databaseConfiguration.schema}{DB_Tables.CONFIG} "
            + $"WHERE {ConfigTable.TAG}='{tag}';";
            var queryRes = Select(query);
            if (queryRes.Count == 0)
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Versions 36 and 37 add the useAdvancedConfig and useExtendedAutoNum tags with empty
        /// values, each behind the same existence guard.
        /// </summary>
        private void Update_AddExtendedAutoNumConfig()
        {
            string nStr = dbType == DB_TYPE.ACCESS ? "" : "N";
            if (ConfigExists(ConfigTag.useExtendedAutoNum))
                return;
            string statement = string.Format("INSERT INTO {0}{1} ({2},{3}) ",
            databaseConfiguration.schema, DB_Tables.CONFIG,
            ConfigTable.TAG, ConfigTable.VALUE)
            + string.Format("VALUES ('{0}', {1}'');",
            ConfigTag.useExtendedAutoNum, nStr);
            ExecuteSQLQuery(statement);
        }

        private void Update_SetAdvancedConfig()
        {
            string nStr = dbType == DB_TYPE.ACCESS ? "" : "N";
            if (ConfigExists(ConfigTag.useAdvancedConfig))
                return;
            string statement = string.Format("INSERT INTO {0}{1} ({2},{3}) ",
            databaseConfiguration.schema, DB_Tables.CONFIG,
            ConfigTable.TAG, ConfigTable.VALUE)
            + string.Format("VALUES ('{0}', {1}'');",
            ConfigTag.useAdvancedConfig, nStr);
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-35 step: widens CARD_ID to BIGINT on SQL. On Access the big foreign-key kind is
        /// INT, so the column is re-declared as INT there.
        /// </summary>
        private void Update_CardIdBigInteger()
        {
            string statement = $"alter table {databaseConfiguration.schema}{DB_Tables.CUSTOMER_DATA} "
                + $"alter column {RequiredCustomerFields.CARD_ID} {GetDBDataType(DB_DataType.ID_FOREIGN_KEY_BIG)};";
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Versions 31 to 34 each add one CUSTOMER_DATA column: the wallet field, change time,
        /// change user and print counter. The wallet field is declared as DATETIME.
        /// </summary>
        private void Update_AddPrintCounter()
        {
            string statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CUSTOMER_DATA} "
                + $"ADD {RequiredCustomerFields.PRINT_CTR} {GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL)};";
            ExecuteSQLQuery(statement);
        }

        private void Update_AddUpdateTime()
        {
            string statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CUSTOMER_DATA} "
                + $"ADD {RequiredCustomerFields.CHANGED_TIME} {GetDBDataType(DB_DataType.DATETIME)};";
            ExecuteSQLQuery(statement);
        }

        private void Update_AddUpdateUser()
        {
            string statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CUSTOMER_DATA} "
                + $"ADD {RequiredCustomerFields.CHANGED_USER} {GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL)};";
            ExecuteSQLQuery(statement);
        }

        private void Update_AddWalletField()
        {
            string statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CUSTOMER_DATA} "
                + $"ADD {RequiredCustomerFields.WALLET_FIELD} {GetDBDataType(DB_DataType.DATETIME)};";
            ExecuteSQLQuery(statement);
        }


        /// <summary>
        /// Version-30 step: rewrites layout and report text so that references drop the short
        /// names. Each ESystemField gets a pair: the old name is the enum name without "sys_", the
        /// new one is the full name. So "LayoutData.cardId" becomes "LayoutData.sys_cardId". Text
        /// already carrying "LayoutData.sys_" does not match an old name again, and values without
        /// the prefix map to themselves.
        /// </summary>
        private void Update_LayoutSystemNames()
        {
            List<SystemField> ss_translated = new List<SystemField>();
            foreach (ESystemField systemField in Enum.GetValues(typeof(ESystemField)))
            {
                SystemField ss = new SystemField();
                ss.systemFieldName = systemField.ToString().Replace("sys_", "");
                ss.systemField = systemField;
                ss_translated.Add(ss);
            }
            // Every card type returned gets a new version holding the rewritten layouts:
            // versionNumber + 1 is written through UpdateCardTypeVersion. With the base
            // GetCardTypes the list is empty and nothing is written.
            List<IDO360_CardType> cards = GetCardTypes(false);
            foreach (IDO360_CardType card in cards)
            {
                string front = card.layoutFront;
                string back = card.layoutBack;
                if (!string.IsNullOrEmpty(front))
                {
                    foreach (SystemField ss in ss_translated)
                    {
                        string re_oldSystemField = "LayoutData." + ss.systemFieldName;
                        string re_newSystemField = "LayoutData." + ss.systemField.ToString();
                        front = front.Replace(re_oldSystemField, re_newSystemField);
                    }
                }

                if (!string.IsNullOrEmpty(back))
                {
                    foreach (SystemField ss in ss_translated)
                    {
                        string re_oldSystemField = "LayoutData." + ss.systemFieldName;
                        string re_newSystemField = "LayoutData." + ss.systemField.ToString();
                        back = back.Replace(re_oldSystemField, re_newSystemField);
                    }
                }
                card.versionNumber = card.versionNumber + 1;
                card.layoutFront = front;
                card.layoutBack = back;
                UpdateCardTypeVersion(card);
            }

            List<PrintReport> DB_Reports = new List<PrintReport>();
            string selectStatement = $"SELECT {TableReport.REPORT_ID},{TableReport.REPORT_NAME},{TableReport.REPORT_CONTENT} " +
                $"FROM {databaseConfiguration.schema}{DB_Tables.REPORT};";
            // Connect is attempted before and after the report pass, with failures ignored, so the
            // step continues whether or not a connection call succeeds.
            try
            {
                Connect();
            }
            catch (Exception)
            {
                //ignore
            }
            foreach (List<object> row in Select(selectStatement))
            {
                PrintReport DB_Report = new PrintReport();
                // The direct (int) unbox needs the back end to return the report ID as a boxed
                // Int32. A null content becomes "" and is skipped by the rewrite.
                DB_Report.id = (int)row[0];
                DB_Report.name = row[1] as string;
                DB_Report.content = row[2] == null ? "" : row[2] as string;
                DB_Reports.Add(DB_Report);
            }
            foreach (PrintReport report in DB_Reports)
            {
                string content = report.content;
                if (!string.IsNullOrEmpty(content))
                {
                    foreach (SystemField ss in ss_translated)
                    {
                        string re_oldSystemField = "LayoutData." + ss.systemFieldName;
                        string re_newSystemField = "LayoutData." + ss.systemField.ToString();
                        content = content.Replace(re_oldSystemField, re_newSystemField);
                    }
                }
                report.content = content;
                UpdatePrintReport(report);
            }
            try
            {
                Connect();
            }
            catch (Exception)
            {
              //ignore
            }
        }

        /// <summary>
        /// Version-29 step: creates the REPORT table with an identity ID, a required 250-character
        /// name and unbounded content.
        /// </summary>
        private void Update_CreateReport()
        {
            string ts = string.Format("CREATE TABLE {0}{1}", databaseConfiguration.schema, DB_Tables.REPORT)
                            + "(" + string.Format("{0} {1},",
                            TableReport.REPORT_ID, GetDBDataType(DB_DataType.ID_PRIMARY_KEY))
                            + string.Format("{0} {1} NOT NULL,",
                            TableReport.REPORT_NAME, GetDBDataType(DB_DataType.DROPDOWN))
                            + string.Format("{0} {1}",
                            TableReport.REPORT_CONTENT, GetDBDataType(DB_DataType.PASSWORD))
                            + ");";
            ExecuteSQLQuery(ts);
        }

        /// <summary>
        /// Version-28 step: adds the IS_BCOM column to the customer-table mapping as unbounded
        /// text.
        /// </summary>
        private void Update_AddBcom()
        {
            string statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CUST_MAP} "
                + $"ADD {CustomerTableMapping.IS_BCOM} {GetDBDataType(DB_DataType.PASSWORD)};";
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-27 step: drops ten CARDTYPE columns and four coding tables. It relies on the
        /// version-26 step having already serialized that content into CARD_JSON. The drops run one
        /// statement at a time, so a failure stops at that statement and the version stays 27.
        /// </summary>
        private void Update_DeleteCardtypeFields()
        {
            //delete Print Cols
            string statement = "";
            statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CARDTYPE} DROP COLUMN {DB_ColumnNames.PRINT_FRONT};";
            ExecuteSQLQuery(statement);
            statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CARDTYPE} DROP COLUMN {DB_ColumnNames.PRINT_BACK};";
            ExecuteSQLQuery(statement);
            statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CARDTYPE} DROP COLUMN {DB_ColumnNames.PRINT_DIALOG};";
            ExecuteSQLQuery(statement);

            //delete Coding Cols
            statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CARDTYPE} DROP COLUMN {DB_ColumnNames.CODING};";
            ExecuteSQLQuery(statement);
            statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CARDTYPE} DROP COLUMN {DB_ColumnNames.READ};";
            ExecuteSQLQuery(statement);
            statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CARDTYPE} DROP COLUMN {DB_ColumnNames.MAGNETSTRIPE_ENCODING};";
            ExecuteSQLQuery(statement);

            //delete AutoNum Cols
            statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CARDTYPE} DROP COLUMN {DB_ColumnNames.AUTO_NUM};";
            ExecuteSQLQuery(statement);
            statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CARDTYPE} DROP COLUMN {DB_ColumnNames.NUM_FROM};";
            ExecuteSQLQuery(statement);
            statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CARDTYPE} DROP COLUMN {DB_ColumnNames.NUM_TO};";
            ExecuteSQLQuery(statement);
            statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CARDTYPE} DROP COLUMN {DB_ColumnNames.AUTO_NUM_COL};";
            ExecuteSQLQuery(statement);

            //delete old Coding Tables
            statement = $"DROP TABLE {databaseConfiguration.schema}{DB_Tables.CODINGFILES};";
            ExecuteSQLQuery(statement);
            statement = $"DROP TABLE {databaseConfiguration.schema}{DB_Tables.CODINGFILE_AREA};";
            ExecuteSQLQuery(statement);
            statement = $"DROP TABLE {databaseConfiguration.schema}{DB_Tables.UNIC10};";
            ExecuteSQLQuery(statement);
            statement = $"DROP TABLE {databaseConfiguration.schema}{DB_Tables.UNIC10_VARDATA};";
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-26 step: adds CARD_JSON, then stores one serialized card per card type. The
        /// UPDATEs need the new column, so the ALTER must come first.
        /// </summary>
        private void Update_AddJsonToCardtype()
        {
            string statement;
            statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CARDTYPE} "
                + $"ADD {ECardtypeSettings.CARD_JSON} {GetDBDataType(DB_DataType.PASSWORD)};";
            ExecuteSQLQuery(statement);

            string nStr = dbType == DB_TYPE.SQL ? "N" : "";
            // GetCurrentCards reads the columns that the version-27 step later drops. Coding files
            // and coding information are attached before serialization, so the JSON carries what
            // those tables held.
            foreach (IDO360_CardType c in GetCurrentCards())
            {
                c.codingFiles = GetCodingFiles(c.cardTypeId);
                c.uniC10CodingInfo = GetUniC10CodingInformation(c.cardTypeId);
                string jsonStr = JsonConvert.SerializeObject(c);
                statement = $"UPDATE {databaseConfiguration.schema}{DB_Tables.CARDTYPE} "
                    + $"SET {ECardtypeSettings.CARD_JSON}={nStr}'{EscapeSqlString(jsonStr)}' "
                    + $"WHERE {DB_ColumnNames.CARDTYPE_ID}={c.cardTypeId};";
                ExecuteSQLQuery(statement);
            }
        }

        /// <summary>
        /// Reads card types in the column layout that exists before version 27, by position: 0 ID,
        /// 1 name, 2 to 6 flags, 7 and 8 number range, 9 auto-number column, 10 category, 11 magnet
        /// flag, 12 print-dialog flag. Adding or reordering a selected column shifts these indexes.
        /// </summary>
        private List<IDO360_CardType> GetCurrentCards()
        {
            List<IDO360_CardType> crds = new List<IDO360_CardType>();
            string selectStatement = $"SELECT {DB_ColumnNames.CARDTYPE_ID},{DB_ColumnNames.NAME},"
                + $"{DB_ColumnNames.PRINT_FRONT},{DB_ColumnNames.PRINT_BACK},{DB_ColumnNames.CODING},{DB_ColumnNames.READ},"
                + $"{DB_ColumnNames.AUTO_NUM},{DB_ColumnNames.NUM_FROM},{DB_ColumnNames.NUM_TO},{DB_ColumnNames.AUTO_NUM_COL}, {DB_ColumnNames.CARD_CATEGORY_ID},"
                + $"{DB_ColumnNames.MAGNETSTRIPE_ENCODING},{DB_ColumnNames.PRINT_DIALOG}"
                + $" FROM {databaseConfiguration.schema}{DB_Tables.CARDTYPE};";
            foreach (List<object> row in Select(selectStatement))
            {
                IDO360_CardType card = new IDO360_CardType();
                card.cardTypeId = Convert.ToInt32(row[0]);
                card.name = row[1] as string;
                card.printFront = (Byte)row[2] == 1;
                card.printBack = (Byte)row[3] == 1;
                card.code = (Byte)row[4] == 1;
                card.read = (Byte)row[5] == 1;
                card.autoNum = (Byte)row[6] == 1;
                card.numFrom = Convert.ToInt32(row[7]);
                card.numTo = Convert.ToInt32(row[8]);
                card.autoNumCol = row[9] as string;
                card.catId = Convert.ToInt32(row[10]);
                card.magnetEncode = (Byte)row[11] == 1;
                card.prePrintDialog = (Byte)row[12] == 1;
                crds.Add(card);
            }
            // Second pass per card: the ORDER BY ... DESC puts the highest version first, and
            // SingleSelect takes that row, so versions 1, 2 and 3 give 3. Layout strings are set
            // to "" so the JSON does not include them.
            for (int i = 0; i < crds.Count; i++)
            {
                string selectStatement2 = $"SELECT {DB_ColumnNames.VERSION} "
                        + $"FROM {databaseConfiguration.schema}{DB_Tables.CARDTYPE_VERSION} WHERE {DB_ColumnNames.CARDTYPE_ID}={crds[i].cardTypeId} "
                        + $"ORDER BY {DB_ColumnNames.VERSION} DESC;";
                List<object> row = SingleSelect(selectStatement2);
                IDO360_CardType c = crds[i];
                c.versionNumber = Convert.ToInt32(row[0]);
                c.layoutFront = "";
                c.layoutBack = "";
                crds[i] = c;
            }
            return crds;
        }
        
        /// <summary>
        /// Builds coding information for a card type from its UNIC10 row, or returns null. A row
        /// counts only when SingleSelect returns exactly three values; the base SingleSelect
        /// returns none, so this gives null. The schema prefix is left out on Access.
        /// </summary>
        private UniC10CodingInformation GetUniC10CodingInformation(int cardtypeId)
        {
            UniC10CodingInformation uniC10i = null;
            string exStatement = $"SELECT {Col_CardtypeUniC10Commission.UNIC10ID},{Col_CardtypeUniC10Commission.NAME},{Col_CardtypeUniC10Commission.BATCH} ";
            string exStatement2 = $"FROM {(dbType == DB_TYPE.ACCESS ? "" : databaseConfiguration.schema)}{DB_Tables.UNIC10} WHERE {Col_CardtypeUniC10Commission.CARDTYPE_ID}={cardtypeId};";
            string selectStatement = exStatement + exStatement2;  
            List<object> row = SingleSelect(selectStatement);
            if (row.Count == 3)
            {
                uniC10i = new UniC10CodingInformation();
                uniC10i.savedCommission = Convert.ToInt32(row[0]);
                uniC10i.batchName = row[1] as string;
                if (row[2] != null)
                {
                    uniC10i.codingBatchId = Convert.ToInt32(row[2]);
                }
            }

            // Commissions come from UniC10Wrapper.GetCommissions. For each commission, the stored
            // variable-data rows for this card type are attached as coding fields. An exception
            // anywhere here is swallowed, keeping the commissions added so far.
            if (uniC10i != null)
            {
                try
                {
                    UniC10Wrapper wrapper = new UniC10Wrapper();
                    List<UniC10Commission> uS = wrapper.GetCommissions(uniC10i.savedCommission);
                    string selectStatement3 = "";
                    foreach (UniC10Commission uC10 in uS)
                    {
                        CodingFile file = new CodingFile();
                        file.fileName = uC10.name;
                        file.id = (int)uC10.commissionID;
                        file.codingSettings = new CodingSettings();
                        file.codingSettings.xmlString = uC10.commissionVersion.xmlFile;
                        file.codingSettings.CommissionVersionID = uC10.commissionVersion.commissionVersionID;
                        selectStatement3 = $"SELECT {Col_UniC10Vardata.VARDATA_ID}, {Col_UniC10Vardata.CODINGID}," 
                            + $"{Col_UniC10Vardata.CODINGVALUE}, {Col_UniC10Vardata.DB_BINDING} "
                            + "FROM " + $"{databaseConfiguration.schema}{DB_Tables.UNIC10_VARDATA} "
                            + "WHERE " + $"{Col_UniC10Vardata.UNIC10ID}={uC10.commissionID} AND " 
                            + $"{Col_UniC10Vardata.CARDTYPE_ID}={cardtypeId};";
                        foreach (List<object> fieldRow in Select(selectStatement3))
                        {
                            CodingField codingField = new CodingField();
                            codingField.id = (int)fieldRow[0];
                            codingField.useDbColumn = (Byte)fieldRow[3] == 1;
                            codingField.areaName = fieldRow[1] as string;
                            codingField.value = fieldRow[2] as string;
                            file.codingFields.Add(codingField);
                        }
                        uniC10i.commissions.Add(file);
                    }
                }
                catch (Exception)
                {
                    //ignore
                }
            }
            return uniC10i;
        }

        /// <summary>
        /// Two stages: first the coding file names for the card type, then for each file the
        /// variable-data rows matched by file name and card type. The file name is quote-escaped in
        /// the WHERE text. An empty file list gives an empty result with no further queries.
        /// </summary>
        private List<CodingFile> GetCodingFiles(int cardTypeId)
        {
            List<CodingFile> files = new List<CodingFile>();
            string exStatement1 = $"SELECT {DB_ColumnNames.CODINGFILE_NAME} ";
            string exStatement2 = $"FROM {(dbType == DB_TYPE.ACCESS ? "" : databaseConfiguration.schema)}{DB_Tables.CODINGFILES} " +
                $"WHERE {DB_ColumnNames.CARDTYPE_ID}={cardTypeId};";
            string selectStatement = exStatement1 + exStatement2;
            foreach (List<object> row in Select(selectStatement))
            {
                CodingFile f = new CodingFile();
                f.fileName = row[0] as string;
                files.Add(f);
            }
            foreach (CodingFile file in files)
            {
                string exStatement3 =
                    $"SELECT {Col_CodingfileVardata.VARDATA_ID},{Col_CodingfileVardata.DB_BINDING},{Col_CodingfileVardata.CODING_LABEL},{Col_CodingfileVardata.CODING_VALUE} ";
                string exStatement4 = $"FROM {(dbType == DB_TYPE.ACCESS ? "" : databaseConfiguration.schema)}{DB_Tables.CODINGFILE_AREA} " +
                $"WHERE {Col_CodingfileVardata.FILENAME}='{EscapeSqlString(file.fileName)}' " +
                $"AND {Col_CodingfileVardata.CARDTYPE_ID}={cardTypeId};";
                selectStatement = exStatement3 + exStatement4;
                foreach (List<object> row in Select(selectStatement))
                {
                    CodingField codingField = new CodingField();
                    codingField.id = (int)row[0];
                    codingField.useDbColumn = (Byte)row[1] == 1;
                    codingField.areaName = row[2] as string;
                    codingField.value = row[3] as string;
                    file.codingFields.Add(codingField);
                }
            }
            return files;
        }

        /// <summary>
        /// Version-25 step: moves group permissions into one JSON column. The rows must be read
        /// before the old columns are dropped at the end. FILE_EXPORT, added in the version-2 step
        /// without a default, is null for groups other than 1 and is read as false.
        /// editPrintReports is set to true for every group.
        /// </summary>
        private void Update_UserGroups()
        {
            List<IDO360_UserGroup> uGs = new List<IDO360_UserGroup>();
            string selectStatement = $"SELECT {DB_ColumnNames.USERGROUP_ID},{Col_UserGroup.NAME},"
            + $"{Col_UserGroup.EDIT_LAYOUT},{Col_UserGroup.EDIT_CARDTYPE},{Col_UserGroup.CREATE_CARDTYPE},"
            + $"{Col_UserGroup.EDIT_DATA},{Col_UserGroup.PRINT},{Col_UserGroup.MULTIPRINT},{Col_UserGroup.CHANGE_SETTINGS},"
            + $"{Col_UserGroup.EDIT_USER},{Col_UserGroup.FILE_IMPORT},{Col_UserGroup.FILE_EXPORT} "
            + "FROM " + $"{databaseConfiguration.schema}{DB_Tables.USER_GROUP};";

            foreach (List<object> row in Select(selectStatement))
            {
                IDO360_UserGroup ug = new IDO360_UserGroup();
                ug.roleId = (int)row[0];
                ug.editPrintReports = true;
                ug.roleName = row[1] as string;
                ug.editLayout = (Byte)row[2] == 1;
                ug.editCardtype = (Byte)row[3] == 1;
                ug.createCardtype = (Byte)row[4] == 1;
                ug.editData = (Byte)row[5] == 1;
                ug.print = (Byte)row[6] == 1;
                ug.multiprint = (Byte)row[7] == 1;
                ug.changeSettings = (Byte)row[8] == 1;
                ug.editUsers = (Byte)row[9] == 1;
                ug.fileImport = (Byte)row[10] == 1;
                if (row[11] != null)
                {
                    ug.fileExport = (Byte)row[11] == 1;
                }
                else
                {
                    ug.fileExport = false;
                }
                uGs.Add(ug);
            }

            //ADD Column
            string statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.USER_GROUP} "
                + $"ADD {Col_UserGroup.JSON} {GetDBDataType(DB_DataType.PASSWORD)};";
            ExecuteSQLQuery(statement);

            foreach (IDO360_UserGroup ug in uGs)
            {
                string jsonStr = JsonConvert.SerializeObject(ug);
                string nStr = dbType == DB_TYPE.SQL ? "N" : "";
                selectStatement = $"UPDATE {databaseConfiguration.schema}{DB_Tables.USER_GROUP} "
                + $"SET {Col_UserGroup.JSON}={nStr}'{EscapeSqlString(jsonStr)}' "
                + $"WHERE {DB_ColumnNames.USERGROUP_ID}={ug.roleId};";
                ExecuteSQLQuery(selectStatement);
            }

            //DROP OLD COLUMNS
            selectStatement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.USER_GROUP} DROP COLUMN {Col_UserGroup.EDIT_LAYOUT};";
            ExecuteSQLQuery(selectStatement);
            selectStatement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.USER_GROUP} DROP COLUMN {Col_UserGroup.EDIT_CARDTYPE};";
            ExecuteSQLQuery(selectStatement);
            selectStatement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.USER_GROUP} DROP COLUMN {Col_UserGroup.CREATE_CARDTYPE};";
            ExecuteSQLQuery(selectStatement);
            selectStatement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.USER_GROUP} DROP COLUMN {Col_UserGroup.EDIT_DATA};";
            ExecuteSQLQuery(selectStatement);
            selectStatement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.USER_GROUP} DROP COLUMN {Col_UserGroup.PRINT};";
            ExecuteSQLQuery(selectStatement);
            selectStatement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.USER_GROUP} DROP COLUMN {Col_UserGroup.MULTIPRINT};";
            ExecuteSQLQuery(selectStatement);
            selectStatement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.USER_GROUP} DROP COLUMN {Col_UserGroup.CHANGE_SETTINGS};";
            ExecuteSQLQuery(selectStatement);
            selectStatement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.USER_GROUP} DROP COLUMN {Col_UserGroup.EDIT_USER};";
            ExecuteSQLQuery(selectStatement);
            selectStatement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.USER_GROUP} DROP COLUMN {Col_UserGroup.FILE_IMPORT};";
            ExecuteSQLQuery(selectStatement);
            selectStatement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.USER_GROUP} DROP COLUMN {Col_UserGroup.FILE_EXPORT};";
            ExecuteSQLQuery(selectStatement);
        }

        /// <summary>
        /// Version-24 step: adds the advCondingPort tag with an empty value if it is not there yet.
        /// </summary>
        private void Update_ADConfig()
        {
            string nStr = dbType == DB_TYPE.ACCESS ? "" : "N";
            if (ConfigExists(ConfigTag.advCondingPort))
                return;
            string statement = string.Format("INSERT INTO {0}{1} ({2},{3}) ",
        databaseConfiguration.schema, DB_Tables.CONFIG,
        ConfigTable.TAG, ConfigTable.VALUE)
        + string.Format("VALUES ('{0}', {1}'');",
        ConfigTag.advCondingPort, nStr);
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-23 step: adds a MAPPING_ID column to COLUMN_CONFIG, the table made by the
        /// version-18 step.
        /// </summary>
        private void Update_ColumnSettings()
        {
            string statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.COLUMN_CONFIG} "
                + $"ADD {Col_Protocol.MAPPING_ID} {GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL)};";
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-22 step: moves the protocol's own sys_ and data_ columns into DYNAMIC_DATA JSON,
        /// then drops them. For columns [PROTOCOL_ID, sys_x, data_y] the select list is
        /// "[PROTOCOL_ID],[sys_x],[data_y]" once the trailing comma is trimmed. Each row stores
        /// [{sys_x,...},{data_y,...}], and sys_x and data_y are dropped afterwards.
        /// </summary>
        private void Update_ProtocolData()
        {
            string TableVariablesStatement = "";
            List<string> columNames;
            string TableVariablesStatement2;
            List<CustomerField> columns = GetCustomerColums(DB_Tables.PROTOCOL.ToString(), databaseConfiguration.schema);
            columNames = new List<string>();
            foreach (CustomerField column in columns) {
                if (column.name.Equals(Col_Protocol.PROTOCOL_ID.ToString()) || column.name.StartsWith("sys_") || column.name.StartsWith("data_"))
                {
                    columNames.Add(column.name);
                }
            }

            TableVariablesStatement = "";
            TableVariablesStatement2 = "";
            foreach (string colum in columNames)
            {
                TableVariablesStatement2 = TableVariablesStatement2 + "[" + colum + "],";
            }
            if (!string.IsNullOrEmpty(TableVariablesStatement2))
            {
                TableVariablesStatement2 = TableVariablesStatement2.Substring(0, TableVariablesStatement2.Length - 1);
            }

            TableVariablesStatement = "SELECT " + TableVariablesStatement2 +  " FROM " + databaseConfiguration.schema + DB_Tables.PROTOCOL + ";";
            List<List<object>> customerList = Select(TableVariablesStatement); 

            string nStr = dbType == DB_TYPE.SQL ? "N" : "";
            // Index 0 is treated as the key: the value loop starts at 1, and RemoveAt(0) spares
            // the first name from the drops. The key column must therefore come first in
            // GetCustomerColums' order. The key is read as int on Access and as BigInteger on SQL,
            // matching the identity types.
            foreach (List<object> row in customerList)
            {
                object cId = dbType == DB_TYPE.ACCESS ? ((int)row[0]) : BigInteger.Parse(row[0].ToString());
                List<ProtocolData> data = new List<ProtocolData>();
                for (int i = 1; i < columNames.Count; i++)
                {
                    ProtocolData pd = new ProtocolData();
                    pd.columnName = columNames[i];
                    pd.columnValue = row[i] == null ? "" : row[i].ToString();
                    data.Add(pd);
                }
                string jsonStr = JsonConvert.SerializeObject(data);
                TableVariablesStatement = $"UPDATE {databaseConfiguration.schema}{DB_Tables.PROTOCOL} "
                    + $"SET {Col_Protocol.DYNAMIC_DATA}={nStr}'{EscapeSqlString(jsonStr)}' "
                    + $"WHERE {Col_Protocol.PROTOCOL_ID}={cId};";
                ExecuteSQLQuery(TableVariablesStatement);
            }

            columNames.RemoveAt(0);
            foreach (string cName in columNames)
            {
                string statement2 = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.PROTOCOL} DROP COLUMN {cName};";
                ExecuteSQLQuery(statement2);
            }
        }

        /// <summary>
        /// Version-21 step: adds DYNAMIC_DATA, which the version-22 step fills.
        /// </summary>
        private void Update_ProtocolStructure()
        {
            string statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.PROTOCOL} "
                + $"ADD {Col_Protocol.DYNAMIC_DATA} {GetDBDataType(DB_DataType.PASSWORD)};";
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-20 step: drops USER_ACTION. Exceptions are swallowed, so an absent table does
        /// not stop the version from advancing.
        /// </summary>
        private void Update_UserActionDrop()
        {
            try
            {
                string statement = $"DROP TABLE {databaseConfiguration.schema}{DB_Tables.USER_ACTION};";
                ExecuteSQLQuery(statement);
            }
            catch (Exception)
            {
                //ignore
            }
        }

        /// <summary>
        /// Version-19 step: adds the USE_SIGNPAD_PREVIEWIMAGE tag with an empty value when absent.
        /// </summary>
        private void Update_SignpadConfig()
        {
            string nStr = dbType == DB_TYPE.ACCESS ? "" : "N";
            if (ConfigExists(ConfigTag.USE_SIGNPAD_PREVIEWIMAGE))
                return;
            string statement = string.Format("INSERT INTO {0}{1} ({2},{3}) ",
        databaseConfiguration.schema, DB_Tables.CONFIG,
        ConfigTable.TAG, ConfigTable.VALUE)
        + string.Format("VALUES ('{0}', {1}'');",
        ConfigTag.USE_SIGNPAD_PREVIEWIMAGE, nStr);
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-18 step: turns PRIORITY_DISPLAY entries into COLUMN_CONFIG rows marked visible,
        /// skipping sys_cardId, then drops the three older tables. The names are read before the
        /// drops, and failing inserts or drops are ignored one by one, so one bad row does not stop
        /// the step.
        /// </summary>
        private void Update_ColumnConfig()
        {
            List<string> columns = new List<string>();
            string TableVariablesStatement = $"SELECT {Col_PrioDisplayField.CUSTOMER_FIELD} " +
                $"FROM {databaseConfiguration.schema}{DB_Tables.PRIORITY_DISPLAY};";
            foreach (List<object> row in Select(TableVariablesStatement))
            {
                if (!(row[0] as string).Equals(ESystemField.sys_cardId.ToString()))
                {
                    columns.Add(row[0] as string);
                }
            }
            TableVariablesStatement = $"CREATE TABLE {databaseConfiguration.schema}{DB_Tables.COLUMN_CONFIG} "
            + "(" + $"{TableColumnConfiguration.COLUMN_CONFIG_ID} {GetDBDataType(DB_DataType.ID_PRIMARY_KEY)},"
            + $"{TableColumnConfiguration.COLUMN_NAME} {GetDBDataType(DB_DataType.DROPDOWN)},"
            + $"{TableColumnConfiguration.COLUMN_SETTINGS} {GetDBDataType(DB_DataType.PASSWORD)}"
            + ");";
            ExecuteSQLQuery(TableVariablesStatement);

            foreach (string column in columns)
            {
                ColumnConfiguration settings = new ColumnConfiguration
                {
                    isVisible = true,
                    name = column
                };
                string json = JsonConvert.SerializeObject(settings);
                try
                {
                    TableVariablesStatement = $"INSERT INTO {databaseConfiguration.schema}{DB_Tables.COLUMN_CONFIG} "
                    + $"({TableColumnConfiguration.COLUMN_NAME},{TableColumnConfiguration.COLUMN_SETTINGS}) "
                    + "VALUES ('" + EscapeSqlString(column) + "'," + (dbType == DB_TYPE.ACCESS ? "" : "N") + "'" + EscapeSqlString(json) + "')";
                    ExecuteSQLQuery(TableVariablesStatement);
                }
                catch (Exception)
                {
                    //ignore
                }
            }

            try
            {
                TableVariablesStatement = $"DROP TABLE {databaseConfiguration.schema}{DB_Tables.FREE_FIELD_SELECTION};";
                ExecuteSQLQuery(TableVariablesStatement);
            }
            catch (Exception)
            {
                //ignore
            }
            try
            {
                TableVariablesStatement = $"DROP TABLE {databaseConfiguration.schema}{DB_Tables.REQUIRED_FIELDS};";
                ExecuteSQLQuery(TableVariablesStatement);
            }
            catch (Exception)
            {
                //ignore
            }
            try
            {
                TableVariablesStatement = $"DROP TABLE {databaseConfiguration.schema}{DB_Tables.PRIORITY_DISPLAY};";
                ExecuteSQLQuery(TableVariablesStatement);
            }
            catch (Exception)
            {
                //ignore
            }
        }

        /// <summary>
        /// Version-17 step: registers the signature as a required 'blob' field and adds the binary
        /// column to CUSTOMER_DATA.
        /// </summary>
        private void Update_SignatureField()
        {
            string TableVariablesStatement = $"INSERT INTO {databaseConfiguration.schema} {DB_Tables.REQUIRED_FIELDS} "
                    + $"({RequiredFieldMatch.COLUMN_NAME},{RequiredFieldMatch.COLUMN_TYPE}) "
                    + "VALUES "
                    + $"('{RequiredCustomerFields.SIGNATURE_FIELD}', 'blob');";
            ExecuteSQLQuery(TableVariablesStatement);

            TableVariablesStatement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.CUSTOMER_DATA} "
                + $"ADD {RequiredCustomerFields.SIGNATURE_FIELD} {GetDBDataType(DB_DataType.BINARY_DATA)};";
            ExecuteSQLQuery(TableVariablesStatement);
        }

        /// <summary>
        /// Version-16 step: adds the useOnlinePictureConfig tag with an empty value when absent.
        /// </summary>
        private void Update_PictureConfig()
        {
            string nStr = dbType == DB_TYPE.ACCESS ? "" : "N";
            if (ConfigExists(ConfigTag.useOnlinePictureConfig))
                return;
            string statement = string.Format("INSERT INTO {0}{1} ({2},{3}) ",
        databaseConfiguration.schema, DB_Tables.CONFIG,
        ConfigTable.TAG, ConfigTable.VALUE)
        + string.Format("VALUES ('{0}', {1}'');",
        ConfigTag.useOnlinePictureConfig, nStr);
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-15 step: creates SAVED_FILTERS, where each filter belongs to a card type by ID
        /// and stores its constraints as unbounded text.
        /// </summary>
        private void Update_SavedFilters()
        {
            string TableVariablesStatement = $"CREATE TABLE {databaseConfiguration.schema}{DB_Tables.SAVED_FILTERS}"
                + "(" + $"{SavedFilterColumns.FILTER_ID} {GetDBDataType(DB_DataType.ID_PRIMARY_KEY)},"
                + $"{SavedFilterColumns.CARDTYPE_ID} {GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL)} NOT NULL,"
                + $"{SavedFilterColumns.FILTER_NAME} {GetDBDataType(DB_DataType.DROPDOWN)} NOT NULL,"
                + $"{SavedFilterColumns.FILTER_ACTION} {GetDBDataType(DB_DataType.BOOLEAN)},"
                + $"{SavedFilterColumns.CONSTRAINTS} {GetDBDataType(DB_DataType.PASSWORD)}"
                + ");";
            ExecuteSQLQuery(TableVariablesStatement);
        }

        /// <summary>
        /// Version-14 step: creates the customer-table mapping (UNIQUE per table name) and
        /// CUSTOMER_DATA. In CUSTOMER_DATA, UNIQUE(table ID, mapping ID) allows one reference row
        /// per customer per mapping. It then inserts the first mapping and adds MAPPING_ID to
        /// PROTOCOL.
        /// </summary>
        private void Update_RequiredFieldMapping()
        {
            //Customer table mapping
            string TableVariablesStatement = $"CREATE TABLE {databaseConfiguration.schema}{DB_Tables.CUST_MAP}"
                + "(" + $"{CustomerTableMapping.CUST_MAP_ID} {GetDBDataType(DB_DataType.ID_PRIMARY_KEY)},"
                + $"{CustomerTableMapping.CUSTOMER_TABLE_NAME} {GetDBDataType(DB_DataType.DROPDOWN)} NOT NULL,"
                + $"{CustomerTableMapping.CUSTOMER_TABLE_PK} {GetDBDataType(DB_DataType.DROPDOWN)},"
                + $"{CustomerTableMapping.CUST_MAP_COPIED} {GetDBDataType(DB_DataType.BOOLEAN)},"
                + $"UNIQUE({CustomerTableMapping.CUSTOMER_TABLE_NAME})"
                + ");";
            ExecuteSQLQuery(TableVariablesStatement);

            //Sys_Card_Data
            TableVariablesStatement = $"CREATE TABLE {databaseConfiguration.schema}{DB_Tables.CUSTOMER_DATA}"
                + "(" + $"{CustomerTableReference.CUSTOMER_REF_ID} {GetDBDataType(DB_DataType.ID_PRIMARY_KEY)},"
                + $"{CustomerTableReference.CUSTOMER_MAPPING_ID} {GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL)} NOT NULL,"
                + $"{CustomerTableReference.CUSTOMER_TABLE_ID} {GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL)} NOT NULL,"
                + $"{RequiredCustomerFields.CATEGORY_FIELD} {GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL)},"
                + $"{RequiredCustomerFields.CARD_ID} {GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL)},"
                + $"{RequiredCustomerFields.CREATED_USER} {GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL)},"
                + $"{RequiredCustomerFields.SEQ_NUM} {GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL)},"
                + $"{RequiredCustomerFields.CREATED_TIME} {GetDBDataType(DB_DataType.DATETIME)},"
                + $"{RequiredCustomerFields.PRINTED_TIME} {GetDBDataType(DB_DataType.DATETIME)},"
                + $"{RequiredCustomerFields.ADVC_FIELD} {GetDBDataType(DB_DataType.BINARY_DATA)},"
                + $"{RequiredCustomerFields.IMPORT_LOG} {GetDBDataType(DB_DataType.SHORT_TEXT)},"
                + $"{RequiredCustomerFields.PRINTED_USER} {GetDBDataType(DB_DataType.SHORT_TEXT)},"
                + $"{RequiredCustomerFields.EXTRA_FIELD} {GetDBDataType(DB_DataType.SHORT_TEXT)},"
                + $"UNIQUE({CustomerTableReference.CUSTOMER_TABLE_ID},{CustomerTableReference.CUSTOMER_MAPPING_ID})"
                + ");";
            ExecuteSQLQuery(TableVariablesStatement);

            //Einfuegen Mapping-Entry
            string mapName = ConfigWrapper.GetConfigData(false).customerTable;
            string nStr = dbType == DB_TYPE.ACCESS ? "" : "N";
            string primaryKey = "";
            TableVariablesStatement = $"SELECT {RequiredFieldMatch.CUSTOMER_COLUMN} FROM {databaseConfiguration.schema}{DB_Tables.REQUIRED_FIELDS} "
                + $"WHERE {RequiredFieldMatch.COLUMN_NAME}='{RequiredCustomerFields.CUSTOMER_ID}';";
            List<object> row = SingleSelect(TableVariablesStatement);
            if (row[0] != null)
                primaryKey = row[0] as string;

            TableVariablesStatement = $"INSERT INTO {databaseConfiguration.schema}{DB_Tables.CUST_MAP} "
                + $"({CustomerTableMapping.CUSTOMER_TABLE_NAME},{CustomerTableMapping.CUSTOMER_TABLE_PK},"
                + $"{CustomerTableMapping.CUST_MAP_COPIED}) "
                + $"VALUES ({nStr}'{EscapeSqlString(mapName)}', {nStr}'{EscapeSqlString(primaryKey)}',0);";
            ExecuteSQLQuery(TableVariablesStatement);

            string statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.PROTOCOL} "
            + $"ADD {Col_Protocol.MAPPING_ID} {GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL)};";
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-13 step: adds the auto-number print and code actions to USER_ACTION, which still
        /// exists until the version-20 step.
        /// </summary>
        private void Update_MoreActions()
        {
            string statement = $"INSERT INTO {databaseConfiguration.schema}{DB_Tables.USER_ACTION} ("
            + $"{Col_UserAction.DB_ID},{Col_UserAction.GER_LABEL},{Col_UserAction.ENG_LABEL},"
            + $"{Col_UserAction.CSS_CLASS},{Col_UserAction.ICON_ID}) "
            + "VALUES ('" + UserAction.AUTONUM_PRINT.ToString() + "','Auto-Num Druck','Auto-num Print','','');";
            ExecuteSQLQuery(statement);
            statement = $"INSERT INTO {databaseConfiguration.schema}{DB_Tables.USER_ACTION} ("
            + $"{Col_UserAction.DB_ID},{Col_UserAction.GER_LABEL},{Col_UserAction.ENG_LABEL},"
            + $"{Col_UserAction.CSS_CLASS},{Col_UserAction.ICON_ID}) "
            + "VALUES ('" + UserAction.AUTONUM_CODE.ToString() + "','Auto-Num Codieren','Auto-num Code','','');";
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-12 step: registers EXTRA_FIELD as a required 'varchar' field.
        /// </summary>
        private void Update_RequiredField()
        {
            string statement = $"INSERT INTO {databaseConfiguration.schema}{DB_Tables.REQUIRED_FIELDS} "
                + $"({RequiredFieldMatch.COLUMN_NAME},{RequiredFieldMatch.COLUMN_TYPE}) "
                + $"VALUES ('{RequiredCustomerFields.EXTRA_FIELD}', 'varchar');";
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-11 step: adds four action rows, two for auto-number failures and two for picture
        /// requests.
        /// </summary>
        private void Update_UserAction()
        {
            string statement = $"INSERT INTO {databaseConfiguration.schema}{DB_Tables.USER_ACTION} ("
            + $"{Col_UserAction.DB_ID},{Col_UserAction.GER_LABEL},{Col_UserAction.ENG_LABEL},"
            + $"{Col_UserAction.CSS_CLASS},{Col_UserAction.ICON_ID}) "
            + "VALUES ('" + UserAction.AUTONUM_PRINT_FAIL.ToString() + "','Auto-Num Druck FAIL','Auto-num Print FAIL','','');";
            ExecuteSQLQuery(statement);
            statement = $"INSERT INTO {databaseConfiguration.schema}{DB_Tables.USER_ACTION} ("
            + $"{Col_UserAction.DB_ID},{Col_UserAction.GER_LABEL},{Col_UserAction.ENG_LABEL},"
            + $"{Col_UserAction.CSS_CLASS},{Col_UserAction.ICON_ID}) "
            + "VALUES ('" + UserAction.AUTONUM_CODE_FAIL.ToString() + "','Auto-Num Codieren FAIL','Auto-num Code FAIL','','');";
            ExecuteSQLQuery(statement);
            statement = $"INSERT INTO {databaseConfiguration.schema}{DB_Tables.USER_ACTION} ("
            + $"{Col_UserAction.DB_ID},{Col_UserAction.GER_LABEL},{Col_UserAction.ENG_LABEL},"
            + $"{Col_UserAction.CSS_CLASS},{Col_UserAction.ICON_ID}) "
            + "VALUES ('" + UserAction.ONLINE_PICTURE.ToString() + "','Bildanforderung','Picture Request','','');";
            ExecuteSQLQuery(statement);
            statement = $"INSERT INTO {databaseConfiguration.schema}{DB_Tables.USER_ACTION} ("
            + $"{Col_UserAction.DB_ID},{Col_UserAction.GER_LABEL},{Col_UserAction.ENG_LABEL},"
            + $"{Col_UserAction.CSS_CLASS},{Col_UserAction.ICON_ID}) "
            + "VALUES ('" + UserAction.ONLINE_PICTURE_EXTRA.ToString() + "','Bildanforderung (Zuschnitt)','Picture request (cut to size)','','');";
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Versions 9 and 10 add showRetryPopup and blockDoubleCardIds with '1', unlike the '0' or
        /// '' defaults elsewhere, so both options start switched on.
        /// </summary>
        private void Update_RetryOption()
        {
            string nStr = dbType == DB_TYPE.ACCESS ? "" : "N";

            if (ConfigExists(ConfigTag.showRetryPopup))
                return;
            string statement = string.Format("INSERT INTO {0}{1} ({2},{3}) ",
                    databaseConfiguration.schema, DB_Tables.CONFIG,
                    ConfigTable.TAG, ConfigTable.VALUE)
                    + string.Format("VALUES ('{0}', {1}'1');",
                    ConfigTag.showRetryPopup, nStr);
            ExecuteSQLQuery(statement);
        }

        private void Update_DoubleCardId()
        {
            string nStr = dbType == DB_TYPE.ACCESS ? "" : "N";

            if (ConfigExists(ConfigTag.blockDoubleCardIds))
                return;
            string statement = string.Format("INSERT INTO {0}{1} ({2},{3}) ",
                    databaseConfiguration.schema, DB_Tables.CONFIG,
                    ConfigTable.TAG, ConfigTable.VALUE)
                    + string.Format("VALUES ('{0}', {1}'1');",
                    ConfigTag.blockDoubleCardIds, nStr);
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-8 step: five auto-number tags, each with its own existence check. A partly added
        /// set gains only the tags it lacks, all starting at '0'.
        /// </summary>
        private void Update_GlobalAutoNum()
        {
            string nStr = dbType == DB_TYPE.ACCESS ? "" : "N";
            string subStr = "";
            if (!ConfigExists(ConfigTag.globalAutoNumFrom))
            {
                subStr = string.Format("INSERT INTO {0}{1} ({2},{3}) ",
                    databaseConfiguration.schema, DB_Tables.CONFIG,
                    ConfigTable.TAG, ConfigTable.VALUE)
                    + string.Format("VALUES ('{0}', {1}'0');",
                    ConfigTag.globalAutoNumFrom, nStr);
                ExecuteSQLQuery(subStr);
            }

            if (!ConfigExists(ConfigTag.globalAutoNumFromActive))
            {
                subStr = string.Format("INSERT INTO {0}{1} ({2},{3}) ",
                    databaseConfiguration.schema, DB_Tables.CONFIG,
                    ConfigTable.TAG, ConfigTable.VALUE)
                    + string.Format("VALUES ('{0}', {1}'0');",
                    ConfigTag.globalAutoNumFromActive, nStr);
                ExecuteSQLQuery(subStr);
            }

            if (!ConfigExists(ConfigTag.globalAutoNumTo))
            {
                subStr = string.Format("INSERT INTO {0}{1} ({2},{3}) ",
                    databaseConfiguration.schema, DB_Tables.CONFIG,
                    ConfigTable.TAG, ConfigTable.VALUE)
                    + string.Format("VALUES ('{0}', {1}'0');",
                    ConfigTag.globalAutoNumTo, nStr);
                ExecuteSQLQuery(subStr);
            }

            if (!ConfigExists(ConfigTag.globalAutoNumToActive))
            {
                subStr = string.Format("INSERT INTO {0}{1} ({2},{3}) ",
                    databaseConfiguration.schema, DB_Tables.CONFIG,
                    ConfigTable.TAG, ConfigTable.VALUE)
                    + string.Format("VALUES ('{0}', {1}'0');",
                    ConfigTag.globalAutoNumToActive, nStr);
                ExecuteSQLQuery(subStr);
            }

            if (!ConfigExists(ConfigTag.globalAutoNumActive))
            {
                subStr = string.Format("INSERT INTO {0}{1} ({2},{3}) ",
                    databaseConfiguration.schema, DB_Tables.CONFIG,
                    ConfigTable.TAG, ConfigTable.VALUE)
                    + string.Format("VALUES ('{0}', {1}'0');",
                    ConfigTag.globalAutoNumActive, nStr);
                ExecuteSQLQuery(subStr);
            }
        }

        /// <summary>
        /// Version-7 step: re-declares REG_KEY with literal type names that equal the PASSWORD kind
        /// in each dialect, so registration keys of any length fit.
        /// </summary>
        private void Update_LicenseRegkeyType()
        {
            string statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.LICENSE} "
                + $"ALTER COLUMN {LicenseTable.REG_KEY} {(dbType == DB_TYPE.ACCESS ? "MEMO" : "NVARCHAR(MAX)")};";
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-1 step: creates USER_SETTINGS with one row per setting and a display-order text
        /// that later steps move and drop.
        /// </summary>
        private void Update_AddUserSettings()
        {
            //CreateTable
            string TableVariablesStatement = $"CREATE TABLE {databaseConfiguration.schema}{DB_Tables.USER_SETTINGS} "
                + "(" + $"{UserSettingsColumns.USER_SETTINGS_ID} {GetDBDataType(DB_DataType.ID_PRIMARY_KEY)},"
                + $"{UserSettingsColumns.USER_ID} {GetDBDataType(DB_DataType.ID_FOREIGN_KEY_NORMAL)} NOT NULL,"
                + $"{UserSettingsColumns.COLUMN_DISPLAY_ORDER} {GetDBDataType(DB_DataType.LONG_TEXT)}"
                + ");";
            ExecuteSQLQuery(TableVariablesStatement);
        }

        /// <summary>
        /// Version-2 step: adds FILE_EXPORT and grants it to group 1, the seeded Admin group. Other
        /// groups keep a null value, which the version-25 step reads as false.
        /// </summary>
        private void Update_UsrGroupExport()
        {
            //Add Column
            string statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.USER_GROUP} " +
                $"ADD {Col_UserGroup.FILE_EXPORT} {GetDBDataType(DB_DataType.BOOLEAN)} ;";
            ExecuteSQLQuery(statement);

            statement = $"UPDATE {databaseConfiguration.schema}{DB_Tables.USER_GROUP} "
            + $"SET {Col_UserGroup.FILE_EXPORT}=1 "
            + $"WHERE {DB_ColumnNames.USERGROUP_ID}=1;";
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-3 step: adds SERIAL_NR and a UNIQUE constraint on it in one ALTER statement.
        /// </summary>
        private void Update_LicenseSNR()
        {
            string statement;
            //Add Column
            statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.LICENSE} "
            + $"ADD {LicenseTable.SERIAL_NR} {GetDBDataType(DB_DataType.SHORT_TEXT)}, "
            + $"UNIQUE({LicenseTable.SERIAL_NR});";
            ExecuteSQLQuery(statement);
        }

        private void Update_LicenseCommissionName()
        {
            string statement;
            statement = $"ALTER TABLE {databaseConfiguration.schema}{DB_Tables.LICENSE} " +
            $"ADD {LicenseTable.COMMISSION_NAME} {GetDBDataType(DB_DataType.DROPDOWN)};";
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Version-5 step: copies values from the file configuration into existing CONFIG rows. It
        /// runs UPDATE only, so it needs the rows seeded by GetInitInsertStatement. Keys without a
        /// case are ignored. An empty flag value becomes '0' and empty text becomes '', so
        /// ("useCategory", "") writes N'0' on SQL.
        /// </summary>
        private void Update_Config()
        {
            IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);
            Dictionary<string, string> configDict = ConfigWrapper.GetAllConfigParams();
            string nStr = dbType == DB_TYPE.ACCESS ? "" : "N";
            List<string> updateStatement = new List<string>();

            foreach (KeyValuePair<string, string> entry in configDict)
            {
                switch (entry.Key)
                {
                    case ("useCategory"):
                        updateStatement.Add($"UPDATE {databaseConfiguration.schema}{DB_Tables.CONFIG} SET "
                            + $"{ConfigTable.VALUE}={nStr}'{(string.IsNullOrEmpty(entry.Value) ? "0" : EscapeSqlString(entry.Value))}' "
                            + $"WHERE {ConfigTable.TAG}='{ConfigTag.useCategory}';");
                        break;
                    case ("useDefaultCardtype"):
                        updateStatement.Add($"UPDATE {databaseConfiguration.schema}{DB_Tables.CONFIG} SET "
                            + $"{ConfigTable.VALUE}={nStr}'{(string.IsNullOrEmpty(entry.Value) ? "0" : EscapeSqlString(entry.Value))}' "
                            + $"WHERE {ConfigTable.TAG}='{ConfigTag.useDefaultCardtype}';");
                        break;
                    case ("defaultCardtype"):
                        updateStatement.Add($"UPDATE {databaseConfiguration.schema}{DB_Tables.CONFIG} SET "
                            + $"{ConfigTable.VALUE}={nStr}'{(string.IsNullOrEmpty(entry.Value) ? "0" : EscapeSqlString(entry.Value))}' "
                            + $"WHERE {ConfigTable.TAG}='{ConfigTag.defaultCardtype}';");
                        break;
                    case ("codingSourceFolder"):
                        updateStatement.Add($"UPDATE {databaseConfiguration.schema}{DB_Tables.CONFIG} SET "
                            + $"{ConfigTable.VALUE}={nStr}'{(string.IsNullOrEmpty(entry.Value) ? "" : EscapeSqlString(entry.Value))}' "
                            + $"WHERE {ConfigTable.TAG}='{ConfigTag.codingSourceFolder}';");
                        break;
                    case ("codingSourceUniC10"):
                        updateStatement.Add($"UPDATE {databaseConfiguration.schema}{DB_Tables.CONFIG} SET "
                            + $"{ConfigTable.VALUE}={nStr}'{(string.IsNullOrEmpty(entry.Value) ? "" : EscapeSqlString(entry.Value))}' "
                            + $"WHERE {ConfigTable.TAG}='{ConfigTag.codingSourceUniC10}';");
                        break;
                    case ("useUniC10Webservice"):
                        updateStatement.Add($"UPDATE {databaseConfiguration.schema}{DB_Tables.CONFIG} SET "
                            + $"{ConfigTable.VALUE}={nStr}'{(string.IsNullOrEmpty(entry.Value) ? "0" : EscapeSqlString(entry.Value))}' "
                            + $"WHERE {ConfigTable.TAG}='{ConfigTag.useUniC10Webservice}';");
                        break;
                    case ("unic10User"):
                        updateStatement.Add($"UPDATE {databaseConfiguration.schema}{DB_Tables.CONFIG} SET "
                            + $"{ConfigTable.VALUE}={nStr}'{(string.IsNullOrEmpty(entry.Value) ? "" : EscapeSqlString(entry.Value))}' "
                            + $"WHERE {ConfigTable.TAG}='{ConfigTag.unic10User}';");
                        break;
                    case ("uniC10Pw"):
                        updateStatement.Add($"UPDATE {databaseConfiguration.schema}{DB_Tables.CONFIG} SET "
                            + $"{ConfigTable.VALUE}={nStr}'{(string.IsNullOrEmpty(entry.Value) ? "" : EscapeSqlString(entry.Value))}' "
                            + $"WHERE {ConfigTable.TAG}='{ConfigTag.uniC10Pw}';");
                        break;
                    case ("imageDir"):
                        updateStatement.Add($"UPDATE {databaseConfiguration.schema}{DB_Tables.CONFIG} SET "
                            + $"{ConfigTable.VALUE}={nStr}'{(string.IsNullOrEmpty(entry.Value) ? "" : EscapeSqlString(entry.Value))}' "
                            + $"WHERE {ConfigTable.TAG}='{ConfigTag.imageDir}';");
                        break;
                    default:
                        break;
                }
            }

            foreach (string update in updateStatement)
            {
                ExecuteSQLQuery(update);
            }

            // Afterwards the configuration object read at the start is written back to the file
            // under the current configuration name.
            ConfigWrapper.WriteFileConfig(config, ConfigWrapper.currentConfigName);
        }

        /// <summary>
        /// Version-6 step: adds the splashScreenImage tag with an empty value when absent.
        /// </summary>
        private void Update_Splash()
        {
            string nStr = dbType == DB_TYPE.ACCESS ? "" : "N";

            if (ConfigExists(ConfigTag.splashScreenImage))
                return;
            string statement = string.Format("INSERT INTO {0}{1} ",
                    databaseConfiguration.schema, DB_Tables.CONFIG)
                    + string.Format("({0},{1}) VALUES ('{2}', {3}'');",
                    ConfigTable.TAG, ConfigTable.VALUE, ConfigTag.splashScreenImage, nStr);

            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Writes the version into the single row with VERSION_ID=1. If that row is absent, the
        /// UPDATE matches nothing and the stored version does not move.
        /// </summary>
        public void SaveDBVersion(int version)
        {
            string statement = $"UPDATE {databaseConfiguration.schema}{DB_Tables.DB_VERSION} "
                + $"SET {DB_ColumnNames.VERSION}={version} "
                + $"WHERE {DB_ColumnNames.VERSION_ID}=1;";
            ExecuteSQLQuery(statement);
        }

        /// <summary>
        /// Reads the stored version, or 0 when anything fails: an absent table, no row (the [0][0]
        /// index then throws), or a value that is not a boxed Int32. The base Select is empty, so
        /// the base result is 0, and UpdateSystemDatabase then runs no step.
        /// </summary>
        public int GetDBVersion()
        {
            int version = 0;
            try
            {
                string statement = $"SELECT {DB_ColumnNames.VERSION} "
                    + $"from {databaseConfiguration.schema}{DB_Tables.DB_VERSION} "
                    + $"WHERE {DB_ColumnNames.VERSION_ID}=1;";
                version = (int)Select(statement)[0][0];
            }
            catch (Exception)
            {

            }
            return version;
        }

        /// <summary>
        /// Execution and query hooks. Here ExecuteSQLQuery does nothing, ExecQueryWithRes reports
        /// success, InsertIntoTable returns 0, and Select and SingleSelect return empty lists. The
        /// Update_ steps therefore run without effect or exception on a base instance.
        /// </summary>
        public virtual bool TableExists(string tableName)
        {
            return false;
        }

        public virtual void CreateTable(string tableName)
        {

        }

        public virtual void ExecuteSQLQuery(string query)
        {

        }

        public virtual bool ExecQueryWithRes(string query)
        {
            return true;
        }

        public virtual int InsertIntoTable(string insertStatement)
        {
            return 0;
        }

        public virtual List<List<object>> Select(string selectStatement)
        {
            return new List<List<object>>();
        }



        public virtual List<object> SingleSelect(string selectStatement)
        {
            return new List<object>();
        }

        /// <summary>
        /// Customer-schema hooks: no columns are reported and renames or type changes do nothing.
        /// </summary>
        public virtual List<CustomerField> GetCustomerColums(string customerTable, string schema)
        {
            return new List<CustomerField>();
        }



        public virtual void ChangeCustomerColumnName(string newName, string oldName, string table)
        {

        }

        public virtual void ChangeCustomerColumnType(string columnName, string table, string newType)
        {

        }

        /// <summary>
        /// Card-type hooks. GetCardTypes returns an empty list, CardTypeExists reports false, and
        /// GetCardtype returns null, so callers must handle a null card type.
        /// </summary>
        public virtual List<IDO360_CardType> GetCardTypes(bool withoutXML)
        {
            return new List<IDO360_CardType>();
        }

        public virtual bool CardTypeExists(string cardType)
        {
            return false;
        }

        public virtual void InsertNewCardType(ref IDO360_CardType cardType)
        {

        }

        public virtual void UpdateCardType(IDO360_CardType cardType)
        {

        }

        public virtual void UpdateCardTypeVersion(IDO360_CardType cardType, bool updateStringOnly = false)
        {

        }

        /// <summary>
        /// Customer-entry and protocol hooks with no effect here; the ref parameters come back
        /// unchanged.
        /// </summary>
        public virtual void InsertNewCustomerEntry(ref CCustomerData entry)
        {

        }

        public virtual void UpdateCustomerEntry(CCustomerData customerData)
        {

        }

        public virtual void GetCustomerEntry(ref CCustomerData customerData)
        {

        }

        public virtual void GetCustomerEntries(ref List<CCustomerData> customerData)
        {

        }

        public virtual void InsertProtocolEntry(ref SkyProtocolEntry entry, string insertVals = "")
        {

        }

        public virtual IDO360_CardType GetCardtype(int id, bool withVer = false, int ver = 0, bool withXML = true)
        {
            return null;
        }

        /// <summary>
        /// License, client-lock, reference and report hooks with no effect here.
        /// </summary>
        public virtual void InsertNewLicense(IDOLicense license)
        {

        }

        public virtual void UpdateLicense(IDOLicense license)
        {

        }

        public virtual void InsertLockTime(ClientLock lockTime)
        {

        }

        public virtual void CreateClientLock(ref ClientLock clientLock)
        {

        }

        public virtual void RemoveClientLock(ClientLock clientLock)
        {

        }

        public virtual void InsertCustomerReferenceData(CCustomerData entry, bool isMatchingInit = false)
        {

        }

        public virtual void UpdatePrintReport(PrintReport report)
        {

        }

        public virtual void SaveNewPrintReport(string content, string name)
        {

        }

        public virtual void SaveWithStrParam(string statement, string paramValue, string paramName)
        {

        }

        public virtual void InsertAutoExportValues(ExportAction action, int cardtypeId, int mappingId, string oldData, string newData)
        {

        }

        /// <summary>
        /// Number-range hooks report true without changing the customer data.
        /// </summary>
        public virtual bool GetMaxCardnumber(int cardTypeId, ref CCustomerData customerData, BigInteger from, BigInteger to)
        {
            return true;
        }

        public virtual bool GetGlobalMaxNumber(List<IDO360_CardType> layouts, ref CCustomerData customerData, BigInteger from, BigInteger to)
        {
            return true;
        }

        /// <summary>
        /// Lookups into the customer table give empty results here: an empty counter map and "" for
        /// card type, ID and picture name.
        /// </summary>
        public virtual Dictionary<int, int> GetCustomerCounterFromTable(CustomerField cardtypeField, List<IDO360_CardType> cardTypes, string tableName)
        {
            return new Dictionary<int, int>();
        }

        public virtual string GetCustomerCardtypeFromTable(string customerID, string columnName)
        {
            return "";
        }

        public virtual string GetCustomerIDFromCustomerTable(CustomerField column, object value, string customerTable, string pk)
        {
            return "";
        }

        public virtual string GetPictureNameFromCustomerTable(string customerID, PictureConfiguration config)
        {
            return "";
        }

        public virtual void UpdatePictureNameInCustomerTable(string Id, string column, string value)
        {

        }

        public virtual List<string> SelectValues(List<string> colums, string customerId, bool customerTable)
        {
            return new List<string>();
        }

        /// <summary>
        /// Reports true here, so a base instance treats every customer as having a card type.
        /// </summary>
        public virtual bool CustomerTableContainsCardtype(string customerId, string cardtypeColumn)
        {
            return true;
        }

        /// <summary>
        /// Search and filter hooks return empty ID lists and leave sortBySystem unchanged.
        /// </summary>
        public virtual List<string> SearchCustomerData(SystemConfiguration sysConfig, DbSearchRequest searchData, List<string> filteredIDs)
        {
            return new List<string>();
        }

        public virtual List<string> GetAllCustomerIDs(SystemConfiguration sysConfig)
        {
            return new List<string>();
        }

        public virtual List<string> FilterCustomerData(SystemConfiguration sysConfig, DbSearchRequest searchData, List<DbFilterElement> filterRequests, ref bool sortBySystem, string orderBy = "", bool asc = true)
        {
            return new List<string>();
        }

        /// <summary>
        /// Deletion reports success, and the entry count is 0.
        /// </summary>
        public virtual bool DeleteCustomerEntry(string id)
        {
            return true;
        }

        public virtual int GetCustomerEntriesCount(string customerTable)
        {
            return 0;
        }

        public virtual List<List<object>> GetCustomerEntryList(List<string> IDs, List<CustomerField> fields)
        {
            return new List<List<object>>();
        }

        public virtual List<string> GetDBDropdownValues(ref CustomerField field)
        {
            return new List<string>();
        }

        public virtual List<List<object>> GetSystemEntryList(List<string> IDs, List<SystemField> fields, List<IDO360_CardType> cards, List<IDO360_User> users)
        {
            return new List<List<object>>();
        }

        /// <summary>
        /// The picture as the back ends store it: a one-byte marker when pictures are kept in
        /// files, otherwise the picture, scaled down when it is larger than 1000 pixels.
        /// </summary>
        protected static byte[] GetPictureData(byte[] byteImage)
        {
            // When pictures live in files, a single marker byte 0x01 is stored in place of the
            // image.
            if (frmMainApp.GetSysConfig().pictureConfig.picturesInFile) // Bild vom Cardtyp aus Datei laden
            {
                return new byte[] { 0x01 };
            }

            // Resize image if larger than 1000 pixels
            try
            {
                // The bytes are decoded to check the size. A picture is rescaled when either side
                // exceeds 1000 pixels: 1200 by 900 is rescaled, but 1000 by 1000 is kept as given.
                // Bytes that do not decode, or a null array, raise an exception that is swallowed,
                // and the input is returned as it came.
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream(byteImage))
                {
                    System.Drawing.Image origImage = System.Drawing.Image.FromStream(stream);
                    if (origImage.Width > 1000 || origImage.Height > 1000)
                    {
                        // ScaleImage receives 600 and 800 as its size arguments, and the result is
                        // re-encoded as PNG, whatever the input format.
                        using (System.Drawing.Image tempImg = RoundedImageWrapper.ScaleImage(origImage, 600, 800))
                        {
                            using (System.IO.MemoryStream tempStream = new System.IO.MemoryStream())
                            {
                                tempImg.Save(tempStream, System.Drawing.Imaging.ImageFormat.Png);
                                byteImage = tempStream.ToArray();
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            return byteImage;
        }

        /// <summary>
        /// Turns a row of the customer table (the key first, then the fields' values) into the
        /// values the list shows.
        /// </summary>
        protected static void ToDisplayedValues(List<object> row, List<CustomerField> fields)
        {
            // The key in row[0] becomes text and must not be null. Field i lives at row[i + 1], so
            // the row must hold fields.Count + 1 entries.
            row[0] = row[0].ToString();

            for (int i = 0; i < fields.Count; i++)
            {
                switch (fields[i].type)
                {
                    // Binary fields skip everything, including the display formatting below, and
                    // keep their raw bytes.
                    case DB_DataType.Bytearray:
                        continue;
                    // Numeric text is parsed into a BigInteger; a value that does not parse is
                    // left as it was. Since the value is turned back to text below, "00123"
                    // reaches GetDisplayedValue as "123".
                    case DB_DataType.Autoinc:
                    case DB_DataType.Bigint:
                        if (row[i + 1] != null)
                        {
                            try
                            {
                                BigInteger bi = BigInteger.Parse(row[i + 1].ToString());
                                row[i + 1] = bi;
                            }
                            catch (Exception) { }
                        }
                        break;

                    // Boolean, integer and unknown kinds parse as int, so a stored "1" arrives at
                    // the formatter as "1" and a non-numeric value passes through unchanged.
                    case DB_DataType.Boolean:
                    case DB_DataType.Integer:
                    case DB_DataType.Unknown:
                        if (row[i + 1] != null)
                        {
                            try
                            {
                                int bi = int.Parse(row[i + 1].ToString());
                                row[i + 1] = bi;
                            }
                            catch (Exception) { }
                        }
                        break;

                    case DB_DataType.String:
                    case DB_DataType.Memo:
                    case DB_DataType.WChar:
                    case DB_DataType.WString:
                        if (row[i + 1] != null)
                        {
                            row[i + 1] = row[i + 1].ToString();
                        }
                        break;

                    // Dates are converted with DateTime.ToString, using the current culture's
                    // format.
                    case DB_DataType.DateTime:
                        if (row[i + 1] != null)
                        {
                            row[i + 1] = ((DateTime)row[i + 1]).ToString();
                        }
                        break;

                    case DB_DataType.Bool:
                        if (row[i + 1] != null)
                        {
                            row[i + 1] = row[i + 1].ToString();
                        }
                        break;
                }

                // Each non-null, non-binary value passes through ToString and then
                // DatabaseWrapper.GetDisplayedValue with the field's configuration. The typed
                // conversions above therefore end as strings.
                if (row[i + 1] != null)
                {
                    string value = row[i + 1].ToString();
                    row[i + 1] = DatabaseWrapper.GetDisplayedValue(value, fields[i].configuration);
                }
            }
        }

        /// <summary>
        /// Turns the rows of the system data (the key first, then the fields' values) into the
        /// values the list shows: card type and user names, pictures from their files.
        /// </summary>
        protected static void ToSystemValues(List<List<object>> ret, List<SystemField> fields, List<IDO360_CardType> cards, List<IDO360_User> users)
        {
            // The file wrapper is connected only when pictures are kept in files, and the matching
            // check at the end disconnects it.
            PictureFromFileWrapper picFileWrapper = new PictureFromFileWrapper(frmMainApp.GetSysConfig().pictureConfig);
            if (frmMainApp.GetSysConfig().pictureConfig.picturesInFile)
            {
                picFileWrapper.Connect();
            }
            // For each row, field i sits at elem[i + 1] and elem[0] holds the key.
            foreach (List<object> elem in ret)
            {
                for (int i = 0; i < fields.Count; i++)
                {
                    switch (fields[i].systemField)
                    {
                        // Card numbers become Int64. A null value, or one that does not convert,
                        // becomes 0.
                        case ESystemField.sys_cardId:
                            if (elem[i + 1] != null)
                            {
                                try
                                {
                                    elem[i + 1] = System.Convert.ToInt64(elem[i + 1]);
                                }
                                catch (Exception)
                                {
                                    elem[i + 1] = 0;
                                }
                            }
                            else
                            {
                                elem[i + 1] = 0;
                            }
                            break;
                        // A card-type ID is replaced by the matching card's name. No match makes
                        // First throw, and the value becomes "". The ID must be a boxed Int32 for
                        // the cast in the lambda.
                        case ESystemField.sys_cardTypeId:
                            if (elem[i + 1] != null)
                            {
                                try
                                {
                                    elem[i + 1] = cards.Where(x => x.cardTypeId == (int)elem[i + 1]).ToList().First().name;
                                }
                                catch (Exception)
                                {
                                    elem[i + 1] = "";
                                }
                            }
                            break;

                        // With file storage the picture bytes are loaded by the row key. Otherwise
                        // the stored bytes stay, and load failures leave the cell unchanged.
                        case ESystemField.sys_pictureData:
                            try
                            {
                                if (frmMainApp.GetSysConfig().pictureConfig.picturesInFile) // Cardtype-Bild aus Datei laden
                                {
                                    elem[i + 1] = picFileWrapper.GetImageBytes(System.Convert.ToString(elem[0]));
                                }
                            }
                            catch (Exception) { }
                            break;

                        // The four user-ID fields are replaced by the matching user's name, or by
                        // "" when no user matches.
                        case ESystemField.sys_updateUserId:
                        case ESystemField.sys_encodingUserId:
                        case ESystemField.sys_createUserId:
                        case ESystemField.sys_printUserId:
                            if (elem[i + 1] != null)
                            {
                                try
                                {
                                    elem[i + 1] = users.Where(x => x.userId == (int)elem[i + 1]).ToList().First().userName;
                                }
                                catch (Exception)
                                {
                                    elem[i + 1] = "";
                                }
                            }
                            break;

                        // Signature data stays as stored bytes.
                        case ESystemField.sys_signature:
                            break;

                        // Every other field becomes text, with null turned into "".
                        default:
                            if (elem[i + 1] != null)
                            {
                                try
                                {
                                    elem[i + 1] = elem[i + 1].ToString();
                                }
                                catch (Exception)
                                {
                                    elem[i + 1] = "";
                                }
                            }
                            else
                            {
                                elem[i + 1] = "";
                            }
                            break;
                    }
                }
            }

            // Matches the Connect at the top, so file storage is released once every row is
            // converted.
            if (frmMainApp.GetSysConfig().pictureConfig.picturesInFile)
            {
                picFileWrapper.Disconnect();
            }
        }
    }
}
