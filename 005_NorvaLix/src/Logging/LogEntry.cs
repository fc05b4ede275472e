/*
 * Holds a log record as a struct of three public strings for date, component and message, next to
 * LogType and IDO_ERR_ENUM, which are both numbered implicitly from 0. Being a struct, LogEntry is
 * copied on assignment, and its default leaves all three strings null.
 */
using NorvaLix.src.Database;
using NorvaLix.src.Language;


using Oracle.ManagedDataAccess.Client;

using NorvaLix.src.Signotec;
using NorvaLix.src.Logging;

namespace NorvaLix.src.Logging
{
    public struct LogEntry {
        public string LogDate,
                      Component,
                      Message;
    }

    public enum LogType
    {
        ERROR,
        INFO,
        WARNING
    }

    public enum IDO_ERR_ENUM
    {
        //database
        DB_CONNECTION,
        DB_CREATE_DB,
        DB_CREATE_TABLE,

        //encoder
        ENCODER_CONNECTION,
        ENCODER_PREPARE_CODING,
        ENCODER_IAMPLUS,
        ENCODER_SEARCH_CARDS,
        ENCODER_UID_CONVERTER_TOOL,
        ENCODER_READING_FAILED,
        ENCODER_CODING_FAILED,

        //errors reported by xml
        ENCODER_NO_DONGLE,
        ENCODER_NO_CLICKS_LEFT,

    }
}
