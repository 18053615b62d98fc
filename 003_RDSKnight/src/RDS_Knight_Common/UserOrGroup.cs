using System;
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.Linq;

namespace RDS_Knight_Common
{
    /// <summary>
    /// A local or domain account, user or group, that settings can be kept for.
    /// </summary>
    public class UserOrGroup
    {
        /// <summary>
        /// The account name alone, e.g. "jdoe".
        /// </summary>
        public string ShortName { get; private set; }

        /// <summary>
        /// The account name with its computer or domain, e.g. "SERVER\jdoe".
        /// </summary>
        public string FullName { get; private set; }

        public bool IsGroup { get; private set; }

        private UserOrGroup(string location, string shortName, bool isGroup)
        {
            ShortName = shortName;
            FullName = location + "\\" + shortName;
            IsGroup = isGroup;
        }

        /// <summary>
        /// Whether the account's stored settings switch the feature kept in that section on.
        /// </summary>
        public bool HasSettings(string section)
        {
            return UserSettings.LoadFor(this).IsEnabled(section);
        }

        public static bool IsInDomain()
        {
            try
            {
                using (new PrincipalContext(ContextType.Domain))
                {
                    return true;
                }
            }
            catch (PrincipalServerDownException)
            {
                return false;
            }
        }

        public static string GetDomainName()
        {
            return Environment.UserDomainName;
        }

        public static List<UserOrGroup> GetAllLocalUsers()
        {
            return Find(ContextType.Machine, context => new UserPrincipal(context), Environment.MachineName, false);
        }

        public static List<UserOrGroup> GetAllLocalGroups()
        {
            return Find(ContextType.Machine, context => new GroupPrincipal(context), Environment.MachineName, true);
        }

        public static List<UserOrGroup> GetAllDomainUsers()
        {
            return Find(ContextType.Domain, context => new UserPrincipal(context), GetDomainName(), false);
        }

        public static List<UserOrGroup> GetAllDomainGroups()
        {
            return Find(ContextType.Domain, context => new GroupPrincipal(context), GetDomainName(), true);
        }

        /// <summary>
        /// The accounts of one kind in one context, sorted by name.
        /// </summary>
        private static List<UserOrGroup> Find(ContextType contextType, Func<PrincipalContext, Principal> filter, string location, bool isGroup)
        {
            using (var context = new PrincipalContext(contextType))
            using (var searcher = new PrincipalSearcher(filter(context)))
            using (PrincipalSearchResult<Principal> results = searcher.FindAll())
            {
                return results.Select(principal => new UserOrGroup(location, principal.SamAccountName, isGroup))
                    .OrderBy(account => account.ShortName, StringComparer.OrdinalIgnoreCase)
                    .ToList();
            }
        }
    }
}
