/*
 * Gathers the installation-package screen's texts. These cover the server address and port form,
 * the package folder and expiry fields, license key entry, installer availability, and the summary
 * shown once packages are ready. Every field is a static, read-only LocalString created when the
 * class is first used, with Section set from typeof(PackageScreen).Name. Many defaults contain
 * numbered {0}, {1}, {2} slots, so formatting them with string.Format needs at least one more
 * value than the highest slot number. Keys such as Title, Key and AddKeyTooltip also occur in
 * other classes and are told apart by Section.
 */
using System;
using System.Linq;
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    public static class PackageScreen
    {
        public static readonly LocalString Title =
            new LocalString { Key = "Title", DefaultValue = "Installation packages", Section = typeof(PackageScreen).Name };

        public static readonly LocalString ServerHeader = new LocalString { Key = "ServerHeader",
            DefaultValue = "Create deployment authentication package", Section = typeof(PackageScreen).Name };

        /// <summary>
        /// The {0} slot sits before "Enterprise Server": string.Format(text, "X") gives "Address on
        /// which this X Enterprise Server can be reached:".
        /// </summary>
        public static readonly LocalString AddressDescription = new LocalString
        {
            Key = "AddressDescription",
            DefaultValue = "Address on which this {0} Enterprise Server can be reached:",
            Section = typeof(PackageScreen).Name
        };

        public static readonly LocalString Server = new LocalString
        {
            Key = "Server",
            DefaultValue = "Server:",
            Section = typeof(PackageScreen).Name
        };

        public static readonly LocalString ServerHelp = new LocalString
        {
            Key = "ServerHelp",
            DefaultValue = "Name of the computer of IP address where Console is installed",
            Section = typeof(PackageScreen).Name
        };

        public static readonly LocalString Port = new LocalString
        {
            Key = "Port",
            DefaultValue = "Port:",
            Section = typeof(PackageScreen).Name
        };

        /// <summary>
        /// The {0} slot ends the sentence: with "Y" the default reads "Port used by Console for
        /// incoming connections from Y".
        /// </summary>
        public static readonly LocalString PortHelp = new LocalString
        {
            Key = "PortHelp",
            DefaultValue = "Port used by Console for incoming connections from {0}",
            Section = typeof(PackageScreen).Name
        };

        public static readonly LocalString PackageSettingsHeader = new LocalString
        {
            Key = "PackageSettingsHeader",
            DefaultValue = "Deployment package:",
            Section = typeof(PackageScreen).Name
        };

        /// <summary>
        /// PackageFolder and PackageFolderHelp form a label and its help text. They are paired the
        /// same way as Server/ServerHelp and Port/PortHelp above, and each half is translated
        /// separately.
        /// </summary>
        public static readonly LocalString PackageFolder = new LocalString
        {
            Key = "PackageFolder",
            DefaultValue = "Save in folder:",
            Section = typeof(PackageScreen).Name
        };

        public static readonly LocalString PackageFolderHelp = new LocalString
        {
            Key = "PackageFolderHelp",
            DefaultValue = "Folder where package will be saved",
            Section = typeof(PackageScreen).Name
        };

        public static readonly LocalString ValidationTime = new LocalString
        {
            Key = "ValidationTime",
            DefaultValue = "Valid until:",
            Section = typeof(PackageScreen).Name
        };

        public static readonly LocalString ValidationTimeHelp = new LocalString
        {
            Key = "ValidationTimeHelp",
            DefaultValue = "Date the package is valid until",
            Section = typeof(PackageScreen).Name
        };

        /// <summary>
        /// The {0} slot appears in both this label and its help text below. Each string is
        /// formatted on its own, so both need the value.
        /// </summary>
        public static readonly LocalString PackageForInstalledEAM = new LocalString
        {
            Key = "PackageForInstalledEAM",
            DefaultValue = "Package for installed {0}",
            Section = typeof(PackageScreen).Name
        };

        public static readonly LocalString PackageForInstalledEAMHelp = new LocalString
        {
            Key = "PackageForInstalledEAMHelp",
            DefaultValue = "Leaves the big setup file out of the package and assumes that {0} is already installed on the target computer",
            Section = typeof(PackageScreen).Name
        };

        public static readonly LocalString EamKeyHeader = new LocalString
        {
            Key = "EamKeyHeader",
            DefaultValue = "{0} license key:",
            Section = typeof(PackageScreen).Name
        };

        /// <summary>
        /// The field named Key shares its Key value "Key" and its default "Key:" with
        /// DeployScreen.Key. Only Section differs.
        /// </summary>
        public static readonly LocalString Key = new LocalString
        {
            Key = "Key",
            DefaultValue = "Key:",
            Section = typeof(PackageScreen).Name
        };

        public static readonly LocalString KeyHelp = new LocalString
        {
            Key = "KeyHelp",
            DefaultValue = "Up-to-date license key of {0}",
            Section = typeof(PackageScreen).Name
        };

        public static readonly LocalString PackageVersion = new LocalString
        {
            Key = "PackageVersion",
            DefaultValue = "Deployable version:",
            Section = typeof(PackageScreen).Name
        };

        public static readonly LocalString AntimalwareNotDownloaded = new LocalString
        {
            Key = "AntimalwareNotDownloaded",
            DefaultValue = "not downloaded yet",
            Section = typeof(PackageScreen).Name
        };

        /// <summary>
        /// The {0} slot is wrapped in parentheses: with "1.2" the text reads "available (1.2)".
        /// </summary>
        public static readonly LocalString AntimalwareAvailableVersion = new LocalString
        {
            Key = "AntimalwareAvailableVersion",
            DefaultValue = "available ({0})",
            Section = typeof(PackageScreen).Name
        };

        public static readonly LocalString Create = new LocalString
        {
            Key = "Create",
            DefaultValue = "Create",
            Section = typeof(PackageScreen).Name
        };

        /// <summary>
        /// The default here is "Not downloaded yet", while DeployScreen's entry with the same Key
        /// reads "Not available". Section keeps the two separate.
        /// </summary>
        public static readonly LocalString DeployInstallerMissed = new LocalString
        {
            Key = "DeployInstallerMissed",
            DefaultValue = "Not downloaded yet",
            Section = typeof(PackageScreen).Name
        };

        public static readonly LocalString AddKeyTooltip = new LocalString
        {
            Key = "AddKeyTooltip",
            DefaultValue = "Add license",
            Section = typeof(PackageScreen).Name
        };

        /// <summary>
        /// This is only the message text for a port value in the wrong format; no checking happens
        /// in this class.
        /// </summary>
        public static readonly LocalString IncorrectPort = new LocalString
        {
            Key = "IncorrectPort",
            DefaultValue = "Port has incorrect format",
            Section = typeof(PackageScreen).Name
        };

        /// <summary>
        /// EAMLicenseKey and EamKeyHeader both begin with {0}, but only the header ends with a
        /// colon.
        /// </summary>
        public static readonly LocalString EAMLicenseKey = new LocalString
        {
            Key = "EAMLicenseKey",
            DefaultValue = "{0} License Key",
            Section = typeof(PackageScreen).Name
        };

        public static readonly LocalString DeployInstallerNotFound = new LocalString
        {
            Key = "DeployInstallerAvailableFull",
            DefaultValue = "installer not found",
            Section = typeof(PackageScreen).Name
        };

        /// <summary>
        /// PackageReadyTitle opens the result texts. Each part is its own entry: the title, the
        /// "Next steps:" header, the path description, the instruction and the Important note.
        /// </summary>
        public static readonly LocalString PackageReadyTitle = new LocalString { Key = "PackageReadyTitle", DefaultValue = "Packages are ready", Section = typeof(PackageScreen).Name };
        public static readonly LocalString PackageNextHeader = new LocalString { Key = "PackageNextHeader", DefaultValue = "Next steps:", Section = typeof(PackageScreen).Name };
        public static readonly LocalString PackagePathDescription = new LocalString
        {
            Key = "PackagePathDescription",
            DefaultValue = "Deployment packages were created in",
            Section = typeof(PackageScreen).Name
        };
        /// <summary>
        /// This text has three slots: string.Format(text, "a", "b", "c") gives "...run the a file
        /// from there to b c. Once the software is installed...". A call with only two values
        /// throws FormatException.
        /// </summary>
        public static readonly LocalString PackageInstruction = new LocalString
        {
            Key = "PackageInstruction",
            DefaultValue = "Please move these packages to the specified target computers and run the {0} file from there to {1} {2}. Once the software is installed, it will show up in the Clients list.",
            Section = typeof(PackageScreen).Name
        };
        public static readonly LocalString PackageImportantHeader = new LocalString
        {
            Key = "PackageImportantHeader",
            DefaultValue = "Important",
            Section = typeof(PackageScreen).Name
        };
        /// <summary>
        /// The {0} slot follows "will expire on", so the caller passes the expiry already written
        /// as it should appear; this class applies no date format.
        /// </summary>
        public static readonly LocalString PackageImportantDescription = new LocalString
        {
            Key = "PackageImportantDescription",
            DefaultValue = "Please note, that for security reasons, your deployment packages can only be used once and will expire on {0}. You can see and revoke any authentication packages in Settings -> Deployment.",
            Section = typeof(PackageScreen).Name
        };
        /// <summary>
        /// PackageConnectWord and PackageInstallWord are single lowercase words kept as separate
        /// entries, so each can be translated on its own.
        /// </summary>
        public static readonly LocalString PackageConnectWord = new LocalString { Key = "PackageConnectWord", DefaultValue = "connect", Section = typeof(PackageScreen).Name };
        public static readonly LocalString PackageInstallWord = new LocalString { Key = "PackageInstallWord", DefaultValue = "install", Section = typeof(PackageScreen).Name };
        /// <summary>
        /// DoNotShowMessage and Back are plain captions with no slots.
        /// </summary>
        public static readonly LocalString DoNotShowMessage = new LocalString { Key = "DoNotShowMessage", DefaultValue = "Do not show this message again", Section = typeof(PackageScreen).Name };
        public static readonly LocalString Back = new LocalString { Key = "Back", DefaultValue = "Back", Section = typeof(PackageScreen).Name };

        public static readonly LocalString Description = new LocalString
        {
            Key = "Description",
            DefaultValue = "Create installation packages to allow clients to authenticate on the server from their end. Works for local and foreign network computers.",
            Section = typeof(PackageScreen).Name
        };

        /// <summary>
        /// ServerDescription has the same default text as AddressDescription but its own Key, so
        /// the two entries are translated independently.
        /// </summary>
        public static readonly LocalString ServerDescription = new LocalString
        {
            Key = "ServerDescription",
            DefaultValue = "Address on which this {0} Enterprise Server can be reached:",
            Section = typeof(PackageScreen).Name
        };
    }
}
