/*
 * Names feeders A to D as values 1 to 4, with 0 meaning unknown.
 */
namespace Quanolin
{
    public enum Feeder
    {
         UNKNOWN = 0,
         A = 1,
         B = 2,
         C = 3,
         D = 4
    }
}
