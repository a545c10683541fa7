/*
 * Holds a fixed catalogue of reusable texts, each a LocalString built with a lookup Key, an
 * English DefaultValue and a Section. Every entry here sets Section to typeof(Common).Name, which
 * evaluates to "Common", so renaming the class changes the section that all these keys carry. The
 * fields are static readonly: each object is created once, when the class is first touched, and no
 * field can later be pointed at another instance. The {0} and {1} slots in some defaults are
 * literal text in the DefaultValue; any substitution happens wherever the string gets formatted.
 */
using System.Windows;
 using BranoMex.Localization;
 
 namespace FenlaVio.Localization {
 
 	public static class Common {
 		/// <summary>
 		/// The default text is nothing but the slot {0}, so string.Format with one argument, say
 		/// "Console", returns exactly "Console".
 		/// </summary>
 		public static readonly LocalString ApplicationName = new LocalString {Key= "ApplicationName", DefaultValue = "{0}", Section = typeof(Common).Name};
 		public static readonly LocalString ApplicationError = new LocalString {Key= "ApplicationError", DefaultValue = "Following unhandled exception has been thrown:", Section = typeof(Common).Name};
		public static readonly LocalString ApplicationFatalError = new LocalString {Key= "ApplicationFatalError", DefaultValue = "Fatal error has been logged in Windows Event Log. Application will be closed.", Section = typeof(Common).Name};
		public static readonly LocalString PleaseWait = new LocalString {Key= "PleaseWait", DefaultValue = "Please wait...", Section = typeof(Common).Name};
		/// <summary>
		/// {0} appears twice and {1} once, so string.Format needs two arguments; with a line break
		/// first and a reason second, the reason lands two lines below the prefix.
		/// </summary>
		public static readonly LocalString UnableToStartApplication = new LocalString {Key= "UnableToStartApplication", DefaultValue = "Unable to start application. Reason: {0}{0}{1}", Section = typeof(Common).Name};
		/// <summary>
		/// The slot opens the sentence, so the argument comes before the fixed words "Server is
		/// unreachable."
		/// </summary>
		public static readonly LocalString ServerIsUnreachable = new LocalString {Key = "ServerIsUnreachable", DefaultValue = "{0} Server is unreachable.", Section = typeof(Common).Name};
		public static readonly LocalString LogonFailed = new LocalString {Key = "LogonFailed", DefaultValue = "Authentication failed.", Section = typeof(Common).Name};
		/// <summary>
		/// This entry and the next differ only in asking for a new password; both take one
		/// argument, placed just before the word password.
		/// </summary>
		public static readonly LocalString EmptyPassword = new LocalString {Key = "EmptyPassword", DefaultValue = "The password can not be empty. Please enter your {0} password to log in.", Section = typeof(Common).Name};
		public static readonly LocalString EmptyPasswordExpired = new LocalString {Key = "EmptyPasswordExpired", DefaultValue = "The password can not be empty. Please enter your new {0} password.", Section = typeof(Common).Name};
		public static readonly LocalString LoginSuccesfull = new LocalString {Key = "LoginSuccesfull", DefaultValue = "User '{0}' successfully logged in.", Section = typeof(Common).Name};
 		public static readonly LocalString Ok = new LocalString {Key = "Ok", DefaultValue = "OK", Section = typeof(Common).Name};
 		public static readonly LocalString Cancel = new LocalString {Key = "Cancel", DefaultValue = "Cancel", Section = typeof(Common).Name};
 		public static readonly LocalString Close = new LocalString {Key = "Close", DefaultValue = "Close", Section = typeof(Common).Name};
 		public static readonly LocalString Ignore = new LocalString {Key = "Ignore", DefaultValue = "Ignore", Section = typeof(Common).Name};
 		public static readonly LocalString Save = new LocalString {Key = "Save", DefaultValue = "Save", Section = typeof(Common).Name};
 		/// <summary>
 		/// Key and default wording differ here: the key is Abort, while the English text reads
 		/// Cancel Synchronization.
 		/// </summary>
 		public static readonly LocalString Abort = new LocalString {Key = "Abort", DefaultValue = "Cancel Synchronization", Section = typeof(Common).Name};
 		/// <summary>
 		/// LogMessageViewScreen also declares an entry with the key Copy and the same default text;
 		/// the two carry different Section values, Common and LogMessageViewScreen.
 		/// </summary>
 		public static readonly LocalString Copy = new LocalString {Key = "Copy", DefaultValue = "Copy", Section = typeof(Common).Name};
 		public static readonly LocalString Back = new LocalString {Key = "Back", DefaultValue = "Back", Section = typeof(Common).Name};
 		public static readonly LocalString Retry = new LocalString {Key = "Retry", DefaultValue = "Retry", Section = typeof(Common).Name};
		public static readonly LocalString MessageSent = new LocalString {Key = "MessageSent", DefaultValue = "Message has been sent.", Section = typeof(Common).Name};
 		public static readonly LocalString InvalidEmailError = new LocalString {Key = "InvalidEmailError", DefaultValue = "Please provide a valid email.", Section = typeof(Common).Name};
		/// <summary>
		/// The key stored in the object is SendingMessageError, not the field name
		/// SendingMessageGeneralError.
		/// </summary>
		public static readonly LocalString SendingMessageGeneralError = new LocalString {Key = "SendingMessageError", DefaultValue = "Unable to send email. Check logs for details.", Section = typeof(Common).Name};
		public static readonly LocalString Edit = new LocalString {Key = "Edit", DefaultValue = "Edit", Section = typeof(Common).Name};
		public static readonly LocalString Add = new LocalString {Key = "Add", DefaultValue = "Add", Section = typeof(Common).Name};
		public static readonly LocalString Error = new LocalString {Key = "Error", DefaultValue = "Error", Section = typeof(Common).Name};
		/// <summary>
		/// The key Online is paired with the default text New, not with the word Online.
		/// </summary>
		public static readonly LocalString Online = new LocalString {Key = "Online", DefaultValue = "New", Section = typeof(Common).Name};
		public static readonly LocalString Connected = new LocalString {Key = "Connected", DefaultValue = "Connected", Section = typeof(Common).Name};
		public static readonly LocalString Offline = new LocalString {Key = "Offline", DefaultValue = "Offline", Section = typeof(Common).Name};
		/// <summary>
		/// This key contains a space, No Data, unlike the field name NoData.
		/// </summary>
		public static readonly LocalString NoData = new LocalString {Key = "No Data", DefaultValue = "No data", Section = typeof(Common).Name};
		public static readonly LocalString Alert = new LocalString {Key = "Alert", DefaultValue = "Alert", Section = typeof(Common).Name};
		public static readonly LocalString Warning = new LocalString {Key = "Warning", DefaultValue = "Warning", Section = typeof(Common).Name};
		public static readonly LocalString Yes = new LocalString {Key = "Yes", DefaultValue = "Yes", Section = typeof(Common).Name};
		public static readonly LocalString No = new LocalString {Key = "No", DefaultValue = "No", Section = typeof(Common).Name};
 		/// <summary>
 		/// The four navigation entries use arrow symbols as default text, and the ToolTip entries
 		/// below hold the spelled-out words. NextCaption also holds the word Next, but under its
 		/// own key.
 		/// </summary>
 		public static readonly LocalString First = new LocalString { Key = "First", DefaultValue = "<<", Section = typeof(Common).Name };
 		public static readonly LocalString Previous = new LocalString { Key = "Previous", DefaultValue = "<", Section = typeof(Common).Name };
 		public static readonly LocalString Next = new LocalString { Key = "Next", DefaultValue = ">", Section = typeof(Common).Name };
 		public static readonly LocalString NextCaption = new LocalString { Key = "NextCaption", DefaultValue = "Next", Section = typeof(Common).Name };
 		public static readonly LocalString Last = new LocalString { Key = "Last", DefaultValue = ">>", Section = typeof(Common).Name };
 		public static readonly LocalString FirstToolTip = new LocalString { Key = "FirstToolTip", DefaultValue = "First", Section = typeof(Common).Name };
 		public static readonly LocalString PreviousToolTip = new LocalString { Key = "PreviousToolTip", DefaultValue = "Previous", Section = typeof(Common).Name };
 		public static readonly LocalString NextToolTip = new LocalString { Key = "NextToolTip", DefaultValue = "Next", Section = typeof(Common).Name };
 		public static readonly LocalString LastToolTip = new LocalString { Key = "LastToolTip", DefaultValue = "Last", Section = typeof(Common).Name };
 		public static readonly LocalString Select = new LocalString { Key = "Select", DefaultValue = "Select", Section = typeof(Common).Name };
		/// <summary>
		/// This entry and the next each take one argument, placed before the word policy. One
		/// covers a single option, the other a selection.
		/// </summary>
		public static readonly LocalString PreventRemoveManagedOption = new LocalString { Key = "PreventRemoveManagedOption", DefaultValue = "This option can't be removed as it is defined by an {0} policy." , Section = typeof(Common).Name };
		public static readonly LocalString PreventRemoveSelectedManagedOptions = new LocalString { Key = "PreventRemoveSelectedManagedOptions", DefaultValue = "Some of the selected options can't be removed as they are defined by an {0} policy.", Section = typeof(Common).Name };
		public static readonly LocalString UnableToOpenLink = new LocalString { Key = "UnableToOpenLink", DefaultValue = "Unable to open provided link.", Section = typeof(Common).Name };
		public static readonly LocalString NoAppFound = new LocalString { Key = "NoAppFound", DefaultValue = "No application is associated with the specified file for this operation.", Section = typeof(Common).Name };

 	}
 
 }
