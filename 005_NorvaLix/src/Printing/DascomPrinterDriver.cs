/*
 * Four enums with explicit values, so integer codes cast directly to members. Each has a member at
 * 0, which makes an unset field read as NO_ERROR, DEFAULT, READY or NO_WARNING. FROM_RIGHT_BOX
 * jumps to 9, leaving 3 to 8 unnamed.
 */
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using System.Linq;
using System.Windows.Forms;

namespace NorvaLix.src.Printing
{
    public enum DASCOM_ERROR
    {
        NO_ERROR = 0,
        ERROR = 1
    }

    public enum DASCOM_FEEDCARDMODE
    {
        DEFAULT = 0,//feed from bottom box
        FROM_TOP_BOX = 1,
        FROM_BOTTOM_BOX = 2,
        FROM_RIGHT_BOX = 9
    }

    public enum DASCOM_MAINSTATUS
    {
        READY = 0,
        UNKNOWN = 1,
        BUSY = 2        
    }

    public enum DASCOM_WARNING
    {
        NO_WARNING = 0,
        FEEDER_EMPTY = 1,
        OTHER_WARNING = 2
    }

}
