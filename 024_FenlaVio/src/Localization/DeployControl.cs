/*
 * Declares the localizable labels for the DeployControl screen as static readonly LocalString
 * instances. Each one pairs a lookup Key with an English DefaultValue and a Section. The entries
 * fall into four groups: installer update scheduling and status, deployment credentials,
 * authentication packages, and installer package variants. Every Section is computed as
 * typeof(DeployControl).Name, so all entries share the section "DeployControl" and follow the
 * class if it is renamed. The fields are set once by static initializers, hold no other state and
 * need no particular call order.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    /// <summary> This class contain labels used for localization of the DeployControl control </summary>
    /// <remarks> Changing labels here - new labels will be extracted during "Export to file" </remarks>
    public static class DeployControl
    {
        /// <summary>
        /// The Key here is "DeployInstaller", not the field name. Renaming the field leaves the
        /// Key, and so any existing translation stored under it, unchanged. Changing the Key string
        /// instead changes the identity of the label.
        /// </summary>
        public static readonly LocalString ClientInstallerHeader = new LocalString { Key = "DeployInstaller", DefaultValue = "Client Installation", Section = typeof (DeployControl).Name };
        public static readonly LocalString CheckInstaller = new LocalString { Key = "CheckInstaller", DefaultValue = "Update the installer", Section = typeof(DeployControl).Name };
        /// <summary>
        /// Help text shown with CheckInstaller. It is a separate entry, so the caption and its
        /// explanation can be translated independently.
        /// </summary>
        public static readonly LocalString CheckInstallerHelp = new LocalString { Key = "CheckInstallerHelp", DefaultValue = "Settings will be applied after computer reboot", Section = typeof(DeployControl).Name };

        /// <summary>
        /// Update frequency choices. OnceDay, OnceWeek and Never are three separate keys, so each
        /// option's text can be localized on its own.
        /// </summary>
        public static readonly LocalString OnceDay      = new LocalString { Key = "OnceDay",            DefaultValue = "Once a day",    Section = typeof (DeployControl).Name };
        public static readonly LocalString OnceWeek     = new LocalString { Key = "OnceWeek",           DefaultValue = "Once a week",   Section = typeof (DeployControl).Name };
        public static readonly LocalString Never        = new LocalString { Key = "Never",              DefaultValue = "Never",         Section = typeof(DeployControl).Name  };
        /// <summary>
        /// The trailing space is part of the default text. When a version string is appended
        /// directly, it is separated from the colon, as in "Current version: " followed by the
        /// version. A translation should keep a similar separator.
        /// </summary>
        public static readonly LocalString Status       = new LocalString { Key = "Status",             DefaultValue = "Current version: ",   Section = typeof (DeployControl).Name };
        public static readonly LocalString UpdateNow    = new LocalString { Key = "UpdateNow",          DefaultValue = "Update now",    Section = typeof (DeployControl).Name };
        /// <summary>
        /// The trailing ellipsis marks an operation in progress. ServerBusy and ConnectionError
        /// below are the other status texts in this group.
        /// </summary>
        public static readonly LocalString Updating     = new LocalString { Key = "Updating",           DefaultValue = "Updating...",   Section = typeof (DeployControl).Name };
        public static readonly LocalString ServerBusy   = new LocalString { Key = "ServerBusy",         DefaultValue = "Server busy",   Section = typeof (DeployControl).Name };
        public static readonly LocalString ConnectionError = new LocalString { Key = "ConnectionError", DefaultValue = "Connection error", Section = typeof (DeployControl).Name };

        /// <summary>
        /// The credentials group has a header, then for both local and remote accounts a short
        /// caption and a longer description of the accepted account formats.
        /// </summary>
        public static readonly LocalString DeploymentCredentialsHeader  = new LocalString { Key = "DeploymentCredentialsHeader",   DefaultValue = "Deployment Credentials",    Section = typeof (DeployControl).Name };
        public static readonly LocalString LocalUser                    = new LocalString { Key = "LocalUser",                  DefaultValue = "Local user with admin rights:", Section = typeof (DeployControl).Name };
        public static readonly LocalString LocalAdminDescription        = new LocalString { Key = "LocalAdminDescription",      DefaultValue = "Local user with administrator rights in the format domain\\user, user@domain or user", Section = typeof (DeployControl).Name };
        public static readonly LocalString RemoteUser                   = new LocalString { Key = "RemoteUser",                 DefaultValue = "Remote user with admin rights:",    Section = typeof (DeployControl).Name };
        public static readonly LocalString RemoteAdminDescription       = new LocalString { Key = "RemoteAdminDescription",     DefaultValue = "Remote user with administrator rights in the format domain\\user, user@domain or workgroup\\user", Section = typeof (DeployControl).Name };

        public static readonly LocalString AuthenticationPackagesHeader = new LocalString { Key = "AuthenticationPackagesHeader",  DefaultValue = "Authentication Packages",   Section = typeof (DeployControl).Name };
        /// <summary>
        /// Contains the composite-format placeholder {0}. Whatever fills it is inserted at that
        /// position, and a translation must keep {0} for the value to appear.
        /// </summary>
        public static readonly LocalString AuthDescription              = new LocalString { Key = "AuthDescription",             DefaultValue = "The following authentication packages can be used to connect new clients with {0}:", Section = typeof (DeployControl).Name };
        public static readonly LocalString DeletePackageButton          = new LocalString { Key = "DeletePackageButton",         DefaultValue = "Delete package", Section = typeof (DeployControl).Name };

        /// <summary>
        /// Six package variants: x86 only, x64 only, or both, each with and without signatures. The
        /// X32 names match the "x86" default text, while the key strings keep the X32 spelling.
        /// </summary>
        public static readonly LocalString NoSignatureX32               = new LocalString { Key = "NoSignatureX32",             DefaultValue = "x86 without signatures",    Section = typeof (DeployControl).Name };
        public static readonly LocalString NoSignatureX64               = new LocalString { Key = "NoSignatureX64",             DefaultValue = "x64 without signatures",    Section = typeof (DeployControl).Name };
        public static readonly LocalString NoSignature                  = new LocalString { Key = "NoSignature",                DefaultValue = "Both x86 and x64 without signatures", Section = typeof (DeployControl).Name };
        public static readonly LocalString SignatureX32                 = new LocalString { Key = "SignatureX32",               DefaultValue = "x86 with signatures",       Section = typeof (DeployControl).Name };
        public static readonly LocalString SignatureX64                 = new LocalString { Key = "SignatureX64",               DefaultValue = "x64 with signatures",       Section = typeof (DeployControl).Name };
        public static readonly LocalString Signature                    = new LocalString { Key = "Signature",                  DefaultValue = "Both x86 and x64 with signatures", Section = typeof (DeployControl).Name };
        public static readonly LocalString InstallerTypeHelp            = new LocalString { Key = "InstallerTypeHelp",          DefaultValue = "", Section = typeof (DeployControl).Name };
    }
}
