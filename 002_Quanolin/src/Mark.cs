/*
 * Lists brand values numbered implicitly from 1, so inserting a member shifts the value of every
 * later entry.
 */
namespace Quanolin
{
    public enum Mark
    {
         INVALID = 0,
         Quanolin,
         Prirolix,
         FenlaTo,
         ID_Maker,
         Durable,
         Lorvirix,
         Lorvaro,
         Belnoren,
         BRAVO,
         ATC
    }
}
