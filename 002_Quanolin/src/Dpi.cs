/*
 * Lists resolution choices numbered 0, 1 and 2, so the stored value is an index rather than the
 * dpi.
 */
namespace Quanolin
{
    public enum Dpi
    {
        DPI_300 = 0,
        DPI_600,
        DPI_1200
    }
}
