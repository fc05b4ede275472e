/*
 * Lists open modes with explicit values from 0 to 2.
 */
namespace Quanolin
{
    public enum OpenMode
    {
        AUTO = 0,
        DIRECT = 1,
        SUPERVISED = 2
    }
}
