/*
 * Selects one side of a card, with FRONT as 0 and BACK as 1.
 */
namespace Quanolin
{
    public enum CardFace
    {
        FRONT = 0,
        BACK = 1
    }
}
