/*
 * Lists error-handling modes whose explicit numbers are not contiguous, so they must be kept as
 * written.
 */
namespace Quanolin
{
    public enum ErrorManagement
    {
        UNKNOWN  = -1,
        PRINTER  = 0,
        SOFTWARE = 2,
        SUPERVISED = 38
    }
}
