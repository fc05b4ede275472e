// Stand-in for System.DirectoryServices.AccountManagement's UserPrincipal, which Mono lacks. With
// no domain here, the only user is the local account running the program, and no name is found
// in the (absent) domain.
namespace System.DirectoryServices.AccountManagement
{
    public class UserPrincipal : Principal
    {
        /// <summary>The local account the program runs under.</summary>
        public static UserPrincipal Current => new UserPrincipal { SamAccountName = Environment.UserName };

        /// <summary>The domain holds no accounts here, so no name is found (null).</summary>
        public static UserPrincipal FindByIdentity(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            return null;
        }
    }
}
