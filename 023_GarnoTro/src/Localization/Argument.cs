/*
 * Holds the localizable help texts for command-line arguments as read-only LocalString fields,
 * each pairing a lookup Key with an English DefaultValue. Every Section comes from
 * typeof(Argument).Name, so renaming the class changes the section of every entry here.
 */
namespace GarnoTro.Localization {

	using BranoMex.Localization;

	public static class Argument {

		/// <summary>
		/// DefaultValue carries one {0} placeholder, so whoever formats it must supply one
		/// argument; LocalUserDescription and KeyDescription follow the same pattern.
		/// </summary>
		public static readonly LocalString PasswordDescription = new LocalString {Key = "PasswordDescription", DefaultValue = "Password for {0} Server user.", Section = typeof(Argument).Name};

		public static readonly LocalString HelpDescription = new LocalString {Key = "HelpDescription", DefaultValue = "Shows commandline help.", Section = typeof(Argument).Name};

		public static readonly LocalString ComputerDescription = new LocalString {Key = "ComputerDescription", DefaultValue = "Processed computer in the format DOMAIN|WORKGROUP\\COMPUTER.", Section = typeof(Argument).Name};

		/// <summary>
		/// The described format packs account and password into one value,
		/// DOMAIN|WORKGROUP\COMPUTER:PASSWORD, with a colon before the password.
		/// </summary>
		public static readonly LocalString RemoteUserDescription = new LocalString {Key = "RemoteUserDescription", DefaultValue = "User who has administrative privileges on remote computer in the format DOMAIN|WORKGROUP\\COMPUTER:PASSWORD.", Section = typeof(Argument).Name};

		public static readonly LocalString LocalUserDescription = new LocalString {Key = "LocalUserDescription", DefaultValue = "User who has administrative privileges on {0} Server in a format DOMAIN|WORKGROUP\\COMPUTER:PASSWORD.", Section = typeof(Argument).Name};

		public static readonly LocalString KeyDescription = new LocalString {Key = "KeyDescription", DefaultValue = "License key of {0}.", Section = typeof(Argument).Name};

		/// <summary>
		/// The letters v, x and j may be combined in any order, as the command examples do with
		/// jxv; vj is the stated default.
		/// </summary>
		public static readonly LocalString LogDescription = new LocalString { Key = "LogDescription", DefaultValue = "Log options; can be combination of v|x|j, where v - verbose output, x - include debug logs, j - include job logs. Default value is vj.", Section = typeof(Argument).Name };
		
		public static readonly LocalString DirectoryDescription = new LocalString { Key = "DirectoryDescription", DefaultValue = "Directory to save results.", Section = typeof(Argument).Name };

		public static readonly LocalString ExtServerDescription = new LocalString { Key = "ExtServerDescription", DefaultValue = "External address of Server in format ServerName|IP:port. Default is ServerName:8082.", Section = typeof(Argument).Name };

		public static readonly LocalString ValidDaysDescription = new LocalString { Key = "ValidDaysDescription", DefaultValue = "Validation days. Default is 1.", Section = typeof(Argument).Name };

		/// <summary>
		/// Unlike its neighbours, this field name lacks the Description suffix, while its Key still
		/// matches the field name.
		/// </summary>
		public static readonly LocalString GenerateFullPackage = new LocalString { Key = "GenerateFullPackage", DefaultValue = "Package type; can be true|false (true - full package, false - light package). Default is true.", Section = typeof(Argument).Name };

		public static readonly LocalString TargetFileDescription = new LocalString { Key = "TargetFileDescription", DefaultValue = "Target file to keep results.", Section = typeof(Argument).Name };

	}
}
