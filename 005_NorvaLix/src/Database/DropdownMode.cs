/*
 * Three dropdown modes: disabled, custom values, or values taken from the database.
 */
namespace NorvaLix.src.Database
{
    public enum DropdownMode
    {
        DISABLED,
        CUSTOM,
        DBVALUES
    }
}
