/*
 * Members are declared out of numeric order: TOP is 0, BOTTOM 1, TOP_IR 2 and BOTTOM_IR 3.
 */
namespace Quanolin
{
    public enum ScanImage
    {
        TOP = 0,
        TOP_IR = 2,
        BOTTOM = 1,
        BOTTOM_IR = 3,
    }
}
