/*
 * Holds the message texts for a scan on a host: handler and initialization errors, detection
 * reports for malware, blocked hosts and behavior blocking, aborts, time-outs and command send
 * errors. Each entry's Section is tied by nameof to this class name. Every text but
 * ScanCancelFailed opens with the HostJob[{0}] prefix.
 */
using BranoMex.Common;
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class ScanTask
	{
		public static readonly LocalString InfectionHandlerError = new LocalString
		{
			Key = "InfectionHandlerError",
			DefaultValue = "HostJob[{0}]: Error in infection handler occurred",
			Section = nameof(ScanTask)
		};

		public static readonly LocalString InitializeError = new LocalString
		{
			Key = "InitializeError",
			DefaultValue = "HostJob[{0}]: Scanner initializing error",
			Section = nameof(ScanTask)
		};

		/// <summary>
		/// No prefix and no placeholders, unlike every other text in this class.
		/// </summary>
		public static readonly LocalString ScanCancelFailed = new LocalString
		{
			Key = "ScanCancelFailed",
			DefaultValue = "Scan job cancel failed",
			Section = nameof(ScanTask)
		};

		/// <summary>
		/// InfectionFound and BlockedHostFound each need six arguments, {0} to {5}; the fifth slot
		/// is a path here and an application there.
		/// </summary>
		public static readonly LocalString InfectionFound = new LocalString
		{
			Key = "InfectionFound",
			DefaultValue = "HostJob[{0}]: Malware {1}: {2}. Type - {3}, Path - {4}, User - {5}",
			Section = nameof(ScanTask)
		};

		public static readonly LocalString BlockedHostFound = new LocalString
		{
			Key = "BlockedHostFound",
			DefaultValue = "HostJob[{0}]: Host {1}: {2}. Type - {3}, Application - {4}, User - {5}",
			Section = nameof(ScanTask)
		};

		/// <summary>
		/// Needs five arguments; it has no slot between the label and "Type", so it takes one
		/// argument fewer than InfectionFound.
		/// </summary>
		public static readonly LocalString BehaviorBlockerFound = new LocalString
		{
			Key = "BehaviorBlockerFound",
			DefaultValue = "HostJob[{0}]: Behavior blocker {1}: Type - {2}, Path - {3}, User - {4}",
			Section = nameof(ScanTask)
		};

		public static readonly LocalString ScanAborted = new LocalString
		{
			Key = "ScanAborted",
			DefaultValue = "HostJob[{0}]: Scan has been aborted on {1}",
			Section = nameof(ScanTask)
		};

		/// <summary>
		/// Puts any text given in {1} after the HostJob prefix.
		/// </summary>
		public static readonly LocalString Message = new LocalString
		{
			Key = "Message",
			DefaultValue = "HostJob[{0}]: {1}",
			Section = nameof(ScanTask)
		};
		
		/// <summary>
		/// Differs from ScanAborted by an extra slot: {1} names who aborted the scan and {2} where.
		/// </summary>
		public static readonly LocalString ScanAbortedonEAMSide = new LocalString
		{
			Key = "ScanAbortedonEAMSide",
			DefaultValue = "HostJob[{0}]: Scan has been aborted by {1} on {2}",
			Section = nameof(ScanTask)
		};

		public static readonly LocalString ScanTimeOutError = new LocalString
		{
			Key = "ScanTimeOutError",
			DefaultValue = "HostJob[{0}]: Scan timeout error. No answer from {1} on {2}",
			Section = nameof(ScanTask)
		};

		public static readonly LocalString SendScanTaskError = new LocalString
		{
			Key = "SendScanTaskError",
			DefaultValue = "HostJob[{0}]: Send scan command error",
			Section = nameof(ScanTask)
		};

		public static readonly LocalString WaitScanMessages = new LocalString
		{
			Key = "WaitScanMessages",
			DefaultValue = "HostJob[{0}]: Waiting for scan log messages from remote {1}...",
			Section = nameof(ScanTask)
		};

		public static readonly LocalString SendEAMInfoRequestError = new LocalString
		{
			Key = "SendEAMInfoRequestError",
			DefaultValue = "HostJob[{0}]: Send {1} info request command error",
			Section = nameof(ScanTask)
		};
	}
}
