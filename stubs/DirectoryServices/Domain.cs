// Stand-in for System.DirectoryServices.ActiveDirectory's Domain: this computer is in a workgroup (stubs/WMI's
// LocalComputer) and the stand-in network has no domain controller, so, as on such a computer, the current domain and
// the computer's domain are not found (ActiveDirectoryObjectNotFoundException).
namespace System.DirectoryServices.ActiveDirectory
{
    public class ActiveDirectoryObjectNotFoundException : Exception
    {
        public ActiveDirectoryObjectNotFoundException(string message, Type type, string name)
            : base(message)
        {
            Type = type;
            Name = name;
        }

        public Type Type { get; }
        public string Name { get; }
    }

    public class Domain : IDisposable
    {
        private Domain(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public static Domain GetCurrentDomain()
        {
            throw new ActiveDirectoryObjectNotFoundException("Current security context is not associated with an Active Directory domain or forest.", typeof(Domain), null);
        }

        public static Domain GetComputerDomain()
        {
            throw new ActiveDirectoryObjectNotFoundException("The local computer is not joined to a domain or the domain cannot be contacted.", typeof(Domain), null);
        }

        public DirectoryEntry GetDirectoryEntry() => new DirectoryEntry("LDAP://" + Name);

        public void Dispose()
        {
        }
    }
}
