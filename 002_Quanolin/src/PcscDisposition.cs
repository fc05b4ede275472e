/*
 * Lists disposition choices with explicit values: NONE 0, LEAVE 1, RESET 2.
 */
namespace Quanolin
{
    public enum PcscDisposition
    {
        NONE = 0,
        LEAVE = 1,
        RESET = 2
    }
}
