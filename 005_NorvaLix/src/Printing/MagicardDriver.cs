using System.Windows.Forms;

using NorvaLix.src.Language;

namespace NorvaLix.src.Printing
{
}
