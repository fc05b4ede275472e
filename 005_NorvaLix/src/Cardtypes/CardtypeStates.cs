namespace NorvaLix.src.Cardtypes
{
    /// <summary>
    /// State of a UniC10 commission as the service reports it (a number); CommissionsList turns
    /// it into a text colour and an icon.
    /// </summary>
    public enum CardtypeStates
    {
        NORMAL = 0,
        BLOCKED = 1,
        WARNING = 2,
        INACTIVE = 3
    }
}
