/*
 * Lists input tray options, each a separate single bit with values from 1 up to 64.
 */
namespace Quanolin
{
    public enum InputTray
    {
        FEEDER = (1 << 0),
        MANUAL = (1 << 1),
        MANUALANDCMD = (1 << 2),
        BEZEL = (1 << 3),
        BOTH = (1 << 4),
        NOFEEDER = (1 << 5),
        REAR  = (1 << 6)
    }
}
