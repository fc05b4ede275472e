/*
 * Lists log severities in ascending order, from TRACE at 0 to ERROR at 4.
 */
namespace Quanolin
{
    public enum LogLevel
    {
         TRACE = 0,
         DEBUG,
         INFO,
         WARNING,
         ERROR
    }
}
