/*
 * Localized messages for authentication, user and password administration, computer import,
 * configuration saving, and the service and server lifecycle. Each Key repeats its field name
 * under Section "Services". Texts containing {0} and {1} are format templates, and callers supply
 * the arguments in that order. EnterpriseUserManager.Create raises the two authentication
 * failures, and ServerTools logs ServerState on every status change.
 */
using BranoMex.Localization;

namespace BranoMex.Contracts.Server.Localization
{
    public static class Services
    {
        /// <summary>
        /// Used when the login exists but the stored password entry does not match; the next entry
        /// is used when no user has the upper-cased login.
        /// </summary>
        public static readonly LocalString AuthenticationFailedWrongPassword = new LocalString
        {
            Key = "AuthenticationFailedWrongPassword",
            DefaultValue = "Authentication failed due to incorrect password",
            Section = typeof(Services).Name
        };

        public static readonly LocalString AuthenticationFailedWrongLogin = new LocalString
        {
            Key = "AuthenticationFailedWrongLogin",
            DefaultValue = "Authentication failed due to incorrect login",
            Section = typeof(Services).Name
        };

        public static readonly LocalString AdministratorPasswordChanged = new LocalString
        {
            Key = "AdministratorPasswordChanged",
            DefaultValue = "Administrator password has been changed",
            Section = typeof(Services).Name
        };

        /// <summary>
        /// {0} takes the user and {1} the place the new password was sent, giving "Password for
        /// user X has been reset. New password has been sent to Y".
        /// </summary>
        public static readonly LocalString UsersPasswordHasBeenReset = new LocalString
        {
            Key = "UsersPasswordHasBeenReset",
            DefaultValue = "Password for user {0} has been reset. New password has been sent to {1}",
            Section = typeof(Services).Name
        };

        public static readonly LocalString PasswordExpired = new LocalString
        {
            Key = "PasswordExpired",
            DefaultValue = "Password has expired",
            Section = typeof(Services).Name
        };

        /// <summary>
        /// No placeholders; the text is fixed.
        /// </summary>
        public static readonly LocalString AdministratorEMailNotSet = new LocalString
        {
                Key = "AdministratorEMailNotSet",
                DefaultValue = "Administrator's email address was not set",
                Section = typeof(Services).Name
            };

        public static readonly LocalString UnauthorizedAccess = new LocalString
        {
                Key = "UnauthorizedAccess",
                DefaultValue = "Unauthorized access",
                Section = typeof(Services).Name
            };

        /// <summary>
        /// The opening and opened states share a two-slot form: {0} goes before the colon and {1}
        /// after the dash.
        /// </summary>
        public static readonly LocalString OpeningHostState = new LocalString
        {
                Key = "OpeningHostState",
                DefaultValue = "{0}: Opening host state - {1}",
                Section = typeof(Services).Name
        };

        public static readonly LocalString OpenedHostState = new LocalString
        {
                Key = "OpenedHostState",
                DefaultValue = "{0}: Opened host state - {1}",
                Section = typeof(Services).Name
        };

        /// <summary>
        /// BlankNewPassword, both built-in user texts and both empty-value texts are fixed
        /// sentences with no arguments.
        /// </summary>
        public static readonly LocalString BlankNewPassword = new LocalString
        {
                Key = "BlankNewPassword",
                DefaultValue = "Can not accept a blank new password",
                Section = typeof(Services).Name
        };

        public static readonly LocalString CannotDeleteBuiltInUser = new LocalString
        {
                Key = "CannotDeleteBuiltInUser",
                DefaultValue = "Built-in user cannot be deleted",
                Section = typeof(Services).Name
        };

        public static readonly LocalString CannotUpdateBuiltInUser = new LocalString
        {
                Key = "CannotUpdateBuiltInUser",
                DefaultValue = "Built-in user cannot be updated",
                Section = typeof(Services).Name
        };

        public static readonly LocalString EmptyNameIsNotAllowed = new LocalString
        {
                Key = "EmptyNameIsNotAllowed",
                DefaultValue = "Empty name is not allowed",
                Section = typeof(Services).Name
        };

        public static readonly LocalString EmptyDomainIsNotAllowed = new LocalString
        {
                Key = "EmptyDomainIsNotAllowed",
                DefaultValue = "Empty domain/workgroup is not allowed",
                Section = typeof(Services).Name
        };

        /// <summary>
        /// {0} counts the rejected entries and {1} the total: 2 and 5 give "2 of 5 have an
        /// incorrect format and were not added."
        /// </summary>
        public static readonly LocalString ComputersAreAddedWithErrors = new LocalString
        {
                Key = "ComputersAreAddedWithErrors",
                DefaultValue = "{0} of {1} have an incorrect format and were not added.",
                Section = typeof(Services).Name
        };

        public static readonly LocalString ConfigurationSaved = new LocalString
        {
                Key = "ConfigurationSaved",
                DefaultValue = "Configuration has been saved",
                Section = typeof(Services).Name
        };

        /// <summary>
        /// The lifecycle messages from here to ServiceStopFailure each take one argument before the
        /// colon: with "Mailing service", StartingService reads "Mailing service: starting...".
        /// </summary>
        public static readonly LocalString InitializingService = new LocalString
        {
                Key = "InitializingService",
                DefaultValue = "{0}: initializing...",
                Section = typeof(Services).Name
        };

        public static readonly LocalString StartingService = new LocalString
        {
                Key = "StartingService",
                DefaultValue = "{0}: starting...",
                Section = typeof(Services).Name
        };

        public static readonly LocalString ServiceStarted = new LocalString
        {
                Key = "ServiceStarted",
                DefaultValue = "{0}: started",
                Section = typeof(Services).Name
        };

        public static readonly LocalString StoppingService = new LocalString
        {
                Key = "StoppingService",
                DefaultValue = "{0}: stopping...",
                Section = typeof(Services).Name
        };

        public static readonly LocalString ServiceStopped = new LocalString
        {
                Key = "ServiceStopped",
                DefaultValue = "{0}: stopped",
                Section = typeof(Services).Name
        };

        public static readonly LocalString ServiceStartFailure = new LocalString
        {
                Key = "ServiceStartFailure",
                DefaultValue = "{0}: start failed",
                Section = typeof(Services).Name
        };

        public static readonly LocalString ServiceStopFailure = new LocalString
        {
                Key = "ServiceStopFailure",
                DefaultValue = "{0}: stop failed",
                Section = typeof(Services).Name
        };

        /// <summary>
        /// StartServicesFailed and StopServicesFailed take no arguments, unlike the per-service
        /// failures above.
        /// </summary>
        public static readonly LocalString StartServicesFailed = new LocalString
        {
                Key = "StartServicesFailed",
                DefaultValue = "Failed to start services",
                Section = typeof(Services).Name
        };

        public static readonly LocalString StopServicesFailed = new LocalString
        {
                Key = "StopServicesFailed",
                DefaultValue = "Failed to stop services",
                Section = typeof(Services).Name
        };

        /// <summary>
        /// ServerTools passes the new ServerStatus as {0} each time its setter runs, so the text
        /// ends with that value's string form.
        /// </summary>
        public static readonly LocalString ServerState = new LocalString
        {
                Key = "ServerState",
                DefaultValue = "Server's state changed to: {0}",
                Section = typeof(Services).Name
        };

        public static readonly LocalString ServiceStartAborted = new LocalString
        {
                Key = "ServiceStartAborted",
                DefaultValue = "Service's start aborted",
                Section = typeof(Services).Name
        };

        /// <summary>
        /// The key and text use different wording: the key speaks of same passwords, while the text
        /// says a new password must differ from the old one.
        /// </summary>
        public static readonly LocalString TheSamePasswordAreNotAllowed = new LocalString
        {
            Key = "TheSamePasswordAreNotAllowed",
            DefaultValue = "New password must be different than your old password",
            Section = typeof(Services).Name
        };

        public static readonly LocalString UserAlreadyExists = new LocalString
        {
            Key = "UserAlreadyExists",
            DefaultValue = "User already exists. Not possible to create duplicate user",
            Section = typeof(Services).Name
        };
    }
}
