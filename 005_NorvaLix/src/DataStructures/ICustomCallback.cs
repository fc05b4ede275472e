
/*
 * Enumerations for database filter conditions and element types, protocol descriptions and logged
 * user actions, plus a struct of serial encoder settings.
 */
namespace NorvaLix.src.DataStructures
{
    public enum DbFilterCondition
    {
        NULL, NOT_NULL, VALUE, NOT_IN
    }

    public enum DbFilterElementType
    {
        NONE, CARDTYPE, DATETIME_BASIC, DATETIME_SPECIFIC, DATETIME_FROM, DATETIME_TO, DATETIME_FROM_TO, OTHER
    }

    /// <summary>
    /// None and OK come last, so the earlier members keep the values 0 to 9.
    /// </summary>
    public enum ProtocolDesc
    {
        Login_OK,
        Login_FAIL,
        Print_OK,
        Print_FAIL,
        Coding_OK,
        Coding_FAIL,
        User_Settings,
        Autonum,
        Online_Picture_Service,
        Online_Wallet_Service,
        None, OK
    }
    /// <summary>
    /// All values are implicit and sequential, so inserting a member shifts every later value
    /// wherever these are stored or compared as integers.
    /// </summary>
    public enum UserAction
    {
        UNKNOWN, LOGIN, LOGOUT,
        USER_SETTINGS,
        CARDTYPE_SETTINGS,
        DB_SETTINGS,
        HARDWARE_SETTINGS,
        CODING_SETTINGS,
        SYSTEM_SETTINGS,
        CREATE_CARDTYPE, EDIT_CARDTYPE, DELETE_CARDTYPE,
        CREATE, EDIT, CHANGE_CARDTYPE, DELETE, PRINT, CODE,
        USER_CREATE, USER_UPDATE, USER_DELETE,
        AUTONUM_PRINT_FAIL,
        AUTONUM_CODE_FAIL,
        ONLINE_PICTURE,
        ONLINE_PICTURE_EXTRA,
        AUTONUM_PRINT,
        AUTONUM_CODE,
        EXT_IMG_INSERT,
        PRINT_REPORT,
        WALLET_SENDORUPDATE,
        WALLET_DELETE,
        CREATE_VIA_SERVICE,
        UPDATE_VIA_SERVICE,
        Start,
        ManualID,
        AutoNumProduction,
        ReAutoNum,
        ScriptButtonExecute,
        ScriptButtonSettings
    }

    /// <summary>
    /// The port parameters (parity, stop bits, baud rate and data bits) are kept as plain strings,
    /// with an advanced flag beside them.
    /// </summary>
    public struct EncoderSettings
    {
        public string encoderName;
        public string encoderComPort;
        public bool advanced;
        public string parity;
        public string stopbits;
        public string baudrate;
        public string databits;
    }
}
