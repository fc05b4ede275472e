/*
 * Six values numbered 0 to 5 in declaration order; an unset NAV equals CARDTYPES.
 */
using NorvaLix.src.Language;
using NorvaLix.src.LayoutEditor;
using NorvaLix.src.Printing;
using NorvaLix.src.Signotec;
using System.Windows.Forms;

namespace NorvaLix.src.Settings
{
    public enum NAV
    {
        CARDTYPES,
        HARDWARE,
        CODING,
        SYSTEM,
        PRIVACY,
        PICTURE
    }
}
