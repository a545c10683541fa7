/*
 * Collects the messages for argument parsing, login, culture and command execution under the
 * Command section, each field a LocalString whose Key equals its field name. Messages with a {0}
 * placeholder expect one format argument, such as the argument or command name the text refers to.
 */
namespace GarnoTro.Localization {

	using BranoMex.Localization;

	public static class Command {
		
		/// <summary>
		/// ArgumentNotSpecified through UnknownCommand each take one {0} value, placed after the
		/// colon in the default text.
		/// </summary>
		public static readonly LocalString ArgumentNotSpecified = new LocalString {Key = "ArgumentNotSpecified", DefaultValue = "Argument not specified: {0}", Section = typeof(Command).Name};

		public static readonly LocalString TwoOrMoreMutuallyExclusiveArgumentsSpecified = new LocalString {Key = "TwoOrMoreMutuallyExclusiveArgumentsSpecified", DefaultValue = "Two or more mutually exclusive arguments specified: {0}", Section = typeof(Command).Name};

		public static readonly LocalString ValueNotSpecifiedForArgument = new LocalString {Key = "ValueNotSpecifiedForArgument", DefaultValue = "Value not specified for argument: {0}", Section = typeof(Command).Name};

		public static readonly LocalString InvalidArgument = new LocalString {Key = "InvalidArgument", DefaultValue = "Invalid argument: {0}", Section = typeof(Command).Name};

		public static readonly LocalString UnknownArgument = new LocalString {Key = "UnknownArgument", DefaultValue = "Unknown argument: {0}", Section = typeof(Command).Name};

		public static readonly LocalString UnknownCommand = new LocalString {Key = "UnknownCommand", DefaultValue = "Unknown command: {0}", Section = typeof(Command).Name};

		/// <summary>
		/// The NotSet and Empty pairs tell a missing login or password apart from one given with no
		/// value; CommandNotSet and CultureNotSet take no argument.
		/// </summary>
		public static readonly LocalString CommandNotSet = new LocalString {Key = "CommandNotSet", DefaultValue = "Command was not specified", Section = typeof(Command).Name};
		
		public static readonly LocalString LoginNotSet = new LocalString { Key = "LoginNotSet", DefaultValue = "Login was not specified", Section = typeof(Command).Name };

		public static readonly LocalString LoginEmpty = new LocalString { Key = "LoginEmpty", DefaultValue = "Login value is empty", Section = typeof(Command).Name };

		public static readonly LocalString PasswordNotSet = new LocalString { Key = "PasswordNotSet", DefaultValue = "Password was not specified", Section = typeof(Command).Name };

		public static readonly LocalString PasswordEmpty = new LocalString { Key = "PasswordEmpty", DefaultValue = "Password value is empty", Section = typeof(Command).Name };

		public static readonly LocalString CultureNotSet = new LocalString {Key = "CultureNotSet", DefaultValue = "Culture was not specified", Section = typeof(Command).Name};

		public static readonly LocalString ExecutingCommand = new LocalString {Key = "ExecutingCommand", DefaultValue = "Executing command: {0}", Section = typeof(Command).Name};

		public static readonly LocalString AuthenticationFailed = new LocalString {Key = "AuthenticationFailed", DefaultValue = "Authentication failed", Section = typeof(Command).Name};

		/// <summary>
		/// Here {0} sits inside the sentence, naming whose administrator password must be updated,
		/// rather than trailing after a colon like the messages above.
		/// </summary>
		public static readonly LocalString PasswordExpired = new LocalString {Key = "PasswordExpired", DefaultValue = "Password has expired. Please update {0} administrator password.", Section = typeof(Command).Name};

		/// <summary>
		/// {0} names the server on which the other active scan or deploy process runs.
		/// </summary>
		public static readonly LocalString ErrorStartJob = new LocalString { Key = "ErrorStartJob", DefaultValue = "Unable to start process because another active scan or deploy process is running on {0} server...", Section = typeof(Command).Name };
    }
}
