// Stand-in for System.DirectoryServices.AccountManagement, which Mono lacks: only the members this
// project calls. It serves this machine's local accounts, read from /etc/passwd and /etc/group:
// the users are root and the accounts of people (uid 1000 and up), the groups all groups. There is
// no domain: a domain context cannot be reached.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType
    {
        Machine,
        Domain
    }

    public class PrincipalServerDownException : Exception
    {
        public PrincipalServerDownException(string message) : base(message)
        {
        }
    }

    public class PrincipalContext : IDisposable
    {
        public PrincipalContext(ContextType contextType)
        {
            if (contextType == ContextType.Domain)
            {
                throw new PrincipalServerDownException("The server could not be contacted: this machine belongs to no domain.");
            }
        }

        public void Dispose()
        {
        }
    }

    public abstract class Principal
    {
        public PrincipalContext Context { get; private set; }

        public string SamAccountName { get; set; }

        protected Principal(PrincipalContext context)
        {
            Context = context;
        }

        internal abstract IEnumerable<Principal> FindAll();

        /// <summary>
        /// The entries of a colon-separated account database: name and numeric id.
        /// </summary>
        internal static IEnumerable<string[]> ReadAccounts(string path)
        {
            return File.ReadAllLines(path).Select(line => line.Split(':')).Where(fields => fields.Length > 2);
        }
    }

    public class UserPrincipal : Principal
    {
        public UserPrincipal(PrincipalContext context) : base(context)
        {
        }

        internal override IEnumerable<Principal> FindAll()
        {
            foreach (string[] fields in ReadAccounts("/etc/passwd"))
            {
                int uid;
                if (int.TryParse(fields[2], out uid) && (uid == 0 || (uid >= 1000 && uid != 65534)))
                {
                    yield return new UserPrincipal(Context) { SamAccountName = fields[0] };
                }
            }
        }
    }

    public class GroupPrincipal : Principal
    {
        public GroupPrincipal(PrincipalContext context) : base(context)
        {
        }

        internal override IEnumerable<Principal> FindAll()
        {
            return ReadAccounts("/etc/group").Select(fields => (Principal)new GroupPrincipal(Context) { SamAccountName = fields[0] });
        }
    }

    public class PrincipalSearchResult<T> : IEnumerable<T>, IDisposable
    {
        private readonly List<T> results;

        internal PrincipalSearchResult(IEnumerable<T> results)
        {
            this.results = results.ToList();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return results.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class PrincipalSearcher : IDisposable
    {
        private readonly Principal queryFilter;

        public PrincipalSearcher(Principal queryFilter)
        {
            this.queryFilter = queryFilter;
        }

        /// <summary>
        /// The principals of the query filter's kind in its context.
        /// </summary>
        public PrincipalSearchResult<Principal> FindAll()
        {
            return new PrincipalSearchResult<Principal>(queryFilter.FindAll());
        }

        public void Dispose()
        {
        }
    }
}
