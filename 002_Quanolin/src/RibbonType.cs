/*
 * Gives ribbon types explicit, non-sequential codes: small numbers, codes from 100 to 116, codes
 * of 1000 plus an offset, 2000 for CLEAR and -1 for unknown.
 */
namespace Quanolin
{
    public enum RibbonType
    {
         UNKNOWN  = -1,
         YMCKO    =   0,
         /// <summary>
         /// Members are not in numeric order; YMCKOS is 3, while YMCKOK, declared after it, is 4.
         /// </summary>
         YMCKOS   =   3,
         YMCKOS13 =   5,
         YMCKOK   =   4,
         YMCKOKS13 =  9,
         YMCKOKOS = 10,
         YMCKOO   = 13,
         KO       =  1,
         KBLACK   =100,
         KWHITE   =105,
         KRED     =103,
         KGREEN   =102,
         KBLUE    =101,
         KSCRATCH =108,
         KMETALSILVER =107,
         KMETALGOLD   =106,
         KSIGNATURE   =114,
         KWAX     =112,
         KPREMIUM =115,
         KRMS     =116,
         HOLO     = 91,
         SOKO     =12,
         /// <summary>
         /// These values are written as 1000 plus an offset, so YMCFK is 1002 and KBLACK_R is 1100.
         /// </summary>
         YMCFK    = (1000 + 2),
         YMCK     = (1000     ),
         YMCKS    =(1000 + 50),
         YMCKH    = (1000 + 3),
         YMCKI    = (1000 + 4),
         YMCKK    = (1000 + 1),
         YMCKKS   =(1000 + 51),
         YMCKKI   = (1000 + 5),
         KBLACK_R =(1000 + 100),
         CLEAR    = (2000     )
    }
}
