/*
 * Track numbers are zero-based: TRACK1 is 0 and TRACK3 is 2.
 */
namespace Quanolin
{
     public enum MagTrackNumber
    {
         TRACK1 = 0,
         TRACK2,
         TRACK3
    }
}
