/*
 * Lists card types from 0 to 3, with -1 for unknown.
 */
namespace Quanolin
{
     public enum RwCardType
    {
        UNKNOWN = -1,
        MBLACK      = 0,
        MBLUE       = 1,
        CUSTOM_FRONT = 2,
        CUSTOM_DUPLEX = 3
    }
}
