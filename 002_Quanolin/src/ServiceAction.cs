/*
 * Each action is one bit, with values 1, 2 and 4, and NONE is 0.
 */
namespace Quanolin
{
    public enum ServiceAction
    {
         NONE = 0,
         OK = (1 << 0),
         RETRY = (1 << 1),
         CANCEL = (1 << 2)
    }
}
