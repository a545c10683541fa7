/*
 * Declares the deployment screen's user-facing texts as shared, read-only LocalString fields. Each
 * field pairs a lookup Key with an English DefaultValue and a Section name. The fields are built
 * once, in declaration order, when the class is first used, and callers read them directly rather
 * than creating their own. Most fields set Section from typeof(DeployScreen).Name, so the section
 * string follows the class name: renaming the class changes the section too. Some texts contain
 * {0} slots that the caller fills when formatting.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    static public class DeployScreen
    {
        /// <summary>
        /// Key and DefaultValue are both "Deploy" here. NewComputerWizard also has a "Deploy" key,
        /// with the default "Add and deploy", and only its Section value tells the two apart.
        /// </summary>
        static public readonly LocalString Deploy = new LocalString { Key = "Deploy", DefaultValue = "Deploy", Section = typeof(DeployScreen).Name };

        static public readonly LocalString DeploySettings = new LocalString
        {
            Key = "DeploySettings",
            DefaultValue = "Deployment settings",
            Section = typeof(DeployScreen).Name
        };

        static public readonly LocalString StartingDeployment = new LocalString
        {
            Key = "StartingDeployment",
            DefaultValue = "Starting deployment",
            Section = typeof(DeployScreen).Name
        };

        static public readonly LocalString DeployInstallerMissed = new LocalString
        {
            Key = "DeployInstallerMissed",
            DefaultValue = "Not available",
            Section = typeof(DeployScreen).Name
        };

        static public readonly LocalString LocalAdminHelpText = new LocalString
        {
            Key = "LocalAdminHelpText",
            DefaultValue = "Local user with administrator rights in the format domain\\user, user@domain or user",
            Section = typeof(DeployScreen).Name
        };

        static public readonly LocalString RemoteAdminHelpText = new LocalString
        {
            Key = "RemoteAdminHelpText",
            DefaultValue = "Remote user with administrator rights in the format domain\\user, user@domain or workgroup\\user",
            Section = typeof(DeployScreen).Name
        };

        /// <summary>
        /// The caller supplies the {0} value: string.Format(text, "X") gives "X license key to be
        /// used during deployment". With no argument, string.Format throws FormatException.
        /// </summary>
        static public readonly LocalString EnterpriseKeyHelpText = new LocalString
        {
            Key = "EnterpriseKeyHelpText",
            DefaultValue = "{0} license key to be used during deployment",
            Section = typeof(DeployScreen).Name
        };


        static public readonly LocalString User = new LocalString
        {
            Key = "User",
            DefaultValue = "User:",
            Section = typeof(DeployScreen).Name
        };

        static public readonly LocalString DomainUser = new LocalString
        {
            Key = "DomainUser",
            DefaultValue = "Domain\\User:",
            Section = typeof(DeployScreen).Name
        };

        static public readonly LocalString Password = new LocalString
        {
            Key = "Password",
            DefaultValue = "Password:",
            Section = typeof(DeployScreen).Name
        };

        /// <summary>
        /// This text begins with its {0} slot, so the value passed in leads the sentence, followed
        /// by " installer not found."
        /// </summary>
        static public readonly LocalString InstallerNotFoundHelpText = new LocalString
        {
            Key = "InstallerNotFoundHelpText",
            DefaultValue = "{0} installer not found. You can manually download the installer in Settings / Deployment",
            Section = typeof(DeployScreen).Name
        };

        static public readonly LocalString AddKeyTooltip = new LocalString
        {
            Key = "AddKeyTooltip",
            DefaultValue = "Add license",
            Section = typeof(DeployScreen).Name
        };

        static public readonly LocalString RemoteAdminHeader = new LocalString
        {
            Key = "RemoteAdminHeader",
            DefaultValue = "Local administrator account for selected computers:",
            Section = typeof(NewComputerWizard).Name
        };

        static public readonly LocalString LocalAdminHeader = new LocalString
        {
            Key = "LocalAdminHeader",
            DefaultValue = "Local administrator account on this computer",
            Section = typeof(NewComputerWizard).Name
        };

        /// <summary>
        /// Key is both the field name and its Key value. PackageScreen declares the same Key with
        /// the same "Key:" default, and only Section differs between them.
        /// </summary>
        static public readonly LocalString Key = new LocalString
        {
            Key = "Key",
            DefaultValue = "Key:",
            Section = typeof(DeployScreen).Name
        };

        static public readonly LocalString ScriptHint = new LocalString
        {
            Key = "ScriptHint",
            DefaultValue = "Before starting the deployment, ensure that the target client host is configured properly (Prepare_PC_for_Deployment.bat is executed). Please check the documentation for more details.",
            Section = typeof(DeployScreen).Name
        };

        /// <summary>
        /// The default carries a literal &lt;href&gt;…&lt;/href&gt; pair around "Learn more." The
        /// tags are part of the string itself, so whatever displays this text receives them
        /// unchanged.
        /// </summary>
        static public readonly LocalString Description = new LocalString
        {
            Key = "Description",
            DefaultValue = "Fastest deployment via direct remote authentication and installation. Requires certain client settings and open ports in firewall. <href>Learn more.</href>",
            Section = typeof(DeployScreen).Name
        };

    }
}
