using NorvaLix.src.Database;
using NorvaLix.src.Language;
using System.Windows.Forms;


namespace NorvaLix.src.Printing
{
}
