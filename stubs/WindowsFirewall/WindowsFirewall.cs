using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

// Stand-in for the COM reference "NetFwTypeLib" (the Windows Firewall's type library in FirewallAPI.dll): the
// interfaces of the policy, its rule collection and a rule with the members FirewallManager (server) and
// FirewallUtility (console) call, with the type library's ids, and the coclasses NetFwPolicy2 and NetFwRule. Mono
// cannot activate COM objects and this machine has no Windows Firewall, so the coclasses are managed classes: the
// firewall's rules are one XML file, WINDOWS_FIREWALL/rules.xml (default: WindowsFirewall in the temporary folder),
// that every program of the machine shares. A new firewall holds the predefined group File and Printer Sharing
// ("@FirewallAPI.dll,-28502"), disabled. The stand-in's rules apply to every profile, and the machine is on one
// private network. Rules read from the collection are copies: changing them does not change the firewall.
namespace NetFwTypeLib
{
	public enum NET_FW_RULE_DIRECTION_
	{
		NET_FW_RULE_DIR_IN = 1,
		NET_FW_RULE_DIR_OUT = 2
	}

	public enum NET_FW_ACTION_
	{
		NET_FW_ACTION_BLOCK = 0,
		NET_FW_ACTION_ALLOW = 1
	}

	[ComImport, Guid("98325047-C671-4174-8D81-DEFCD3F03186"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface INetFwPolicy2
	{
		/// <summary>The profiles (NET_FW_PROFILE_TYPE2_ bits) of the networks the machine is on.</summary>
		[DispId(1)]
		int CurrentProfileTypes { get; }

		[DispId(7)]
		INetFwRules Rules { get; }

		[DispId(9)]
		void EnableRuleGroup(int profileTypesBitmask, string group, bool enable);
	}

	[ComImport, Guid("9C4C6277-5027-441E-AFAE-CA1F542DA009"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface INetFwRules : IEnumerable
	{
		[DispId(2)]
		void Add(INetFwRule rule);

		[DispId(-4)]
		new IEnumerator GetEnumerator();
	}

	[ComImport, Guid("AF230D27-BABA-4E42-ACED-F524F22CFCE2"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface INetFwRule
	{
		[DispId(1)] string Name { get; set; }
		[DispId(2)] string Description { get; set; }
		[DispId(3)] string ApplicationName { get; set; }
		[DispId(4)] string serviceName { get; set; }
		[DispId(5)] int Protocol { get; set; }
		[DispId(6)] string LocalPorts { get; set; }
		[DispId(11)] NET_FW_RULE_DIRECTION_ Direction { get; set; }
		[DispId(14)] bool Enabled { get; set; }
		[DispId(15)] string Grouping { get; set; }
		[DispId(18)] NET_FW_ACTION_ Action { get; set; }
	}

	[ComImport, Guid("98325047-C671-4174-8D81-DEFCD3F03186")]
	[CoClass(typeof(NetFwPolicy2Class))]
	public interface NetFwPolicy2 : INetFwPolicy2
	{
	}

	[ComImport, Guid("AF230D27-BABA-4E42-ACED-F524F22CFCE2")]
	[CoClass(typeof(NetFwRuleClass))]
	public interface NetFwRule : INetFwRule
	{
	}

	/// <summary>The firewall's policy; making it opens the machine's rules (and creates a new firewall's).</summary>
	public class NetFwPolicy2Class : NetFwPolicy2
	{
		const int ProfilePrivate = 2;
		const int ProfileAll = 0x7FFFFFFF;

		readonly RuleStore store = new RuleStore();

		public NetFwPolicy2Class()
		{
			store.Load();
		}

		public int CurrentProfileTypes => ProfilePrivate;

		public INetFwRules Rules => new RuleCollection(store);

		/// <summary>Enables or disables every rule whose Grouping is the group, for the given profiles.</summary>
		public void EnableRuleGroup(int profileTypesBitmask, string group, bool enable)
		{
			if ((profileTypesBitmask & ProfileAll) == 0)
				throw new ArgumentException("No profile is given.", nameof(profileTypesBitmask));
			store.Change(rules =>
			{
				foreach (var rule in rules.Where(r => string.Equals(r.Grouping, group, StringComparison.OrdinalIgnoreCase)))
					rule.Enabled = enable;
			});
		}
	}

	/// <summary>A rule that is not yet in the firewall, or a copy of one read from it.</summary>
	public class NetFwRuleClass : NetFwRule
	{
		public string Name { get; set; }
		public string Description { get; set; }
		public string ApplicationName { get; set; }
		public string serviceName { get; set; }
		/// <summary>NET_FW_IP_PROTOCOL_: 6 TCP, 17 UDP, 256 any (the default).</summary>
		public int Protocol { get; set; } = 256;
		public string LocalPorts { get; set; }
		public NET_FW_RULE_DIRECTION_ Direction { get; set; } = NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN;
		public bool Enabled { get; set; }
		public string Grouping { get; set; }
		public NET_FW_ACTION_ Action { get; set; } = NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
	}

	class RuleCollection : INetFwRules
	{
		readonly RuleStore store;

		internal RuleCollection(RuleStore store) { this.store = store; }

		/// <summary>Adds a copy of the rule to the firewall (as on Windows, names need not be unique).</summary>
		public void Add(INetFwRule rule)
		{
			if (string.IsNullOrEmpty(rule.Name))
				throw new ArgumentException("A rule needs a name.", nameof(rule));
			store.Change(rules => rules.Add(RuleStore.Copy(rule)));
		}

		public IEnumerator GetEnumerator() => store.Load().GetEnumerator();
	}

	/// <summary>The machine's rules: one Rule element per rule in rules.xml.</summary>
	class RuleStore
	{
		const string FileAndPrinterSharing = "@FirewallAPI.dll,-28502";
		static readonly object Lock = new object();

		static string Folder
		{
			get
			{
				var folder = Environment.GetEnvironmentVariable("WINDOWS_FIREWALL");
				return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "WindowsFirewall") : folder;
			}
		}

		readonly string file = Path.Combine(Folder, "rules.xml");

		/// <summary>The rules; a new firewall starts with its predefined rules.</summary>
		internal List<NetFwRuleClass> Load()
		{
			lock (Lock)
			{
				if (!File.Exists(file))
					Save(new List<NetFwRuleClass>
					{
						Predefined("File and Printer Sharing (SMB-In)", 6, "445", "System"),
						Predefined("File and Printer Sharing (NB-Session-In)", 6, "139", "System"),
						Predefined("File and Printer Sharing (NB-Name-In)", 17, "137", "System"),
						Predefined("File and Printer Sharing (NB-Datagram-In)", 17, "138", "System")
					});
				return XDocument.Load(file).Root.Elements("Rule").Select(e => new NetFwRuleClass
				{
					Name = (string)e.Attribute("Name"),
					Description = (string)e.Attribute("Description"),
					ApplicationName = (string)e.Attribute("ApplicationName"),
					serviceName = (string)e.Attribute("ServiceName"),
					Protocol = (int)e.Attribute("Protocol"),
					LocalPorts = (string)e.Attribute("LocalPorts"),
					Direction = (NET_FW_RULE_DIRECTION_)Enum.Parse(typeof(NET_FW_RULE_DIRECTION_), (string)e.Attribute("Direction")),
					Action = (NET_FW_ACTION_)Enum.Parse(typeof(NET_FW_ACTION_), (string)e.Attribute("Action")),
					Enabled = (bool)e.Attribute("Enabled"),
					Grouping = (string)e.Attribute("Grouping")
				}).ToList();
			}
		}

		/// <summary>Reads the rules, changes them and writes them back.</summary>
		internal void Change(Action<List<NetFwRuleClass>> change)
		{
			lock (Lock)
			{
				var rules = Load();
				change(rules);
				Save(rules);
			}
		}

		internal static NetFwRuleClass Copy(INetFwRule rule) => new NetFwRuleClass
		{
			Name = rule.Name, Description = rule.Description, ApplicationName = rule.ApplicationName, serviceName = rule.serviceName,
			Protocol = rule.Protocol, LocalPorts = rule.LocalPorts, Direction = rule.Direction, Action = rule.Action,
			Enabled = rule.Enabled, Grouping = rule.Grouping
		};

		void Save(List<NetFwRuleClass> rules)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			var temporary = file + ".new";
			new XDocument(new XElement("Rules", rules.Select(r => new XElement("Rule",
				new XAttribute("Name", r.Name),
				Optional("Description", r.Description),
				Optional("ApplicationName", r.ApplicationName),
				Optional("ServiceName", r.serviceName),
				new XAttribute("Protocol", r.Protocol),
				Optional("LocalPorts", r.LocalPorts),
				new XAttribute("Direction", r.Direction),
				new XAttribute("Action", r.Action),
				new XAttribute("Enabled", r.Enabled),
				Optional("Grouping", r.Grouping))))).Save(temporary);
			// Renamed into place, so that another program never reads a half-written file.
			if (File.Exists(file))
				File.Replace(temporary, file, null);
			else
				File.Move(temporary, file);
		}

		static XAttribute Optional(string name, string value) => value == null ? null : new XAttribute(name, value);

		static NetFwRuleClass Predefined(string name, int protocol, string localPorts, string applicationName) => new NetFwRuleClass
		{
			Name = name, ApplicationName = applicationName, Protocol = protocol, LocalPorts = localPorts, Grouping = FileAndPrinterSharing
		};
	}
}
