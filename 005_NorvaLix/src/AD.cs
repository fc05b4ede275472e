/*
 * Queries and validates Active Directory accounts through System.DirectoryServices and
 * AccountManagement for the rest of the application. Credential checks, user lookups and the user
 * list read the domain, an optional service account and a group filter from
 * frmMainApp.GetSysConfig().activeDirectoryConfig. With no domainUser set they bind with the
 * process's own credentials; otherwise they bind as that user, with its stored password passed
 * through EncryptHelper.Decrypt. GetGroups instead takes the domain and credentials as arguments.
 * Every public method catches exceptions and returns a fallback value rather than throwing, so
 * callers see failure only through the result and, in some methods, an ErrorLog entry.
 */
using NorvaLix.src.Logging;
using DRAROTIA.Core.Extensions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Linq;

namespace NorvaLix
{
    /// <summary>
    /// Class to check AD Users
    /// </summary>
    public static class ActiveDirectoryWrapper
    {
        /// <summary>
        /// Get the username of currently logged-in user
        /// </summary>
        public static string GetCurrentWindowsUser()
        {
            // Stays empty if UserPrincipal.Current returns null without throwing; only an
            // exception switches the result to the local Environment.UserName.
            string username = "";
            try
            {
                // If building the domain context or reading UserPrincipal.Current throws, the
                // catch below returns the local account name instead.
                PrincipalContext context = new PrincipalContext(ContextType.Domain);

                UserPrincipal user = UserPrincipal.Current;

                if (user != null)
                {
                    // SamAccountName is the logon name without the domain prefix, e.g. jdoe rather
                    // than DOMAIN\jdoe, the same form GetADUsers lists and UserInAD looks up.
                    username = user.SamAccountName;
                }
            }
            catch (Exception ex)
            {
                //Not in AD
                username = Environment.UserName;
            }

            return username;
        }

        /// <summary>
        /// Validate credentials against domain controller
        /// </summary>
        /// <param name="username">AD Username</param>
        /// <param name="password">AD Password</param>
        /// <returns></returns>
        public static bool ValidateLogin(string username, string password)
        {
            // Stays false on any exception, so an unreachable directory looks the same to callers
            // as wrong credentials; the exception is only logged.
            bool ret = false;

            try
            {
                //Check if we need specific user to check AD users
                if (string.IsNullOrEmpty(frmMainApp.GetSysConfig().activeDirectoryConfig.domainUser))
                {
                    // With no configured domainUser, the context binds to the configured domain
                    // with the process's own credentials.
                    using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain, frmMainApp.GetSysConfig().activeDirectoryConfig.domain))
                    {
                        // The context only supplies the connection; the pair checked here is the
                        // caller's username and password, not the account used to bind.
                        ret = ctx.ValidateCredentials(username, password);
                    }
                }
                else
                {
                    // The service-account password is stored encrypted in the config and decrypted
                    // on every call; a decryption failure lands in the catch and the method
                    // returns false.
                    string decPass = EncryptHelper.Decrypt(frmMainApp.GetSysConfig().activeDirectoryConfig.domainPassword);

                    using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain,
                        frmMainApp.GetSysConfig().activeDirectoryConfig.domain,
                        frmMainApp.GetSysConfig().activeDirectoryConfig.domainUser,
                        decPass
                        ))
                    {
                        ret = ctx.ValidateCredentials(username, password);
                    }
                }
            }
            catch (Exception ex)
            {
                // Message, stack trace and exception type are joined into one log line so the
                // failure cause is kept even though callers only get false.
                ErrorLog.CreateEntry("AD Login", string.Format("Error: {0} | Stack: {1} | Typ: {2}", ex.Message, ex.StackTrace, ex.GetType()), LogType.ERROR);
            }

            return ret;
        }

        /// <summary>
        /// Get all AD Groups
        /// </summary>
        /// <param name="domain">Domain to check</param>
        /// <param name="username">Domain User</param>
        /// <param name="password">Domain Password</param>
        /// <returns></returns>
        public static List<ADGroups> GetGroups(string domain, string username = "", string password = "")
        {
            // The list starts with one blank ADGroups (empty groupName, no subgroups). An empty
            // string orders before any non-empty name, so it stays first after sorting, and it is
            // returned alone when the directory cannot be reached.
            List<ADGroups> groups = new List<ADGroups>();
            groups.Add(new ADGroups());

            try
            {
                // An empty username binds with the process's own credentials; otherwise username
                // and password go straight to the DirectoryEntry. Both branches run the same
                // two-level search.
                if (string.IsNullOrEmpty(username))
                {
                    using (DirectoryEntry entry = new DirectoryEntry("LDAP://" + domain))
                    {
                        using (DirectorySearcher searcher = new DirectorySearcher(entry))
                        {
                            // First pass: every organizationalUnit anywhere below the root
                            // (Subtree scope); each one becomes one ADGroups entry.
                            searcher.Filter = "(&(objectClass=organizationalUnit))";
                            searcher.SearchScope = SearchScope.Subtree;

                            using (SearchResultCollection results = searcher.FindAll())
                            foreach (SearchResult result in results)
                            {
                                // A failure while reading one OU or its groups drops only that OU,
                                // and the loop continues with the next result.
                                try
                                {
                                    using (DirectoryEntry entry2 = result.GetDirectoryEntry())
                                    {
                                        // DirectoryEntry.Name is the relative name with its
                                        // prefix, e.g. OU=Sales rather than Sales; the group names
                                        // read below likewise come out as CN=... values.
                                        string groupName = entry2.Name;

                                        ADGroups g = new ADGroups();

                                        g.groupName = groupName;

                                        using (DirectorySearcher subSearch = new DirectorySearcher(entry2))
                                        {
                                            // Second pass: only groups directly inside this OU
                                            // (OneLevel). Groups in nested OUs are not included
                                            // here; those OUs appear as their own entries from the
                                            // subtree search.
                                            subSearch.Filter = "(&(objectClass=group))";
                                            subSearch.SearchScope = SearchScope.OneLevel;

                                            using (SearchResultCollection subResults = subSearch.FindAll())
                                            foreach (SearchResult subResult in subResults)
                                            {
                                                using (DirectoryEntry subEntry = subResult.GetDirectoryEntry())
                                                {
                                                    string subName = subEntry.Name;

                                                    g.subGroups.Add(subName);
                                                }
                                            }
                                        }

                                        // Added only after all of the OU's groups were read, so a
                                        // partly read OU never appears in the result.
                                        groups.Add(g);
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Same two-level search as above, but bound with the supplied username and
                    // password.
                    using (DirectoryEntry entry = new DirectoryEntry("LDAP://" + domain, username, password))
                    {
                        using (DirectorySearcher searcher = new DirectorySearcher(entry))
                        {
                            searcher.Filter = "(&(objectClass=organizationalUnit))";
                            searcher.SearchScope = SearchScope.Subtree;

                            using (SearchResultCollection results = searcher.FindAll())
                            foreach (SearchResult result in results)
                            {
                                try
                                {
                                    using (DirectoryEntry entry2 = result.GetDirectoryEntry())
                                    {
                                        string groupName = entry2.Name;

                                        ADGroups g = new ADGroups();

                                        g.groupName = groupName;

                                        using (DirectorySearcher subSearch = new DirectorySearcher(entry2))
                                        {
                                            subSearch.Filter = "(&(objectClass=group))";
                                            subSearch.SearchScope = SearchScope.OneLevel;

                                            using (SearchResultCollection subResults = subSearch.FindAll())
                                            foreach (SearchResult subResult in subResults)
                                            {
                                                using (DirectoryEntry subEntry = subResult.GetDirectoryEntry())
                                                {
                                                    string subName = subEntry.Name;

                                                    g.subGroups.Add(subName);
                                                }
                                            }
                                        }

                                        groups.Add(g);
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            // groups always holds at least the blank entry, so the sort always runs; OrderBy uses
            // the default string comparer on groupName, which is culture-sensitive.
            if (groups.Count > 0)
            {
                groups = groups.OrderBy(x => x.groupName).ToList();
            }

            return groups;
        }

        /// <summary>
        /// Get All AD Users
        /// </summary>
        /// <returns></returns>
        public static List<string> GetADUsers()
        {
            // Seeded with an empty string, which sorts to the front and is returned alone if the
            // search fails before any user is read.
            List<string> users = new List<string>();
            users.Add("");

            try
            {
                //Check if we need specific user to check AD users
                if (string.IsNullOrEmpty(frmMainApp.GetSysConfig().activeDirectoryConfig.domainUser))
                {
                    using (DirectoryEntry entry = new DirectoryEntry("LDAP://" + frmMainApp.GetSysConfig().activeDirectoryConfig.domain))
                    {
                        //searcher for user
                        using (DirectorySearcher searcher = new DirectorySearcher(entry))
                        {
                            //if group filter is set..use to filter groups
                            if (!string.IsNullOrEmpty(frmMainApp.GetSysConfig().activeDirectoryConfig.groupFilter))
                            {
                                // groupFilter is inserted verbatim as the memberof value, so it
                                // must be a group's full distinguished name, e.g.
                                // CN=Staff,OU=Groups,DC=example,DC=com; memberof matches direct
                                // members only, not members of nested groups.
                                searcher.Filter = "(&(objectClass=user)(objectCategory=person)(memberof=" + frmMainApp.GetSysConfig().activeDirectoryConfig.groupFilter + "))";
                            }
                            else
                            {
                                //get all
                                searcher.Filter = "(&(objectClass=user)(objectCategory=person))";
                            }

                            // Setting PageSize turns on paged retrieval, so results beyond the
                            // server's per-query size limit are still returned across several
                            // pages.
                            searcher.PageSize = 1000;

                            using (SearchResultCollection results = searcher.FindAll())
                            foreach (SearchResult result in results)
                            {
                                try
                                {
                                    using (DirectoryEntry userEntry = result.GetDirectoryEntry())
                                    {
                                        // The as cast yields null when samAccountName is missing
                                        // or not a string, and that null is still added; under the
                                        // default comparer null sorts before the empty seed entry.
                                        string username = userEntry.Properties["samAccountName"].Value as string;
                                        users.Add(username);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failing entry is logged and skipped; the remaining results
                                    // are still collected.
                                    ErrorLog.CreateEntry("Get AD User", ex.Message, LogType.ERROR);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Same user search as above, bound as the configured service account with its
                    // decrypted password.
                    string decPass = EncryptHelper.Decrypt(frmMainApp.GetSysConfig().activeDirectoryConfig.domainPassword);

                    using (DirectoryEntry entry = new DirectoryEntry("LDAP://" + frmMainApp.GetSysConfig().activeDirectoryConfig.domain, frmMainApp.GetSysConfig().activeDirectoryConfig.domainUser, decPass))
                    {
                        //searcher for user
                        using (DirectorySearcher searcher = new DirectorySearcher(entry))
                        {
                            //if group filter is set..use to filter groups
                            if (!string.IsNullOrEmpty(frmMainApp.GetSysConfig().activeDirectoryConfig.groupFilter))
                            {
                                searcher.Filter = "(&(objectClass=user)(objectCategory=person)(memberof=" + frmMainApp.GetSysConfig().activeDirectoryConfig.groupFilter + "))";
                            }
                            else
                            {
                                //get all
                                searcher.Filter = "(&(objectClass=user)(objectCategory=person))";
                            }

                            searcher.PageSize = 1000;

                            using (SearchResultCollection results = searcher.FindAll())
                            foreach (SearchResult result in results)
                            {
                                try
                                {
                                    using (DirectoryEntry userEntry = result.GetDirectoryEntry())
                                    {
                                        string username = userEntry.Properties["samAccountName"].Value as string;
                                        users.Add(username);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ErrorLog.CreateEntry("Get AD User", ex.Message, LogType.ERROR);
                                }
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // A bind, decryption or search failure keeps whatever names were added before it,
                // then falls through to the sort.
                ErrorLog.CreateEntry("Get AD Users", ex.Message, LogType.ERROR);
            }

            if (users.Count > 0)
            {
                // Only sorted; duplicate names, if any, are kept.
                users = users.OrderBy(x => x).ToList();
            }

            return users;
        }

        /// <summary>
        /// Validate if AD User Name is valid
        /// </summary>
        /// <param name="name">Username</param>
        /// <returns></returns>
        public static bool UserInAD(string name)
        {
            // Returned only when an exception escapes the lookup, since both branches return
            // directly from inside their using blocks, after disposing the principal and context.
            bool ret = false;

            try
            {
                //Check if we need specific user to check AD users
                if (string.IsNullOrEmpty(frmMainApp.GetSysConfig().activeDirectoryConfig.domainUser))
                {
                    using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain, frmMainApp.GetSysConfig().activeDirectoryConfig.domain))
                    {
                        // FindByIdentity matches the exact SamAccountName. No match returns null
                        // and so false; a name matching more than one principal throws, which also
                        // ends as false through the catch.
                        using (UserPrincipal user = UserPrincipal.FindByIdentity(ctx, IdentityType.SamAccountName, name))
                        {
                            return (user != null);
                        }
                    }
                }
                else
                {
                    string decPass = EncryptHelper.Decrypt(frmMainApp.GetSysConfig().activeDirectoryConfig.domainPassword);

                    using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain,
                        frmMainApp.GetSysConfig().activeDirectoryConfig.domain,
                        frmMainApp.GetSysConfig().activeDirectoryConfig.domainUser,
                        decPass))
                    {
                        // Same lookup as above, through a context bound as the configured service
                        // account.
                        using (UserPrincipal user = UserPrincipal.FindByIdentity(ctx, IdentityType.SamAccountName, name))
                        {
                            return (user != null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }

            return ret;
        }

    }

    /// <summary>
    /// AD Group model that store groupname + Parent 1 level lower (departments) groups that are relted to it
    /// </summary>
    public class ADGroups
    {
        /// <summary>
        /// Relative name of the OU as read from DirectoryEntry.Name, e.g. OU=Sales; empty for the
        /// seed entry GetGroups adds.
        /// </summary>
        public string groupName;
        /// <summary>
        /// Relative names of the groups sitting directly in that OU, in the order the directory
        /// returned them; this list is never sorted.
        /// </summary>
        public List<string> subGroups;

        public ADGroups()
        {
            // Both fields start non-null, so GetGroups can call subGroups.Add directly and sort by
            // groupName without null checks.
            subGroups = new List<string>();
            groupName = "";
        }
    }
}
