/*
 * Two enums with explicit consecutive values, 0 to 4 and 0 to 8. The zero member of each is also
 * its default, so an unassigned XID8300_RESULT reads as PRIMA4_RES_SUCCESS.
 */
using System.Windows.Forms;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.Logging;

namespace NorvaLix.src.Printing
{
    /* XID8300の動作制御に関する状態値を表す列挙型 */
    public enum XID8300_POSITION
    {
        PRIMA4_POS_RETRANSFER = 0,
        PRIMA4_POS_CONTACT_IC = 1,
        PRIMA4_POS_NO_CONTACT_IC = 2,
        PRIMA4_POS_MG_ENCODER = 3,
        PRIMA4_POS_NG_CARD_OUTLET = 4,
    }

    public enum XID8300_RESULT
    {
        PRIMA4_RES_SUCCESS = 0,
        PRIMA4_RES_BUSY = 1,
        PRIMA4_RES_TARGET_BUSY = 2,
        PRIMA4_RES_BUS_BUSY = 3,
        PRIMA4_RES_TARGET_BUSY2 = 4,
        PRIMA4_RES_TARGET_BUSY3 = 5,
        GENERAL_ERROR = 6,
        MINUS_NUM = 7,
        BELOW_ZERO = 8
    }

}
