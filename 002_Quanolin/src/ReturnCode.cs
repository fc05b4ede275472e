/*
 * Defines result codes on an int base where OK is 0 and every failure is negative. Failures are
 * grouped by area into number blocks, such as the -20s for printing, the -50s for magnetic
 * operations and the -10000s for the service. Success can be checked by comparing with OK or zero.
 * Casting any int to this enum succeeds, so a code that is not listed simply prints as its number.
 */
namespace Quanolin
{
     public enum ReturnCode :int
    {
        OK                  =   0,

        EUNDEFINED          =   - 1,
        EINTERNAL           =   - 2,
        ECANCELLED          =   - 3,
        EDISABLED           =   - 4,
        EUNSUPPORTED        =   - 5,
        /// <summary>
        /// NOT_SUPPORTED is an alias with the same value as EUNSUPPORTED, -5. The two compare
        /// equal, and ToString or Enum.GetName may return either name for that value.
        /// </summary>
        NOT_SUPPORTED       =   EUNSUPPORTED,
        EPARAMS             =   - 6,
        ETIMEOUT            =   - 7,

        /// <summary>
        /// Session codes start at -10, so -8 and -9 are unused.
        /// </summary>
        SESSION_ETIMEOUT    =   -10,
        SESSION_EBUSY       =   -11,
        SESSION_DISABLED    =   -12,
        SESSION_FAILED      =   -13,
        SESSION_ENABLED     =   -14,

        PRINT_EDATA         =   -20,
        PRINT_NEEDACTION    =   -21,
        PRINT_EMECHANICAL   =   -22,
        PRINT_WAITCARDINSERT =  -23,
        PRINT_WAITCARDEJECT =   -24,
        PRINT_EUNKNOWNRIBBON =  -25,
        PRINT_ENOIMAGE      =   -26,
        PRINT_WSETTING      =   -27,
        PRINT_EJOB          =   -28,
        PRINT_ESESSION      =   -29,

        LAM_ENOCOM          =   -40,
        LAM_EDEVICE         =   -41,
        LAM_ERROR           =   -42,
        LAM_EVALUE          =   -43,

        MAG_ERROR           =   -50,
        MAG_EDATA           =   -51,
        MAG_EBLANK          =   -52,

        PRINTER_ENOCOM      =   -60,
        PRINTER_EREPLY      =   -61,
        PRINTER_EOTHER      =   -62,
        PRINTER_EBUSY       =   -63,
        PRINTER_NOSTATUS    =   -64,
        PRINTER_EMODEL      =   -65,

        PRINTER_NETWORK_ERROR =  -80,
        PRINTER_NETWORK_ECERT =  -81,

        /// <summary>
        /// The card, smart, system, user and sandbox groups start at whole hundreds: -200, -300,
        /// -500, -600 and -700.
        /// </summary>
        CARD_ERROR          =   -200,
        CARD_EINSERTION     =   -201,

        SMART_ERROR         =   -300,
        SMART_ENOCOM        =   -301,
        SMART_ENOCARD       =   -302,
        SMART_EBUSY         =   -303,

        SYSTEM_ERROR        =   -500,
        SYSTEM_EBUSY        =   -501,
        SYSTEM_EFILE        =   -502,

        USER_ERROR          =   -600,
        USER_EUNIDENTIFIED  =   -601,
        USER_EUNAUTHORIZED  =   -602,
        USER_ETIMEOUT       =   -603,
        USER_EINVALID       =   -604,

        SANDBOX_ERROR       =   -700,
        SANDBOX_EBUSY       =   -701,

        SVC_ENOCOM          =   -10000,
        SVC_EREPLY          =   -10001,
        SVC_ERROR           =   -10002,
        SVC_EDATA           =   -10003,
        SVC_NO_EVENT        =   -10004,
        SVC_EEVENT          =   -10005,
        SVC_EACTION         =   -10006,

        HTTP_REPLY_NOT_OK   =   -20000,
        HTTP_EREQUEST_ERROR =   -20001,
        HTTP_EREPLY_FORMAT  =   -20002,
        /// <summary>
        /// HTTP_ERROR is -20500, set apart from the other HTTP codes at -20000 to -20002.
        /// </summary>
        HTTP_ERROR          =   -20500,
    }
}
