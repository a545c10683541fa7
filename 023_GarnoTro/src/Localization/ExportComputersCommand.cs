/*
 * Supplies the export command's help texts, its missing-file error and the labels for exported
 * computer properties, grouped into regions and all placed in the ExportComputersCommand section.
 * The properties region mixes short status words with property labels whose display text often
 * differs from the key, so searching by key and by visible text gives different results.
 */
namespace GarnoTro.Localization {
	using BranoMex.Localization;

	public static class ExportComputersCommand {

		#region commands

		public static readonly LocalString ShortDescription = new LocalString {Key = "ShortDescription", DefaultValue = "Exports computers. ", Section = typeof(ExportComputersCommand).Name};

		/// <summary>
		/// The example passes TARGETFILE as a quoted full path ending in .csv, the argument whose
		/// absence TargetFileNotSpecified reports.
		/// </summary>
		public static readonly LocalString LongDescription = new LocalString { Key = "LongDescription", DefaultValue = "Exports computers and their properties as a CSV file.\r\n Example:\r\nEXPORT PASSWORD=password TARGETFILE=\"C:\\Users\\Admin\\Desktop\\Computers.csv\"", Section = typeof(ExportComputersCommand).Name };

		#endregion

		#region errors

		/// <summary>
		/// The missing target file is the only error this class defines.
		/// </summary>
		public static readonly LocalString TargetFileNotSpecified = new LocalString {Key = "TargetFileNotSpecified", DefaultValue = "File was not specified.", Section = typeof(ExportComputersCommand).Name};

		#endregion



		#region properties

		/// <summary>
		/// Error, Online, Connected, Offline and NeverStatus are single status words rather than
		/// property labels; NeverStatus displays Never.
		/// </summary>
		public static readonly LocalString Error = new LocalString {Key = "Error", DefaultValue = "Error", Section = typeof(ExportComputersCommand).Name};

		/// <summary>
		/// Key and field name are Online while the default text is New.
		/// </summary>
		public static readonly LocalString Online = new LocalString {Key = "Online", DefaultValue = "New", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString Connected = new LocalString {Key = "Connected", DefaultValue = "Connected", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString Offline = new LocalString {Key = "Offline", DefaultValue = "Offline", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString NeverStatus = new LocalString {Key = "NeverStatus", DefaultValue = "Never", Section = typeof(ExportComputersCommand).Name};

		/// <summary>
		/// From here on each default text is a display label that may differ from its key: Id shows
		/// ID, Name shows Computer name, Domain shows Domain/Workgroup and OperationSystem shows
		/// OS.
		/// </summary>
		public static readonly LocalString Id = new LocalString {Key = "Id", DefaultValue = "ID", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString Name = new LocalString {Key = "Name", DefaultValue = "Computer name", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString Ip = new LocalString {Key = "Ip", DefaultValue = "IP", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString Domain = new LocalString {Key = "Domain", DefaultValue = "Domain/Workgroup", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString IsDomain = new LocalString {Key = "IsDomain", DefaultValue = "Is Domain", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString OperationSystem = new LocalString {Key = "OperationSystem", DefaultValue = "OS", Section = typeof(ExportComputersCommand).Name};

		/// <summary>
		/// ConnectionStatus displays Managed, and MemberOfGroup further down displays Computer
		/// policy, so the key gives no hint of the visible word.
		/// </summary>
		public static readonly LocalString ConnectionStatus = new LocalString {Key = "ConnectionStatus", DefaultValue = "Managed", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString LastConnected = new LocalString {Key = "LastConnected", DefaultValue = "Last connected", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString Version = new LocalString {Key = "Version", DefaultValue = "Version", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString License = new LocalString {Key = "License", DefaultValue = "License", Section = typeof(ExportComputersCommand).Name};

		/// <summary>
		/// Protection is followed by three separate labels, SurfProtection, FileGuard and
		/// BehaviorBlocker, each with its own key.
		/// </summary>
		public static readonly LocalString Protection = new LocalString {Key = "Protection", DefaultValue = "Protection", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString SurfProtection = new LocalString {Key = "SurfProtection", DefaultValue = "Surf Protection", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString FileGuard = new LocalString {Key = "FileGuard", DefaultValue = "File Guard", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString BehaviorBlocker = new LocalString {Key = "BehaviorBlocker", DefaultValue = "Behavior Blocker", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString LastUpdate = new LocalString {Key = "LastUpdate", DefaultValue = "Last update", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString LastScan = new LocalString {Key = "LastScan", DefaultValue = "Last scan", Section = typeof(ExportComputersCommand).Name};

		/// <summary>
		/// LastMalwareDetection displays Last alert.
		/// </summary>
		public static readonly LocalString LastMalwareDetection = new LocalString {Key = "LastMalwareDetection", DefaultValue = "Last alert", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString MemberOfGroup = new LocalString {Key = "MemberOfGroup", DefaultValue = "Computer policy", Section = typeof(ExportComputersCommand).Name};


		public static readonly LocalString LastUser = new LocalString {Key = "LastUser", DefaultValue = "Last user", Section = typeof(ExportComputersCommand).Name};

		/// <summary>
		/// LastUserGroup displays User permissions, and StatusText displays Status.
		/// </summary>
		public static readonly LocalString LastUserGroup = new LocalString {Key = "LastUserGroup", DefaultValue = "User permissions", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString StatusText = new LocalString {Key = "StatusText", DefaultValue = "Status", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString Issues = new LocalString {Key = "Issues", DefaultValue = "Issues", Section = typeof(ExportComputersCommand).Name};

		public static readonly LocalString Edited = new LocalString {Key = "Edited", DefaultValue = "Edited", Section = typeof(ExportComputersCommand).Name};

		/// <summary>
		/// The 30-day span exists only in this text; nothing in this class computes or checks it.
		/// </summary>
		public static readonly LocalString LastMonthFindings = new LocalString {Key = "LastMonthFindings", DefaultValue = "Findings in last 30 days", Section = typeof(ExportComputersCommand).Name};

		#endregion

	}
}
