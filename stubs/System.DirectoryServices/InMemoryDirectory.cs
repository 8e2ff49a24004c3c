// Stand-in for the Active Directory server behind System.DirectoryServices (a Windows-only sign-in
// service): a small in-memory directory of domains and their entries that a run or test fills.
// DirectoryEntry, DirectorySearcher and Domain answer from it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace System.DirectoryServices
{
    public static class InMemoryDirectory
    {
        internal sealed class DirectoryDomain
        {
            public string Name;
            public string NamingContext;
            public readonly List<DirectoryObject> Entries = new List<DirectoryObject>();
        }

        internal sealed class DirectoryObject
        {
            public string DistinguishedName;
            public string Password;
            public readonly Dictionary<string, List<object>> Properties = new Dictionary<string, List<object>>(StringComparer.OrdinalIgnoreCase);
            public override string ToString() => DistinguishedName;
        }

        private static readonly Dictionary<string, DirectoryDomain> _Domains = new Dictionary<string, DirectoryDomain>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The domain this machine is joined to; null when it is joined to none.</summary>
        public static string CurrentDomain { get; set; }

        public static void Clear()
        {
            lock (_Domains) { _Domains.Clear(); }
            CurrentDomain = null;
        }

        /// <summary>Adds a domain such as "praxis.local"; its naming context is "DC=praxis,DC=local".</summary>
        public static void AddDomain(string name)
        {
            lock (_Domains)
            {
                _Domains[name] = new DirectoryDomain
                {
                    Name = name,
                    NamingContext = string.Join(",", name.Split('.').Select(part => "DC=" + part)),
                };
            }
        }

        /// <summary>
        /// Adds an object under a domain. Each property may carry several values (string, int, long,
        /// bool, DateTime or byte[]). A password makes the object a principal that can bind.
        /// </summary>
        public static void AddEntry(string domain, string distinguishedName, string password, IDictionary<string, object[]> properties)
        {
            var entry = new DirectoryObject { DistinguishedName = distinguishedName, Password = password };
            foreach (var property in properties)
                entry.Properties[property.Key] = new List<object>(property.Value);
            // Only the given properties and distinguishedName are stored; unlike an AD server,
            // nothing such as objectClass or objectGUID is added by itself, so an entry without
            // objectClass does not match the default filter "(objectClass=*)".
            entry.Properties["distinguishedname"] = new List<object> { distinguishedName };
            lock (_Domains) { _Domains[domain].Entries.Add(entry); }
        }

        /// <summary>
        /// Resolves "GC://praxis.local", "LDAP://DC=praxis,DC=local" and "LDAP://RootDSE" to a
        /// domain and the base DN; null when no such domain is known.
        /// </summary>
        internal static DirectoryDomain Resolve(string path, out string baseDn, out bool rootDse)
        {
            baseDn = null;
            rootDse = false;
            if (string.IsNullOrEmpty(path)) return null;

            string rest = path;
            int scheme = rest.IndexOf("://", StringComparison.Ordinal);
            if (scheme >= 0) rest = rest.Substring(scheme + 3);

            lock (_Domains)
            {
                if (string.Equals(rest, "RootDSE", StringComparison.OrdinalIgnoreCase))
                {
                    rootDse = true;
                    return CurrentDomain != null && _Domains.TryGetValue(CurrentDomain, out var current) ? current : null;
                }

                string server = rest;
                // A server part resolves only when it equals a known domain's name; a domain
                // controller's host name, which a real server also accepts, finds no domain here.
                if (rest.Contains("="))
                {
                    server = null;
                    baseDn = rest;
                }

                if (server != null && _Domains.TryGetValue(server, out var byName))
                {
                    baseDn ??= byName.NamingContext;
                    return byName;
                }

                string dn = baseDn;
                var byContext = _Domains.Values.FirstOrDefault(d => dn != null && dn.EndsWith(d.NamingContext, StringComparison.OrdinalIgnoreCase));
                return byContext;
            }
        }

        /// <summary>
        /// Binds as the given user (sAMAccountName, user principal name or DOMAIN\name); without a
        /// user name the bind runs as the process identity. A wrong password or unknown server throws
        /// as ADSI does.
        /// </summary>
        internal static DirectoryDomain Bind(string path, string username, string password, out string baseDn, out bool rootDse)
        {
            var domain = Resolve(path, out baseDn, out rootDse);
            if (domain == null)
                throw new COMException("The server is not operational.", unchecked((int)0x8007203A));
            if (string.IsNullOrEmpty(username)) return domain;

            // Only the part after the backslash is matched, and the DOMAIN part is not compared
            // with the bound domain; only entries that were given a password can bind.
            string account = username.Contains("\\") ? username.Substring(username.IndexOf('\\') + 1) : username;
            DirectoryObject user;
            lock (_Domains)
            {
                user = domain.Entries.FirstOrDefault(e => e.Password != null &&
                    (HasValue(e, "samaccountname", account) || HasValue(e, "userprincipalname", account)));
            }
            if (user == null || user.Password != password)
                throw new COMException("The user name or password is incorrect.", unchecked((int)0x8007052E));
            return domain;
        }

        internal static List<DirectoryObject> Search(DirectoryDomain domain, string baseDn, string filter)
        {
            int pos = 0;
            var predicate = ParseFilter(filter ?? "(objectClass=*)", ref pos);
            lock (_Domains)
            {
                return domain.Entries
                    .Where(e => baseDn == null || e.DistinguishedName.EndsWith(baseDn, StringComparison.OrdinalIgnoreCase))
                    .Where(predicate)
                    .ToList();
            }
        }

        private static bool HasValue(DirectoryObject entry, string attribute, string value)
        {
            return entry.Properties.TryGetValue(attribute, out var values) &&
                values.Any(v => string.Equals(Convert.ToString(v), value, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>LDAP search filter (RFC 4515): &amp;, |, equality with * wildcards and \xx escapes.</summary>
        private static Func<DirectoryObject, bool> ParseFilter(string filter, ref int pos)
        {
            // Only "&", "|" and equality items with "*" wildcards and \xx escapes are understood
            // here; the "!", ">=", "<=" and "~=" items that RFC 4515 also defines are not.
            if (filter[pos] != '(') throw new ArgumentException("Invalid search filter: " + filter);
            pos++;
            Func<DirectoryObject, bool> result;
            char op = filter[pos];
            if (op == '&' || op == '|')
            {
                pos++;
                var parts = new List<Func<DirectoryObject, bool>>();
                while (filter[pos] == '(') parts.Add(ParseFilter(filter, ref pos));
                if (op == '&') result = e => parts.All(p => p(e));
                else result = e => parts.Any(p => p(e));
            }
            else
            {
                int end = filter.IndexOf(')', pos);
                string item = filter.Substring(pos, end - pos);
                pos = end;
                int eq = item.IndexOf('=');
                string attribute = item.Substring(0, eq);
                string value = item.Substring(eq + 1);
                var pattern = new StringBuilder("^");
                foreach (string piece in value.Split('*'))
                    pattern.Append(System.Text.RegularExpressions.Regex.Escape(Unescape(piece))).Append(".*");
                pattern.Length -= 2;
                var regex = new System.Text.RegularExpressions.Regex(pattern.Append('$').ToString(), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = e => e.Properties.TryGetValue(attribute, out var values) && values.Any(v => regex.IsMatch(Convert.ToString(v)));
            }
            if (filter[pos] != ')') throw new ArgumentException("Invalid search filter: " + filter);
            pos++;
            return result;
        }

        private static string Unescape(string value)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 2 < value.Length)
                {
                    sb.Append((char)Convert.ToInt32(value.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else sb.Append(value[i]);
            }
            return sb.ToString();
        }
    }
}
