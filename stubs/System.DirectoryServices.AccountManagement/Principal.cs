// Stand-in for System.DirectoryServices.AccountManagement's Principal, which Mono lacks: an
// account, known by its logon name.
namespace System.DirectoryServices.AccountManagement
{
    public class Principal : IDisposable
    {
        public string SamAccountName { get; protected set; }

        public void Dispose()
        {
        }
    }
}
