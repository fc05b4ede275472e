/*
 * Each value is a character code, so (int)MagCoercivity.PRINTER is 112, the code of 'p'.
 */
namespace Quanolin
{
   public enum MagCoercivity
    {
        PRINTER = 'p',
        AUTO = 'a',
        LOCO = 'l',
        HICO = 'h'
    }
}
