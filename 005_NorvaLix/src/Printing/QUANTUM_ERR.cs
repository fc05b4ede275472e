/*
 * Lists error codes as an enum whose explicit values run from 1 to 31 without gaps, so a numeric
 * code casts straight to its member. No member is 0, so default(QUANTUM_ERR), a cast of 0, or any
 * number above 31 yields an unnamed value for which Enum.IsDefined returns false.
 */
using System.Windows.Forms;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.LayoutEditor;
using NorvaLix.src.Logging;

namespace NorvaLix.src.Printing
{
    public enum QUANTUM_ERR
    {
        ERR_WRITE_PEBBLE_FAILED = 1,
        ERR_READ_PEBBLE_FAILED = 2,
        ERR_ERROR_UNKNOW = 3,
        ERR_ERROR_CDE = 4,
        ERR_ERROR_PARAMETRES = 5,
        ERR_NEED_CLEANING = 6,
        ERR_ERROR_TIMEOUT = 7,

        /*Card stack related errors*/
        ERR_ERROR_STACKER = 8,
        ERR_STACKER_FULL = 9,
        ERR_NO_STACKER = 10,

        /*Header printer related errors*/
        ERR_ERROR_HEAD = 11,
        ERR_COVER_OPEN = 12,



        /*Other General errors*/
        ERR_RECEPT_OPEN = 13,
        ERR_FEEDER_EMPTY = 14,
        ERR_ERROR_RIBBON = 15,
        ERR_OPT_NOT_AVAILABLE = 16,
        ERR_ERROR_MAGN_CHEKSUM = 17,
        ERR_ERROR_MAGN_DATA = 18,
        ERR_ERROR_BLANK_TRACK = 19,
        ERR_ERROR_MAGN = 20,
        ERR_ERR_LAMI = 21,
        ERR_ERR_NO_RIB_LAMI = 22,
        ERR_ERR_RIB_LAMI = 23,
        ERR_ERR_REJECT_BOX = 24,
        ERR_ERR_NO_MODULE = 25,
        ERR_NO_FEEDER = 26,
        ERR_ERR_FLIP = 27,
        ERR_ERR_REMOVE_CARD = 28,
        ERR_UNKNOWN_REPLY = 29,
        ERR_READ_COUNTER = 30,
        ERR_ISSUE_CARD = 31
    }
}
