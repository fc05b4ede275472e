/*
 * Lists protocol choices with explicit values from 0 to 4.
 */
namespace Quanolin
{
    public enum PcscProtocol
    {
        NONE = 0,
        T0 = 1,
        T1 = 2,
        RAW = 3,
        ANY = 4
    }
}
