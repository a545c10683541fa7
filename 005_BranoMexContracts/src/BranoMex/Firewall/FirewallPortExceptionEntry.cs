using System.Runtime.Serialization;

namespace BranoMex.Firewall
{
	/// <summary>
	/// A Windows Firewall rule that the GUI asks the server to add: it opens a TCP port for one
	/// program or service.
	/// </summary>
	[DataContract]
	public sealed class FirewallPortExceptionEntry
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public string ApplicationPath { get; set; }

		[DataMember]
		public string ServiceName { get; set; }

		[DataMember]
		public int Port { get; set; }

		public FirewallPortExceptionEntry(string name, string description, string applicationPath, string serviceName, int port)
		{
			Name = name;
			Description = description;
			ApplicationPath = applicationPath;
			ServiceName = serviceName;
			Port = port;
		}
	}
}
