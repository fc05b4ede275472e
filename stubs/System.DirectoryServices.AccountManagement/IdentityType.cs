// Stand-in for System.DirectoryServices.AccountManagement's IdentityType, which Mono lacks: how
// FindByIdentity reads the name it is given.
namespace System.DirectoryServices.AccountManagement
{
    public enum IdentityType
    {
        SamAccountName
    }
}
