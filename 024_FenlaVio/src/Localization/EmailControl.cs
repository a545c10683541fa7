/*
 * Holds the localizable texts for an email settings screen: SMTP connection fields, four TLS
 * options, sender and recipient labels and a test-email caption. Each entry is a read-only static
 * LocalString built once during type initialization. It carries a lookup key, an English default
 * text and a section name. Callers only read these fields; nothing here changes at run time.
 */
namespace FenlaVio.Localization
{
	using BranoMex.Localization;

	/// <summary>
	/// Every Section is typeof(EmailControl).Name, the string "EmailControl", so renaming this
	/// class changes the section of all entries, while the Key literals stay as written.
	/// </summary>
	public static class EmailControl
	{
		/// <summary>
		/// Each Key is a literal that happens to equal its field name, so renaming a field alone
		/// leaves its Key unchanged.
		/// </summary>
		public static readonly LocalString EmailNotificationsHeader = new LocalString { Key = "EmailNotificationsHeader", DefaultValue = "Email notification settings", Section = typeof(EmailControl).Name };
		/// <summary>
		/// This default is a whole sentence, not a caption ending in a colon like the field labels.
		/// </summary>
		public static readonly LocalString ReportEmailText = new LocalString { Key = "ReportEmailText", DefaultValue = "Please view report in the attached PDF file.", Section = typeof(EmailControl).Name };
		/// <summary>
		/// Smtp and Server are separate keys: "SMTP" has no colon, while Server's default is the
		/// field label "SMTP server:".
		/// </summary>
		public static readonly LocalString Smtp = new LocalString { Key = "Smtp", DefaultValue = "SMTP", Section = typeof(EmailControl).Name };
		public static readonly LocalString Server = new LocalString { Key = "Server", DefaultValue = "SMTP server:", Section = typeof(EmailControl).Name };
		public static readonly LocalString Port = new LocalString { Key = "Port", DefaultValue = "Port:", Section = typeof(EmailControl).Name };
		public static readonly LocalString Username = new LocalString { Key = "Username", DefaultValue = "Username:", Section = typeof(EmailControl).Name };
		public static readonly LocalString Password = new LocalString { Key = "Password", DefaultValue = "Password:", Section = typeof(EmailControl).Name };
		public static readonly LocalString Authentication = new LocalString { Key = "Authentication", DefaultValue = "SMTP authentication:", Section = typeof(EmailControl).Name };
		/// <summary>
		/// These four TLS entries are option texts without colons, and each has its own key.
		/// </summary>
		public static readonly LocalString TlsWithout = new LocalString { Key = "TlsWithout", DefaultValue = "Without TLS", Section = typeof(EmailControl).Name };
		public static readonly LocalString TlsImplicit = new LocalString { Key = "TlsImplicit", DefaultValue = "Implicit TLS", Section = typeof(EmailControl).Name };
		public static readonly LocalString TlsRequire = new LocalString { Key = "TlsRequire", DefaultValue = "Require TLS", Section = typeof(EmailControl).Name };
		public static readonly LocalString TlsExplicit = new LocalString { Key = "TlsExplicit", DefaultValue = "Explicit TLS", Section = typeof(EmailControl).Name };
		public static readonly LocalString SenderName = new LocalString { Key = "SenderName", DefaultValue = "Sender's name:", Section = typeof(EmailControl).Name };
		public static readonly LocalString SenderEmail = new LocalString { Key = "SenderEmail", DefaultValue = "Sender's address:", Section = typeof(EmailControl).Name };
		public static readonly LocalString SendNotificationsTo = new LocalString { Key = "SendNotificationsTo", DefaultValue = "Recipient's address:", Section = typeof(EmailControl).Name };
		public static readonly LocalString SendTestEmail = new LocalString { Key = "SendTestEmail", DefaultValue = "Test email", Section = typeof(EmailControl).Name };
		public static readonly LocalString Root = new LocalString { Key = "Root", DefaultValue = "Root", Section = typeof(EmailControl).Name };
		public static readonly LocalString SSLMode = new LocalString { Key = "SSLMode", DefaultValue = "SSL mode:", Section = typeof(EmailControl).Name };
	}
}
