/*
 * Holds texts for quick commands under Section "QuickCommandProvider". Each starts with
 * QuickCommand[{0}], and the two send texts also quote {1}, so they take two values in that order.
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class QuickCommandProvider
	{
		public static readonly LocalString JobDoesNotExist = new LocalString { Key = "JobDoesNotExist", DefaultValue = "QuickCommand[{0}]: Result for specified command does not exist", Section = typeof(QuickCommandProvider).Name };
		public static readonly LocalString QuickCommandSend = new LocalString { Key = "QuickCommandSend", DefaultValue = "QuickCommand[{0}]: '{1}': sent quick command", Section = typeof(QuickCommandProvider).Name };
		public static readonly LocalString SendingChangeLicenseCommand = new LocalString { Key = "SendingChangeLicenseCommand", DefaultValue = "QuickCommand[{0}]: '{1}': sent change license command to computer", Section = typeof(QuickCommandProvider).Name };
	}
}
