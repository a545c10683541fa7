// Stand-in for System.DirectoryServices' DirectorySearcher: searching needs LDAP and so a domain controller, which the
// stand-in network lacks. As on a computer of a workgroup, FindAll fails: without a root there is no domain ("The
// specified domain either does not exist or could not be contacted."), an LDAP root cannot be bound ("The server is not
// operational."), and the WinNT provider does not search.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.InteropServices;

namespace System.DirectoryServices
{
    public enum SearchScope
    {
        Base = 0,
        OneLevel = 1,
        Subtree = 2
    }

    public class DirectorySearcher : IDisposable
    {
        public DirectorySearcher(DirectoryEntry searchRoot)
        {
            SearchRoot = searchRoot;
        }

        public DirectorySearcher(string filter)
        {
            Filter = filter;
        }

        public string Filter { get; set; } = "(objectClass=*)";
        public DirectoryEntry SearchRoot { get; set; }
        public SearchScope SearchScope { get; set; } = SearchScope.Subtree;
        public StringCollection PropertiesToLoad { get; } = new StringCollection();

        public SearchResultCollection FindAll()
        {
            if (SearchRoot == null)
                throw new COMException("The specified domain either does not exist or could not be contacted.", DirectoryEntry.DomainNotFound);
            if (SearchRoot.IsWinNT)
                throw new NotSupportedException("The provider does not support searching and cannot search " + SearchRoot.Path + ".");
            SearchRoot.Bind();
            return new SearchResultCollection(new List<SearchResult>());
        }

        public void Dispose()
        {
        }
    }

    public class SearchResultCollection : IEnumerable, IDisposable
    {
        private readonly List<SearchResult> _results;

        internal SearchResultCollection(List<SearchResult> results)
        {
            _results = results;
        }

        public IEnumerator GetEnumerator() => _results.GetEnumerator();

        public void Dispose()
        {
        }
    }

    public class SearchResult
    {
        private readonly string _path;

        internal SearchResult(string path)
        {
            _path = path;
        }

        public DirectoryEntry GetDirectoryEntry() => new DirectoryEntry(_path);
    }
}
