/*
 * Holds general messages shared across commands: the fatal-error notice, the exit prompt, the
 * unavailable-service notice and a null-argument message.
 */
namespace GarnoTro.Localization {

	using BranoMex.Localization;

	public static class Common {
		
		public static readonly LocalString ApplicationFatalError = new LocalString { Key = "ApplicationFatalError", DefaultValue = "Fatal error has been logged in Windows Event Log. Application will be closed", Section = typeof(Common).Name };

		public static readonly LocalString PressAnyKeyToExit = new LocalString { Key = "PressAnyKeyToExit", DefaultValue = "Press any key to exit...", Section = typeof(Common).Name };

		public static readonly LocalString ServerIsNotAvailable = new LocalString {Key = "ServerIsNotAvailable", DefaultValue = "{0} Server service is not available", Section = typeof(Common).Name};

		/// <summary>
		/// Its Section is typeof(Command).Name, not Common, so this entry is grouped with the
		/// Command section's messages; {0} takes the procedure name.
		/// </summary>
		public static readonly LocalString NullArgumentException = new LocalString {Key = "NullArgumentException", DefaultValue = "Null argument in procedure: {0}", Section = typeof(Command).Name};
	
	}
}
