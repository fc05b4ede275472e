/*
 * Explicit int values 0 to 5; an unset PadModel equals Sigma.
 */
namespace NorvaLix.src.Signotec
{
    public enum PadModel : int
    {
        Sigma = 0,
        Zeta = 1,
        Omega = 2,
        Gamma = 3,
        Delta = 4,
        Alpha = 5
    }
}
