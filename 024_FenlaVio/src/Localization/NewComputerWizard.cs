/*
 * Supplies the add-computers wizard's texts as static LocalString fields: dialog title, tab names,
 * step headings, input hints and button captions. Most fields set Section from
 * typeof(NewComputerWizard).Name. Because of that, Keys that also exist in DeployScreen, such as
 * "Deploy" and "DeploySettings", carry a different Section and their own defaults.
 */
using System;
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    public static class NewComputerWizard
    {
        public static readonly LocalString DialogTitle = new LocalString { Key = "DialogTitle", DefaultValue = "Add computers", Section = typeof(NewComputerWizard).Name };

        public static readonly LocalString ComputersLocalNetworkTab =
            new LocalString { Key = "ComputersLocalNetworkTab", DefaultValue = "Computers in local network", Section = typeof(NewComputerWizard).Name };

        public static readonly LocalString ComputersOtherNetworksTab =
            new LocalString { Key = "ComputersOtherNetworksTab", DefaultValue = "Computers in other networks", Section = typeof(NewComputerWizard).Name };

        /// <summary>
        /// Step numbers are part of the default text: "1." here and "2." in DeploySettings. Moving
        /// a step means editing these strings, and each translation holds its own copy of the
        /// number.
        /// </summary>
        public static readonly LocalString Title =
            new LocalString { Key = "Title", DefaultValue = "1. Specify computer names", Section = typeof(NewComputerWizard).Name };

        /// <summary>
        /// The escaped \\ shows as one backslash, so users see Domain\Computername and
        /// Workgroup\Computername.
        /// </summary>
        public static readonly LocalString AddComputerHint =
            new LocalString { Key = "AddComputerHint", DefaultValue = "Type Domain\\Computername or Workgroup\\Computername", Section = typeof(NewComputerWizard).Name };

        /// <summary>
        /// AddComputer and Deploy are button captions. Deploy's Key is "Deploy", but its default is
        /// "Add and deploy", unlike DeployScreen.Deploy.
        /// </summary>
        public static readonly LocalString AddComputer =
            new LocalString { Key = "AddComputer", DefaultValue = "Add", Section = typeof(NewComputerWizard).Name };

        public static readonly LocalString ComputerNameIncorrect =
            new LocalString { Key = "ComputerNameIncorrect", DefaultValue = "Computer name is not valid.", Section = typeof(NewComputerWizard).Name };

        public static readonly LocalString SelectComputers = new LocalString { Key = "SelectComputers", DefaultValue = "1. Select computers", Section = typeof(NewComputerWizard).Name };

        /// <summary>
        /// The "..." ellipsis belongs to the default text itself; nothing in this class appends it.
        /// </summary>
        public static readonly LocalString ScanningNetwork = new LocalString { Key = "ScanningNetwork", DefaultValue = "Scanning network...", Section = typeof(NewComputerWizard).Name };

        public static readonly LocalString DeploySettings =
            new LocalString { Key = "DeploySettings", DefaultValue = "2. Deployment settings", Section = typeof(NewComputerWizard).Name };

        public static readonly LocalString Deploy =
            new LocalString { Key = "Deploy", DefaultValue = "Add and deploy", Section = typeof(NewComputerWizard).Name };

        public static readonly LocalString Cancel = new LocalString { Key = "Cancel", DefaultValue = "Cancel", Section = typeof(NewComputerWizard).Name };

        public static readonly LocalString TypeComputerName = new LocalString { Key = "TypeComputerName", DefaultValue = "Type to search", Section = typeof(NewComputerWizard).Name };

        public static readonly LocalString DeploymentHeader = new LocalString { Key = "ServerHeader",
            DefaultValue = "2. Create deployment authentication package", Section = typeof(PackageScreen).Name };

    }
}
