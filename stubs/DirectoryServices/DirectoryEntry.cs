// Stand-in for System.DirectoryServices' DirectoryEntry (ADSI), whose WinNT provider Mono lacks: an entry is bound when
// it is first used. WinNT://<workgroup> is the workgroup as the Windows network's browse list has it: its Computer
// children are this computer (if it is in that workgroup, see stubs/WMI's LocalComputer) and the stand-in computers
// registered in it on the stand-in network (stubs/WMI's Network, WMI_NETWORK); a workgroup that has none of them does not
// exist. LDAP:// needs a domain controller, which this network lacks, so binding fails as it does on a computer of a
// workgroup; errors are COMExceptions with ADSI's HRESULTs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using WMI;

namespace System.DirectoryServices
{
    public class DirectoryEntry : IDisposable
    {
        internal const int DomainNotFound = unchecked((int)0x8007054B);
        internal const int ServerNotOperational = unchecked((int)0x8007203A);
        private const int InvalidSyntax = unchecked((int)0x800401E4);

        public DirectoryEntry(string path)
        {
            Path = path ?? string.Empty;
        }

        internal string Path { get; }

        internal bool IsWinNT => Path.StartsWith("WinNT://", StringComparison.OrdinalIgnoreCase);

        /// <summary>The names after WinNT://, e.g. { "WORKGROUP", "PC1" }.</summary>
        private string[] WinNTNames => Path.Substring("WinNT://".Length).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

        public string Name
        {
            get
            {
                Bind();
                return WinNTNames.LastOrDefault() ?? string.Empty;
            }
        }

        public string SchemaClassName
        {
            get
            {
                Bind();
                var names = WinNTNames;
                return names.Length == 0 ? "Namespace" : names.Length == 1 ? "Domain" : "Computer";
            }
        }

        public DirectoryEntries Children
        {
            get
            {
                Bind();
                var names = WinNTNames;
                if (names.Length != 1)
                    return new DirectoryEntries(new List<DirectoryEntry>());
                return new DirectoryEntries(ComputersOf(names[0]).Select(c => new DirectoryEntry("WinNT://" + names[0] + "/" + c)).ToList());
            }
        }

        /// <summary>The properties read from the directory; the WinNT entries of this network carry none.</summary>
        public PropertyCollection Properties
        {
            get
            {
                Bind();
                return new PropertyCollection();
            }
        }

        /// <summary>This computer, if the workgroup is its own, and the stand-in computers registered in it, by name.</summary>
        private static List<string> ComputersOf(string workgroup)
        {
            var computers = Network.Computers(workgroup).ToList();
            if (workgroup.Equals(LocalComputer.Workgroup, StringComparison.OrdinalIgnoreCase)
                && !computers.Contains(LocalComputer.Name, StringComparer.OrdinalIgnoreCase))
                computers.Add(LocalComputer.Name);
            computers.Sort(StringComparer.OrdinalIgnoreCase);
            return computers;
        }

        /// <summary>Throws the COMException that ADSI gives when the object cannot be bound.</summary>
        internal void Bind()
        {
            if (IsWinNT)
            {
                var names = WinNTNames;
                if (names.Length == 0)
                    return;
                if (names.Length == 1 && ComputersOf(names[0]).Count > 0)
                    return;
                if (names.Length == 2 && ComputersOf(names[0]).Contains(names[1], StringComparer.OrdinalIgnoreCase))
                    return;
                throw new COMException("The specified domain either does not exist or could not be contacted.", DomainNotFound);
            }
            if (Path.StartsWith("LDAP://", StringComparison.OrdinalIgnoreCase))
                throw new COMException("The server is not operational.", ServerNotOperational);
            throw new COMException("Unknown error (0x800401e4)", InvalidSyntax);
        }

        public void Dispose()
        {
        }
    }

    public class DirectoryEntries : IEnumerable
    {
        private readonly List<DirectoryEntry> _entries;

        internal DirectoryEntries(List<DirectoryEntry> entries)
        {
            _entries = entries;
        }

        public IEnumerator GetEnumerator() => _entries.GetEnumerator();
    }

    public class PropertyCollection
    {
        internal PropertyCollection()
        {
        }

        public PropertyValueCollection this[string propertyName] => new PropertyValueCollection();
    }

    /// <summary>The values of a property; an entry's property that has no value gives null.</summary>
    public class PropertyValueCollection
    {
        internal PropertyValueCollection()
        {
        }

        public object Value => null;
    }
}
