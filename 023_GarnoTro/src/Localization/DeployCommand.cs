/*
 * Holds the deploy command's help texts and its messages for a missing or malformed remote user
 * and a missing enterprise key, all in the DeployCommand section.
 */
namespace GarnoTro.Localization {

	using BranoMex.Localization;

	public static class DeployCommand {

		/// <summary>
		/// The Keys here are LocalUserIsNotSpecified and LocalUserUserIsIncorrect, not the field
		/// names; the same keys appear in RemoteControlCommand under a different Section.
		/// </summary>
		public static readonly LocalString RemoteUserIsNotSpecified = new LocalString {Key = "LocalUserIsNotSpecified", DefaultValue = "Remote user was not specified.", Section = typeof(DeployCommand).Name};

		public static readonly LocalString RemoteUserUserIsIncorrect = new LocalString {Key = "LocalUserUserIsIncorrect", DefaultValue = "Remote user was specified with errors.", Section = typeof(DeployCommand).Name};

		public static readonly LocalString EnterpriseKeyIsNotSpecified = new LocalString { Key = "EnterpriseKeyIsNotSpecified", DefaultValue = "Enterprise key was not specified.", Section = typeof(DeployCommand).Name };

		public static readonly LocalString ShortDescription = new LocalString {Key = "ShortDescription", DefaultValue = "Installs {0} remotely to computer. ", Section = typeof(DeployCommand).Name};

		public static readonly LocalString LongDescription = new LocalString {Key = "LongDescription", DefaultValue = "Installs {0} remotely to computer.\r\n Example:\r\nDEPLOY PASSWORD=password LOCALUSER=user:password REMOTEUSER=WORKGROUP\\user:password COMPUTER=WORKGROUP\\Win7 KEY=XXX-XXX-XXX-XXX Log=jxv", Section = typeof(DeployCommand).Name };

	}
}
