/*
 * Application-wide enums for brands, navigation targets, start-up log entries and worker thread
 * status, plus the message a worker thread reports.
 */
using NorvaLix.src.Colors;
using NorvaLix.src.Cardtypes;
using NorvaLix.src.Language;
using NorvaLix.src.Database;
using System.Windows.Forms;

namespace NorvaLix
{
    public enum BRAND
    {
        /// <summary>
        /// SKY equals TORRINIA (0) and WELSAVO equals FIS (2), so wherever brands are compared by
        /// value they behave exactly as those brands.
        /// </summary>
        TORRINIA, QUANEDEX, FIS, SKY = TORRINIA, WELSAVO = FIS
    }
    public enum NAVIGATION
    {
        DASHBOARD, CARDTYPES, CUSTOMER_DATA, ADD_CUSTOMER, SETTINGS, USER, LOGOUT, LOG, NONE
    }

    enum MainAppLogEntry
    {
        INIT, APP_LOADED
    }

    public enum ThreadStatus
    {
        FEED_CARD,
        ENCODER_CONNECTION_FAIL,
        PREPARE_CODING_FAIL,
        START_CODING,
        CODING_OK,
        CODING_FAIL,
        ERR_ENCODER,
        CODING_CARDID_MAX,
        CODING_VARDATA_MISSING,
        PRINTING,
        PRINT_OK,
        PRINT_FAIL,
        PRINT_QUEUE,
        EJECT_CARD,
        ERR_LOADING_CONFIGURATION,
        ERR_WEBSERVICE,
        ERR_DATABASE,
        ERR_PRINTER_CONNECTION,
        FINISHED,
        GENERAL_PRINTER_ERR,
        NEXT_CARD,
        CODING_FAILCOUNTER,
        ERR_FEEDCARD,
        AUTONUM_FAIL
    };

    /// <summary>
    /// Carries one status, a progress figure, the ID that failed and the sending object.
    /// </summary>
    public struct ThreadMessage
    {
        public ThreadStatus status;
        public int currentProgress;
        public string failedId;
        public object senderObj;
    }
}
