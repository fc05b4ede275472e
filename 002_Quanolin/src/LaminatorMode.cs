/*
 * Lists lamination modes as values 1 to 7, with 0 left for unknown.
 */
namespace Quanolin
{
    public enum LaminatorMode
    {
        UNKNOWN = 0,
        EJECT = 1,
        FRONT = 2,
        BACK = 3,
        FRONT_BACK = 4,
        BACK_FRONT = 5,
        FRONT_FLIP = 6,
        BACK_FLIP = 7
    }
}
