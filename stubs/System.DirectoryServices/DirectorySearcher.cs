// Stand-in for System.DirectoryServices.DirectorySearcher and its results (Windows-only ADSI):
// FindAll binds like ADSI and filters the in-memory directory (InMemoryDirectory) with the
// LDAP search filter below the search root.
using System;
using System.Collections;
using System.Collections.Generic;

namespace System.DirectoryServices
{
    public class DirectorySearcher : IDisposable
    {
        public DirectorySearcher(DirectoryEntry searchRoot, string filter)
        {
            SearchRoot = searchRoot;
            Filter = filter;
        }

        public DirectoryEntry SearchRoot { get; set; }
        public string Filter { get; set; }
        /// <summary>
        /// PageSize is kept but never read; FindAll returns every match in one list.
        /// </summary>
        public int PageSize { get; set; }

        public SearchResultCollection FindAll()
        {
            var domain = SearchRoot.Bind(out string baseDn, out _);
            string scheme = SearchRoot.Path.StartsWith("GC:", StringComparison.OrdinalIgnoreCase) ? "GC://" : "LDAP://";
            var results = new List<SearchResult>();
            foreach (var entry in InMemoryDirectory.Search(domain, baseDn, Filter))
                results.Add(new SearchResult(scheme + entry.DistinguishedName, entry));
            return new SearchResultCollection(results);
        }

        public void Dispose()
        {
        }
    }

    public class SearchResultCollection : ReadOnlyCollectionBase, IDisposable
    {
        internal SearchResultCollection(List<SearchResult> results)
        {
            InnerList.AddRange(results);
        }

        public void Dispose()
        {
        }
    }

    public class SearchResult
    {
        internal SearchResult(string path, InMemoryDirectory.DirectoryObject entry)
        {
            Path = path;
            Properties = new ResultPropertyCollection();
            // Like ADSI, the names come in lower case and adspath is always among them.
            Properties.Add("adspath", new List<object> { path });
            foreach (var property in entry.Properties)
                Properties.Add(property.Key.ToLowerInvariant(), property.Value);
        }

        public string Path { get; }

        public ResultPropertyCollection Properties { get; }
    }

    public class ResultPropertyCollection : DictionaryBase
    {
        internal void Add(string name, List<object> values)
        {
            Dictionary[name] = new ResultPropertyValueCollection(values);
        }

        /// <summary>
        /// A property that the result lacks gives null in this stub, unlike the real collection,
        /// which gives an empty one.
        /// </summary>
        public ResultPropertyValueCollection this[string name] => (ResultPropertyValueCollection)Dictionary[name.ToLowerInvariant()];
    }

    public class ResultPropertyValueCollection : ReadOnlyCollectionBase
    {
        internal ResultPropertyValueCollection(List<object> values)
        {
            InnerList.AddRange(values);
        }

        public object this[int index] => InnerList[index];
    }
}
