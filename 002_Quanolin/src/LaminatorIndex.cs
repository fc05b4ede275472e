/*
 * Picks a laminator: SELF is 0, then FIRST is 1 and SECOND is 2.
 */
namespace Quanolin
{
    public enum LaminatorIndex
    {
        SELF = 0,
        FIRST = 1,
        SECOND = 2
    }
}
