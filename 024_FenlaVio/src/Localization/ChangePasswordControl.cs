/*
 * Holds the English default texts for the change-password control as static read-only LocalString
 * fields. Each entry pairs a lookup Key, a DefaultValue and a Section. Section comes from
 * typeof(...).Name, so it is the plain class name as a string and changes if that class is
 * renamed.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    /// <summary>
    /// Localizable variables in ChangePasswordControl
    /// </summary>
    public static class ChangePasswordControl
    {
        public static readonly LocalString NewPassword = new LocalString()
        {
            Key = "NewPassword",
            DefaultValue = "New password:",
            Section = typeof(ChangePasswordControl).Name,
        };

        public static readonly LocalString ConfirmNewPassword = new LocalString()
        {
            Key = "ConfirmNewPassword",
            DefaultValue = "Confirm new password:",
            Section = typeof(ChangePasswordControl).Name,
        };

        /// <summary>
        /// Unlike its neighbours, this entry takes its Section from GeneralControl. Its section
        /// string is therefore "GeneralControl", even though the field lives in this class.
        /// </summary>
        public static readonly LocalString User = new LocalString()
        {
            Key = "User",
            DefaultValue = "Username:",
            Section = typeof(GeneralControl).Name,
        };

        public static readonly LocalString WrongRepeatedPassword = new LocalString()
        {
            Key = "WrongRepeatedPassword",
            DefaultValue = "Passwords do not match.",
            Section = typeof(ChangePasswordControl).Name,
        };

        public static readonly LocalString PasswordHasBeenChanged = new LocalString()
        {
            Key = "PasswordHasBeenChanged",
            DefaultValue = "Password has been changed.",
            Section = typeof(ChangePasswordControl).Name,
        };

        /// <summary>
        /// This entry has the same Key and default text as ChangePasswordScreen.NewPasswordEmtpy,
        /// but a different Section, so the two stay separate entries.
        /// </summary>
        public static readonly LocalString NewPasswordNotSet = new LocalString()
        {
            Key = "NewPasswordNotSet",
            DefaultValue = "New password cannot be empty.",
            Section = typeof(ChangePasswordControl).Name,
        };

        /// <summary>
        /// The minimum of 6 is typed into the text rather than passed as a format item. It must be
        /// edited by hand to stay in step with other texts that state the same number.
        /// </summary>
        public static readonly LocalString NewPasswordShort = new LocalString()
        {
            Key = "NewPasswordShort",
            DefaultValue = "Please create a password that contains at least 6 characters.",
            Section = typeof(ChangePasswordControl).Name,
        };

        /// <summary>
        /// The text holds format items {0} and {1}, and {1} appears twice. Under composite
        /// formatting, the arguments "timeout" and a line break give "...error: timeout." followed
        /// by two line breaks and the retry question.
        /// </summary>
        public static readonly LocalString PasswordHasNotBeenChanged = new LocalString()
        {
            Key = "PasswordHasNotBeenChanged",
            DefaultValue = "Password has not been changed due to error: {0}.{1}{1}Do you want to retry?",
            Section = typeof(ChangePasswordControl).Name,
        };

        public static readonly LocalString ActualPasswordNotAccept = new LocalString()
        {
            Key = "ActualPasswordNotAccept",
            DefaultValue = "Invalid password. Please enter the correct password.",
            Section = typeof(ChangePasswordControl).Name,
        };

        public static readonly LocalString ActualPasswordEmpty = new LocalString()
        {
            Key = "ActualPasswordEmpty",
            DefaultValue = "Actual password is required.",
            Section = typeof(ChangePasswordControl).Name,
        };

        public static readonly LocalString ActualPassword = new LocalString()
        {
            Key = "ActualPassword",
            DefaultValue = "Actual Password:",
            Section = typeof(ChangePasswordControl).Name,
        };

    }
}
