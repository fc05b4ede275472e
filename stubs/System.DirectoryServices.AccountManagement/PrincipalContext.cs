// Stand-in for System.DirectoryServices.AccountManagement's PrincipalContext, which Mono lacks.
// It is the sign-in service of a Windows domain; there is none here, so the context holds no
// accounts and validates nobody.
namespace System.DirectoryServices.AccountManagement
{
    public class PrincipalContext : IDisposable
    {
        public PrincipalContext(ContextType contextType)
        {
        }

        public PrincipalContext(ContextType contextType, string name)
        {
        }

        public PrincipalContext(ContextType contextType, string name, string userName, string password)
        {
        }

        /// <summary>No domain account exists here, so no user name and password are valid.</summary>
        public bool ValidateCredentials(string userName, string password)
        {
            return false;
        }

        public void Dispose()
        {
        }
    }
}
