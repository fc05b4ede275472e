/*
 * Lists output tray values, each a single bit, running from 1 for STANDARD to 256 for LOCKED.
 */
namespace Quanolin
{
    public enum OutputTray
    {
        STANDARD = (1 << 0),
        STANDARDSTANDBY = (1 << 1),
        MANUAL = (1 << 2),
        ERROR = (1 << 3),
        ERRORSTANDBY =(1 << 4),
        EJECT = (1 << 5),
        BEZEL = (1 << 6),
        ERRORSLOT = (1 << 7),
        LOCKED  = (1 << 8)
    }
}
