/*
 * Gathers the texts used around quick commands sent to computers. They cover failure and timeout
 * notices, confirmation dialogs for disconnect and uninstall, per-command error messages, captions
 * for a multi-computer result list and outcomes of a license change. All entries share the Section
 * value QuickCommandService, taken from typeof(QuickCommandService).Name. The notices mostly carry
 * one {0} slot, while the license texts are fixed sentences with no slot.
 */
using System;
using System.Linq;
using BranoMex.Localization;

namespace FenlaVio.Localization
{
	public static class QuickCommandService
	{
		/// <summary>
		/// This text and the timeout text below each expect one argument: here it follows the word
		/// to, there it opens the sentence.
		/// </summary>
		public static readonly LocalString QuickCommandError = new LocalString { Key = "QuickCommandError", DefaultValue = "Command was not sent to {0}.", Section = typeof(QuickCommandService).Name };
		public static readonly LocalString QuickCommandTimeout = new LocalString { Key = "QuickCommandTimeout", DefaultValue = "{0} did not respond in time.", Section = typeof(QuickCommandService).Name };

		public static readonly LocalString DisconnectBoxTitle = new LocalString { Key = "DisconnectBoxTitle", DefaultValue = "Confirm disconnect", Section = typeof(QuickCommandService).Name };
		/// <summary>
		/// One argument goes after the word selected; DisconnectBoxTitle above is the matching
		/// dialog title.
		/// </summary>
		public static readonly LocalString DisconnectBoxQuestion = new LocalString { Key = "DisconnectBoxQuestion", DefaultValue = "Disconnect selected {0} from Console?", Section = typeof(QuickCommandService).Name };

		public static readonly LocalString UninstallBoxTitle = new LocalString { Key = "UninstallBoxTitle", DefaultValue = "Confirm uninstall", Section = typeof(QuickCommandService).Name };
		/// <summary>
		/// {0} occurs twice, so a single argument fills both spots. With "Agent" it reads
		/// "Uninstall selected Agent from Console? Important: Computer where Agent is installed
		/// should be rebooted manually after uninstall."
		/// </summary>
		public static readonly LocalString UninstallBoxQuestion = new LocalString { Key = "UninstallBoxQuestion", DefaultValue = "Uninstall selected {0} from Console? Important: Computer where {0} is installed should be rebooted manually after uninstall.", Section = typeof(QuickCommandService).Name };

		/// <summary>
		/// Each error text from here to EnableProtectionError takes one argument; in most it opens
		/// the sentence, but in EnableProtectionError it follows "Protection of".
		/// </summary>
		public static readonly LocalString StartUpdateAlreadyIsUpdatingError = new LocalString { Key = "StartUpdateAlreadyIsUpdatingError", DefaultValue = "{0} is already updating.", Section = typeof(QuickCommandService).Name };
		public static readonly LocalString StartUpdateNetworkError = new LocalString { Key = "StartUpdateNetworkError", DefaultValue = "{0} can not be updated due to network issues.", Section = typeof(QuickCommandService).Name };
		public static readonly LocalString UninstallError = new LocalString { Key = "UninstallError", DefaultValue = "{0} was not uninstalled.", Section = typeof(QuickCommandService).Name };
		public static readonly LocalString ResetEAMSettingsError = new LocalString { Key = "ResetEAMSettingsError", DefaultValue = "{0} settings were not reset.", Section = typeof(QuickCommandService).Name };
		public static readonly LocalString DisconnectError = new LocalString { Key = "DisconnectError", DefaultValue = "{0} was not disconnected from Console.", Section = typeof(QuickCommandService).Name };
		public static readonly LocalString EnableProtectionError = new LocalString { Key = "EnableProtectionError", DefaultValue = "Protection of {0} was not enabled.", Section = typeof(QuickCommandService).Name };
		/// <summary>
		/// These three texts are a title and the captions Computer and Error message. The key
		/// Message also exists in LogMessageViewScreen with the default text Message, and the two
		/// differ by Section.
		/// </summary>
		public static readonly LocalString SeveralComputerMessages = new LocalString { Key = "SeveralComputerMessages", DefaultValue = "Result of commands for computers", Section = typeof(QuickCommandService).Name };
		public static readonly LocalString Computer = new LocalString { Key = "Computer", DefaultValue = "Computer", Section = typeof(QuickCommandService).Name };
		public static readonly LocalString Message = new LocalString { Key = "Message", DefaultValue = "Error message", Section = typeof(QuickCommandService).Name };
		 
		/// <summary>
		/// No license entry contains a format slot, so string.Format with extra arguments returns
		/// these texts unchanged.
		/// </summary>
		public static readonly LocalString LicenseSeatsFullRemarkError = new LocalString { Key = "LicenseSeatsFullRemarkError", DefaultValue = "Licence mapping limit reached for this computer. Please try again in 24hrs.", Section = typeof(QuickCommandService).Name };
		public static readonly LocalString LicenseInvalidRemarkError = new LocalString { Key = "LicenseInvalidRemarkError", DefaultValue = "License key is invalid.", Section = typeof(QuickCommandService).Name };
		/// <summary>
		/// LicenseUnknownResult and LicenseUnknownError are separate keys with different defaults.
		/// One is the bare "Unknown error.", the other the sentence naming the license change.
		/// </summary>
		public static readonly LocalString LicenseUnknownResult = new LocalString { Key = "LicenseUnknownResult", DefaultValue = "Unknown error.", Section = typeof(QuickCommandService).Name };
		public static readonly LocalString LicenseChangedButEAMOffline = new LocalString { Key = "LicenseChangedButEAMOffline", DefaultValue = "License key has been changed but EAM has no access to the Internet.", Section = typeof(QuickCommandService).Name };
		/// <summary>
		/// Of the license texts, only this one and LicenseChangedButEAMOffline report that the key
		/// was changed; the rest describe a rejection or an error.
		/// </summary>
		public static readonly LocalString LicenseValidAndChanged = new LocalString { Key = "LicenseValidAndChanged", DefaultValue = "License key is valid and has been successfully applied.", Section = typeof(QuickCommandService).Name };
		public static readonly LocalString LicenseExpiredRemarkError = new LocalString { Key = "LicenseExpiredRemarkError", DefaultValue = "License key is expired.", Section = typeof(QuickCommandService).Name };
		public static readonly LocalString LicenseInvalidParamError = new LocalString { Key = "LicenseInvalidParamError", DefaultValue = "License request parameter is invalid.", Section = typeof(QuickCommandService).Name };
		public static readonly LocalString LicenseMissedParamError = new LocalString { Key = "LicenseMissedParamError", DefaultValue = "License parameter is missing.", Section = typeof(QuickCommandService).Name };
		public static readonly LocalString LicenseDbUnavailableError = new LocalString { Key = "LicenseDbUnavailableError", DefaultValue = "License parameter is missing.", Section = typeof(QuickCommandService).Name };
		public static readonly LocalString LicenseGeneralError = new LocalString { Key = "LicenseGeneralError", DefaultValue = "General server error while changing the license.", Section = typeof(QuickCommandService).Name };
		public static readonly LocalString LicenseUnknownError = new LocalString { Key = "LicenseUnknownError", DefaultValue = "Unknown error while changing the license.", Section = typeof(QuickCommandService).Name };

	}

}
