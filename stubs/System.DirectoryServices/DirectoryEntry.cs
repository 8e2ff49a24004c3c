// Stand-in for System.DirectoryServices.DirectoryEntry (Windows-only ADSI): an entry of the
// in-memory directory (InMemoryDirectory). Like ADSI, construction does not contact the
// directory; RefreshCache, NativeObject and Properties bind and throw on a bad server or password.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace System.DirectoryServices
{
    /// <summary>
    /// Only three of ADSI's flags, with their real values; the stub never reads AuthenticationType,
    /// and binding is the same whichever flags are set.
    /// </summary>
    [Flags]
    public enum AuthenticationTypes
    {
        None = 0,
        Secure = 1,
        ReadonlyServer = 4,
    }

    public class DirectoryEntry : IDisposable
    {
        public DirectoryEntry(string path)
        {
            Path = path;
        }

        public DirectoryEntry(string path, string username, string password) : this(path)
        {
            Username = username;
            Password = password;
        }

        public string Path { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public AuthenticationTypes AuthenticationType { get; set; } = AuthenticationTypes.Secure;

        /// <summary>The relative name: the last part of the path, e.g. "RootDSE" or "DC=praxis".</summary>
        public string Name
        {
            get
            {
                string rest = Path ?? string.Empty;
                int scheme = rest.IndexOf("://", StringComparison.Ordinal);
                if (scheme >= 0) rest = rest.Substring(scheme + 3);
                rest = rest.Substring(rest.LastIndexOf('/') + 1);
                return rest.Split(',')[0];
            }
        }

        internal InMemoryDirectory.DirectoryDomain Bind(out string baseDn, out bool rootDse)
        {
            return InMemoryDirectory.Bind(Path, Username, Password, out baseDn, out rootDse);
        }

        public void RefreshCache()
        {
            Bind(out _, out _);
        }

        /// <summary>The bound directory object (ADSI gives its COM object here).</summary>
        public object NativeObject
        {
            // This stub gives a string, not a COM object: "RootDSE" for the root DSE, otherwise
            // the base DN or the domain's naming context.
            get
            {
                var domain = Bind(out string baseDn, out bool rootDse);
                return rootDse ? "RootDSE" : baseDn ?? domain.NamingContext;
            }
        }

        public PropertyCollection Properties
        {
            // A real entry carries all its attributes; here only defaultNamingContext and
            // dnsHostName come for RootDSE, otherwise only distinguishedName.
            get
            {
                var domain = Bind(out string baseDn, out bool rootDse);
                var properties = new PropertyCollection();
                if (rootDse)
                {
                    properties.Add("defaultNamingContext", domain.NamingContext);
                    properties.Add("dnsHostName", domain.Name);
                }
                else
                {
                    properties.Add("distinguishedName", baseDn ?? domain.NamingContext);
                }
                return properties;
            }
        }

        public static bool Exists(string path)
        {
            return InMemoryDirectory.Resolve(path, out _, out _) != null;
        }

        public void Dispose()
        {
        }
    }

    public class PropertyCollection
    {
        private readonly Dictionary<string, PropertyValueCollection> _Values = new Dictionary<string, PropertyValueCollection>(StringComparer.OrdinalIgnoreCase);

        internal void Add(string name, object value)
        {
            _Values[name] = new PropertyValueCollection(new List<object> { value });
        }

        public PropertyValueCollection this[string propertyName] =>
            _Values.TryGetValue(propertyName, out var values) ? values : new PropertyValueCollection(new List<object>());
    }

    public class PropertyValueCollection : IEnumerable
    {
        private readonly List<object> _Values;

        internal PropertyValueCollection(List<object> values)
        {
            _Values = values;
        }

        public int Count => _Values.Count;

        public object this[int index] => _Values[index];

        public IEnumerator GetEnumerator() => _Values.GetEnumerator();
    }
}
