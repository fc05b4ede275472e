// Stand-in for System.DirectoryServices.AccountManagement's ContextType, which Mono lacks: the
// kind of directory a PrincipalContext speaks to.
namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType
    {
        Domain
    }
}
