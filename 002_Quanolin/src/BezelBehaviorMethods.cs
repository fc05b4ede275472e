/*
 * Converts a raw integer from native calls into a BezelBehavior, mapping any undefined value to
 * UNKNOWN.
 */
namespace Quanolin
{
    public static class BezelBehaviorMethods
    {
        public static BezelBehavior FromValue(int value)
        {
            if (System.Enum.IsDefined(typeof(BezelBehavior), value))
            {
                return (BezelBehavior)value;
            }
            return BezelBehavior.UNKNOWN;
        }
    }
}
