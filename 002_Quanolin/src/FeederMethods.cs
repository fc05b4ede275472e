/*
 * Turns a raw integer into a Feeder, giving UNKNOWN for any value the enum does not define.
 */
namespace Quanolin
{
    public static class FeederMethods
    {
        public static Feeder FromValue(int value)
        {
            if (System.Enum.IsDefined(typeof(Feeder), value))
            {
                return (Feeder)value;
            }
            return Feeder.UNKNOWN;
        }
    }
}
