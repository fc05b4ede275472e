/*
 * Lists connection kinds; INVALID is 0 and the rest count up implicitly from 1.
 */
namespace Quanolin
{
    public enum Link
    {
         INVALID = 0,
         TCP,
         USB,
         FILE,
         MODEL
    }
}
