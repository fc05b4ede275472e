/*
 * Lists magnetic formats numbered from 1 in declaration order, with 0 meaning unknown.
 */
namespace Quanolin
{
    public enum MagFormat
    {
         UNKNOWN = 0,
         ISO1,
         ISO2,
         ISO3,
         SIPASS,
         CUSTOM2,
         JIS2,
         CUSTOM4
    }
}
