/*
 * Selection values counted from AUTO at 0. Inside namespace Quanolin, the name Type refers to this
 * enum rather than System.Type, even with using System.
 */
using System;

namespace Quanolin
{
    public enum Type
    {
         AUTO = 0,
         QUANOLIN,
         AVANSIA
    }
}
