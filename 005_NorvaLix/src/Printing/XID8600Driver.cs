using NorvaLix.src.Database;
using NorvaLix.src.Language;
using System.Windows.Forms;
using NorvaLix.src.Logging;

namespace NorvaLix.src.Printing
{
}
