/*
 * Enumerates card positions as explicit int values from 0 to 7.
 */
namespace Quanolin
{
    public enum CardPos
    {
        INSERT = 0,
        INSERTBACK = 1,
        INSERTEJECT = 2,
        EJECT = 3,
        REJECT = 4,
        CONTACT = 5,
        CONTACTLESS = 6,
        SCAN = 7
    }
}
