/*
 * Maps a raw integer to a Link, returning INVALID for undefined values.
 */
namespace Quanolin
{
    public class LinkMethods
    {
        public static Link FromValue(int value)
        {
            if (System.Enum.IsDefined(typeof(Link), value))
            {
                return (Link)value;
            }
            return Link.INVALID;
        }
    }
}
