/*
 * Lists scan option keys with explicit numbers from 0 to 5.
 */
namespace Quanolin
{
    public enum ScanOption
    {
        WIDTH = 0,
        HEIGHT = 1,
        DPI = 2,
        CARD_OFFSET = 3,
        CARD_LENGTH = 4,
        CARD_SPEED = 5
    }
}
