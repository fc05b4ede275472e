/*
 * Enumerates what is done with a card at the bezel: reject it, insert it, or nothing.
 */
namespace Quanolin
{
    public enum BezelBehavior
    {
        UNKNOWN = 0,
        REJECT = 1,
        INSERT = 2,
        DONOTHING = 3
    }
}
