/*
 * Collects the localizable texts of the log-on screen: field labels, password creation and
 * validation messages, connection status lines and server state messages. Every entry shares
 * Section "LoggingNewScreen", so within this class only the Key separates them. Texts that contain
 * {0} are format strings, and the caller supplies the argument. The Status entries are fragments
 * with no placeholder. Renaming the class changes the Section value of every entry.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    public static class LoggingNewScreen
    {
        public static readonly LocalString Server =
            new LocalString { Key = "Server", DefaultValue = "Server:", Section = typeof(LoggingNewScreen).Name };

        public static readonly LocalString Username =
            new LocalString { Key = "Username", DefaultValue = "Username:", Section = typeof(LoggingNewScreen).Name };

        public static readonly LocalString Password =
            new LocalString { Key = "Password", DefaultValue = "Password:", Section = typeof(LoggingNewScreen).Name };

        /// <summary>
        /// The escaped quotes put literal quotation marks around the argument. With {0} = "srv01",
        /// the text reads: Create a new admin password for "srv01".
        /// </summary>
        public static readonly LocalString CreatePassword =
            new LocalString { Key = "CreatePassword", DefaultValue = "Create a new admin password for \"{0}\"", Section = typeof(LoggingNewScreen).Name };

        public static readonly LocalString ConfirmPassword =
            new LocalString { Key = "ConfirmPassword", DefaultValue = "Confirm password:", Section = typeof(LoggingNewScreen).Name };

        public static readonly LocalString Connect =
            new LocalString { Key = "Connect", DefaultValue = "Connect", Section = typeof(LoggingNewScreen).Name };

        /// <summary>
        /// The placeholder comes before the word Server, so formatting with "Main" makes the text
        /// end "Please enter your Main Server."
        /// </summary>
        public static readonly LocalString EmptyServer =
            new LocalString { Key = "EmptyServer", DefaultValue = "The server can not be empty. Please enter your {0} Server.", Section = typeof(LoggingNewScreen).Name };

        /// <summary>
        /// Here {0} is inserted before the word password, in the same way as in EmptyServer.
        /// </summary>
        public static readonly LocalString EmptyPassword =
            new LocalString { Key = "EmptyPassword", DefaultValue = "The password can not be empty. Please enter your {0} password to log in.", Section = typeof(LoggingNewScreen).Name };

        public static readonly LocalString WrongRepeatedPassword =
            new LocalString { Key = "WrongRepeatedPassword", DefaultValue = "Passwords do not match.", Section = typeof(LoggingNewScreen).Name };

        public static readonly LocalString NewPasswordNotSet =
            new LocalString { Key = "NewPasswordNotSet", DefaultValue = "New password cannot be empty.", Section = typeof(LoggingNewScreen).Name };

        /// <summary>
        /// The number 6 is literal text in the default value, not a parameter, so this message does
        /// not follow any length limit on its own.
        /// </summary>
        public static readonly LocalString NewPasswordShort =
            new LocalString { Key = "NewPasswordShort", DefaultValue = "Please create a password that contains at least 6 characters.", Section = typeof(LoggingNewScreen).Name };

        /// <summary>
        /// {0} comes before the word Server, so the message names the server settings that are to
        /// be deleted.
        /// </summary>
        public static readonly LocalString DefaultPasswordWrong =
            new LocalString { Key = "DefaultPasswordWrong", DefaultValue = "Default password is incorrect. Please delete settings of {0} Server.", Section = typeof(LoggingNewScreen).Name };
        

        public static readonly LocalString LogonFailed =
            new LocalString { Key = "LogonFailed", DefaultValue = "Log on failed", Section = typeof(LoggingNewScreen).Name };

        public static readonly LocalString HelpText =
            new LocalString { Key = "HelpText", DefaultValue = "Enter password and press OK to gain access to {0} Server.", Section = typeof(LoggingNewScreen).Name };

        /// <summary>
        /// The &lt;href&gt; tags are part of the default value itself, so whatever displays this
        /// entry receives them together with the word Forgot?.
        /// </summary>
        public static readonly LocalString ResetPassword =
            new LocalString { Key = "ResetPassword", DefaultValue = "<href>Forgot?</href>", Section = typeof(LoggingNewScreen).Name };

        public static readonly LocalString DoYoWantToResetPassword =
            new LocalString { Key = "DoYoWantToResetPassword", DefaultValue = "Do you want to reset the password? A new password will be sent to the administrator email.", Section = typeof(LoggingNewScreen).Name };

        /// <summary>
        /// Each of the server state messages takes one argument, placed before the rest of the
        /// text. For example, ServerIsClosed formatted with "Main" gives "Main Server is closed".
        /// HostIsUnreachable is the only one without the word Server after {0}.
        /// </summary>
        public static readonly LocalString ServerIsInitializing =
            new LocalString { Key = "ServerIsInitializing", DefaultValue = "{0} Server is being initialized", Section = typeof(LoggingNewScreen).Name };

        public static readonly LocalString ServerIsClosed =
            new LocalString { Key = "ServerIsClosed", DefaultValue = "{0} Server is closed", Section = typeof(LoggingNewScreen).Name };

        public static readonly LocalString ServerIsUnreachable =
            new LocalString { Key = "ServerIsUnreachable", DefaultValue = "{0} Server is unreachable", Section = typeof(LoggingNewScreen).Name };

        public static readonly LocalString HostIsUnreachable =
            new LocalString { Key = "HostIsUnreachable", DefaultValue = "{0} is unreachable", Section = typeof(LoggingNewScreen).Name };

        public static readonly LocalString ServerDoesNotResponse =
            new LocalString { Key = "ServerDoesNotResponse", DefaultValue = "{0} Server did not respond", Section = typeof(LoggingNewScreen).Name };

        public static readonly LocalString Connecting =
            new LocalString { Key = "Connecting", DefaultValue = "Connecting...", Section = typeof(LoggingNewScreen).Name };

        /// <summary>
        /// LoggingIn ends in four dots and Connecting in three; the dots are literal text.
        /// </summary>
        public static readonly LocalString LoggingIn =
            new LocalString { Key = "LoggingIn", DefaultValue = "Logging in....", Section = typeof(LoggingNewScreen).Name };

        /// <summary>
        /// The Status entries repeat those states as fragments with no placeholder and no leading
        /// name. StatusConnected and StatusConnecting start with a capital letter, while the others
        /// begin in lowercase.
        /// </summary>
        public static readonly LocalString StatusIsInitializing =
            new LocalString { Key = "StatusIsInitializing", DefaultValue = "is being initialized", Section = typeof(LoggingNewScreen).Name };

        public static readonly LocalString StatusClosed =
            new LocalString { Key = "StatusClosed", DefaultValue = "is closed", Section = typeof(LoggingNewScreen).Name };

        public static readonly LocalString StatusIsUnreachable =
            new LocalString { Key = "StatusIsUnreachable", DefaultValue = "is unreachable", Section = typeof(LoggingNewScreen).Name };

        public static readonly LocalString StatusConnected =
            new LocalString { Key = "StatusConnected", DefaultValue = "Connected", Section = typeof(LoggingNewScreen).Name };

        public static readonly LocalString StatusNotResponse =
            new LocalString { Key = "StatusNotResponse", DefaultValue = "did not respond", Section = typeof(LoggingNewScreen).Name };

        /// <summary>
        /// This has the same default text as Connecting but its own key, so the two can be
        /// translated differently.
        /// </summary>
        public static readonly LocalString StatusConnecting =
            new LocalString { Key = "StatusConnecting", DefaultValue = "Connecting...", Section = typeof(LoggingNewScreen).Name };

        /// <summary>
        /// Unlike CreatePassword, the host name localhost is fixed in the text rather than taken
        /// from a {0} argument.
        /// </summary>
        public static readonly LocalString NewPasswordForLocalhost =
            new LocalString { Key = "NewPasswordForLocalhost", DefaultValue = "Create a new admin password for \"localhost\"", Section = typeof(LoggingNewScreen).Name };

        /// <summary>
        /// The key keeps the uppercase spelling of the field name, and {0} is inserted before the
        /// word server.
        /// </summary>
        public static readonly LocalString ConnectWithLORDEMEXServer =
            new LocalString { Key = "ConnectWithLORDEMEXServer", DefaultValue = "Connect with {0} server", Section = typeof(LoggingNewScreen).Name };

        public static readonly LocalString Root = new LocalString { Key = "Root", DefaultValue = "Root", Section = typeof(LoggingNewScreen).Name };
    }
}
