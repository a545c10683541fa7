/*
 * Lists the texts of the change-password dialog as static read-only LocalString fields, all
 * sectioned under this class name. Several keys and defaults repeat those in
 * ChangePasswordControl; only the Section tells them apart.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    /// <summary>
    /// Localizable texts in ChangePasswordScreen dialog
    /// </summary>
    public static class ChangePasswordScreen
    {
        public static readonly LocalString Title = new LocalString() { Key = "Title", 
            DefaultValue = "Set new password", Section = typeof(ChangePasswordScreen).Name };

        public static readonly LocalString Description = new LocalString() { Key = "Description", 
            DefaultValue = "Set a new admin password", Section = typeof(ChangePasswordScreen).Name };

        /// <summary>
        /// This entry shares its Key with ChangePasswordControl.WrongRepeatedPassword, but its
        /// default wording differs ("Password do not match.").
        /// </summary>
        public static readonly LocalString WrongRepeatedPassword = new LocalString() { Key = "WrongRepeatedPassword", 
            DefaultValue = "Password do not match.", Section = typeof(ChangePasswordScreen).Name };

        public static readonly LocalString PasswordHasNotBeenChanged = new LocalString() { Key = "PasswordHasNotBeenChanged", 
            DefaultValue = "Password has not been changed due to error: {0}.{1}{1}Do you want to retry?", 
            Section = typeof(ChangePasswordScreen).Name };

        public static readonly LocalString PasswordHasBeenChanged = new LocalString()
        {
            Key = "PasswordHasBeenChanged",DefaultValue = "Password has been changed.",
            Section = typeof(ChangePasswordScreen).Name
        };

        public static readonly LocalString PasswordSuccessfull =
           new LocalString { Key = "PasswordSuccessfull", DefaultValue = "The password was set successfully.", Section = typeof(ChangePasswordScreen).Name };

        public static readonly LocalString NewPassword = new LocalString() { Key = "NewPassword", 
            DefaultValue = "New password:", Section = typeof(ChangePasswordScreen).Name };

        public static readonly LocalString RepeatPassword = new LocalString() { Key = "RepeatPassword", 
            DefaultValue = "Confirm password:", Section = typeof(ChangePasswordScreen).Name };

        public static readonly LocalString UserName = new LocalString() { Key = "UserName", 
            DefaultValue = "Username:", Section = typeof(ChangePasswordScreen).Name };

        /// <summary>
        /// The field name and the Key differ here: code refers to NewPasswordEmtpy, while the
        /// stored key is "NewPasswordNotSet".
        /// </summary>
        public static readonly LocalString NewPasswordEmtpy = new LocalString()
        {
            Key = "NewPasswordNotSet", DefaultValue = "New password cannot be empty.",
            Section = typeof(ChangePasswordScreen).Name
        };

        public static readonly LocalString NewPasswordShort = new LocalString()
        {
            Key = "NewPasswordShort", DefaultValue = "Please create a password that contains at least 6 characters.",
            Section = typeof(ChangePasswordScreen).Name
        };

        /// <summary>
        /// This is one of three texts in this class that state the 6-character minimum as fixed
        /// wording, along with NewPasswordShort and HelpText.
        /// </summary>
        public static readonly LocalString PasswordLengthHelp =
            new LocalString { Key = "PasswordLengthHelp", DefaultValue = "Password length must be at least 6 characters.",
                Section = typeof(ChangePasswordScreen).Name };

        /// <summary>
        /// In a regular C# literal, the doubled backslashes put the characters backslash, r,
        /// backslash, n into the text, not a line break. They show as typed unless something
        /// converts them. {0} takes one argument, a tool name in the sentence.
        /// </summary>
        public static readonly LocalString HelpText = new LocalString() { Key = "HelpText", 
            DefaultValue = "Please set a new password which protects {0} tool from unauthorized use.\\r\\n\\r\\n A strong password is required. Minimum length is 6 characters.\\r\\n\\r\\nWe also recommend adding special characters and numbers.", Section = typeof(ChangePasswordScreen).Name };

        /// <summary>
        /// {0} appears in the closing phrase "continue using {0}", so a single argument must be
        /// supplied when the text is formatted.
        /// </summary>
        public static readonly LocalString ExpiredPassword = new LocalString() { Key = "ExpiredPassword", DefaultValue = "The password has expired. Please set a new password to continue using {0}.", Section = typeof(ChangePasswordScreen).Name };

    }
}
