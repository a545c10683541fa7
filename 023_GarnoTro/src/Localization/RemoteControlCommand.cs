/*
 * Holds the remote control command's messages for a local user or a computer that is missing or
 * malformed, in the RemoteControlCommand section.
 */
namespace GarnoTro.Localization {

	using BranoMex.Localization;

	public static class RemoteControlCommand {

		public static readonly LocalString LocalUserIsNotSpecified = new LocalString {Key = "LocalUserIsNotSpecified", DefaultValue = "Local user was not specified.", Section = typeof(RemoteControlCommand).Name};

		public static readonly LocalString LocalUserUserIsIncorrect = new LocalString {Key = "LocalUserUserIsIncorrect", DefaultValue = "Local user was specified with errors.", Section = typeof(RemoteControlCommand).Name};

		/// <summary>
		/// These two entries repeat the keys and default texts of the matching CreatePackageCommand
		/// fields, differing only in Section.
		/// </summary>
		public static readonly LocalString ComputerIsNotSpecified = new LocalString {Key = "ComputerIsNotSpecified", DefaultValue = "Computer was not specified.", Section = typeof(RemoteControlCommand).Name};

		public static readonly LocalString ComputerIsIncorrect = new LocalString {Key = "ComputerIsIncorrect", DefaultValue = "Computer was specified with errors.", Section = typeof(RemoteControlCommand).Name};
	}
}
