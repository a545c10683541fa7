/*
 * Gathers the help texts and validation messages for package creation under the
 * CreatePackageCommand section. The help pair gives a one-line ShortDescription and a
 * LongDescription with a usage example; the remaining fields report an argument that is missing or
 * malformed. Keys such as ShortDescription and ComputerIsNotSpecified also occur in other classes,
 * where only the Section differs.
 */
namespace GarnoTro.Localization {

	using BranoMex.Localization;

	public static class CreatePackageCommand {

		#region commands

		/// <summary>
		/// {0} fills the name before the word package; the trailing space is part of the default
		/// text.
		/// </summary>
		public static readonly LocalString ShortDescription = new LocalString {Key = "ShortDescription", DefaultValue = "Creates {0} package. ", Section = typeof(CreatePackageCommand).Name};

		/// <summary>
		/// The \r\n sequences put the example on separate lines; in the sample, arguments are
		/// NAME=value pairs, the directory path is quoted, and Log=jxv combines all three log
		/// letters.
		/// </summary>
		public static readonly LocalString LongDescription = new LocalString { Key = "LongDescription", DefaultValue = "Creates a package to install {0} with connection to the Server or connect to the Server installed one.\r\n Example:\r\nPACKAGE PASSWORD=password Directory=\"C:\\Users\\Admin\\Desktop\" COMPUTER=workgroup\\winpackage Key=XXX-XXX-XXX-827 Log=jxv", Section = typeof(CreatePackageCommand).Name };

		#endregion

		public static readonly LocalString ComputerIsNotSpecified = new LocalString { Key = "ComputerIsNotSpecified", DefaultValue = "Computer was not specified.", Section = typeof(CreatePackageCommand).Name };

		public static readonly LocalString ComputerIsIncorrect = new LocalString { Key = "ComputerIsIncorrect", DefaultValue = "Computer was specified with errors.", Section = typeof(CreatePackageCommand).Name };

		public static readonly LocalString DirectoryIsNotSpecified = new LocalString { Key = "DirectoryIsNotSpecified", DefaultValue = "Directory was not specified.", Section = typeof(CreatePackageCommand).Name };

		public static readonly LocalString DirectoryIsIncorrect = new LocalString { Key = "DirectoryIsIncorrect", DefaultValue = "Directory was specified with errors.", Section = typeof(CreatePackageCommand).Name };

		public static readonly LocalString KeyIsNotSpecified = new LocalString { Key = "KeyIsNotSpecified", DefaultValue = "License key was not specified.", Section = typeof(CreatePackageCommand).Name };

		/// <summary>
		/// Computer, directory and external address each have a missing and a malformed message;
		/// the license key has only a missing one, and validation days and package type only
		/// malformed ones.
		/// </summary>
		public static readonly LocalString ExtAddressIsNotSpecified = new LocalString { Key = "ExtAddressIsNotSpecified", DefaultValue = "External address of Server was not specified.", Section = typeof(CreatePackageCommand).Name };

		public static readonly LocalString ExtAddressIsIncorrect = new LocalString { Key = "ExtAddressIsIncorrect", DefaultValue = "External address of Server was specified with errors.", Section = typeof(CreatePackageCommand).Name };

		public static readonly LocalString ValidDayIsIncorrect = new LocalString { Key = "ValidDayIsIncorrect", DefaultValue = "Validation days were specified with errors.", Section = typeof(CreatePackageCommand).Name };

		public static readonly LocalString FullPackageIsIncorrect = new LocalString { Key = "FullPackageIsIncorrect", DefaultValue = "Package type parameter 'fullpackage' was specified with errors.", Section = typeof(CreatePackageCommand).Name };
	}
}
