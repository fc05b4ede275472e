using System.Windows.Forms;
using NorvaLix.src.Database;
using NorvaLix.src.Language;

namespace NorvaLix.src.Printing
{
}
