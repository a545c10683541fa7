/*
 * Provides the localizable captions for an email event picker, with one "All" entry followed by
 * one caption per event kind. Every entry is a static read-only LocalString with a literal key, an
 * English default and the section "EmailEventView", taken from the class name. The values are
 * fixed at type initialization and are only read.
 */
namespace FenlaVio.Localization
{
	using BranoMex.Localization;

	/// <summary>
	/// Section comes from typeof(EmailEventView).Name, so a class rename moves every entry to a new
	/// section name.
	/// </summary>
	public static class EmailEventView
	{
		/// <summary>
		/// EventsCaption is the only label here that ends in a colon; the rest are item texts.
		/// </summary>
		public static readonly LocalString EventsCaption = new LocalString { Key = "EventsCaption", DefaultValue = "Events:", Section = typeof(EmailEventView).Name };
		/// <summary>
		/// The default "All" is a single word, separate from the per-event captions that follow.
		/// </summary>
		public static readonly LocalString AllEvents = new LocalString { Key = "AllEvents", DefaultValue = "All", Section = typeof(EmailEventView).Name };
		public static readonly LocalString SurfProtectionEvent = new LocalString { Key = "SurfProtectionEvent", DefaultValue = "Surf Protection", Section = typeof(EmailEventView).Name };
		public static readonly LocalString MalwareHostsEvent = new LocalString { Key = "MalwareHostsEvent", DefaultValue = "Malware hosts", Section = typeof(EmailEventView).Name };
		public static readonly LocalString PhishingHostsEvent = new LocalString { Key = "PhishingHostsEvent", DefaultValue = "Phishing hosts", Section = typeof(EmailEventView).Name };
		public static readonly LocalString PupHostsEvent = new LocalString { Key = "PupHostsEvent", DefaultValue = "PUP hosts", Section = typeof(EmailEventView).Name };
		public static readonly LocalString PrivacyRisksEvent = new LocalString { Key = "PrivacyRisksEvent", DefaultValue = "Privacy risks", Section = typeof(EmailEventView).Name };
		public static readonly LocalString UserOwnEvent = new LocalString { Key = "UserOwnEvent", DefaultValue = "User defined", Section = typeof(EmailEventView).Name };
		public static readonly LocalString FileGuardEvent = new LocalString { Key = "FileGuardEvent", DefaultValue = "File Guard", Section = typeof(EmailEventView).Name };
		public static readonly LocalString MalwareDetectionsEvent = new LocalString { Key = "MalwareDetectionsEvent", DefaultValue = "Malware detections", Section = typeof(EmailEventView).Name };
		public static readonly LocalString PupDetectionsEvent = new LocalString { Key = "PupDetectionsEvent", DefaultValue = "PUP detections", Section = typeof(EmailEventView).Name };
		public static readonly LocalString BehaviorBlockerEvent = new LocalString { Key = "BehaviorBlockerEvent", DefaultValue = "Behavior Blocker", Section = typeof(EmailEventView).Name };
		public static readonly LocalString AntiRansomewareEvent = new LocalString { Key = "AntiRansomewareEvent", DefaultValue = "Anti-Ransomware", Section = typeof(EmailEventView).Name };
		public static readonly LocalString FinishedScanEvent = new LocalString { Key = "FinishedScanEvent", DefaultValue = "Finished scan", Section = typeof(EmailEventView).Name };
		/// <summary>
		/// This is the only key in the class without the "Event" suffix, and code that reads it
		/// must use this exact literal.
		/// </summary>
		public static readonly LocalString ComputerRestartRequired = new LocalString { Key = "ComputerRestartRequired", DefaultValue = "Computer restart required after update", Section = typeof(EmailEventView).Name };
	}
}
