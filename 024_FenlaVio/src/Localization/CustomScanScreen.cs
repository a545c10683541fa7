/*
 * Default English texts for a custom scan settings screen: title and description, folder list
 * actions, scan target and option labels, settings file dialogs, the computer count and the action
 * buttons. Each entry is a static readonly LocalString whose Section comes from
 * typeof(CustomScanScreen).Name, so all of them share one section string, and renaming the class
 * changes it for every entry. The Key of each entry equals its field name. That keeps keys
 * distinct within this section, while other classes reuse names such as Title or Scan under their
 * own section.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization {
    public static class CustomScanScreen {
        public static readonly LocalString Title = new LocalString { Key = "Title", DefaultValue = "Custom scan", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString Header = new LocalString { Key = "Header", DefaultValue = "Custom Scan Settings", Section = typeof(CustomScanScreen).Name };
        /// <summary>
        /// The escaped quotes put literal double quotes around Scan in the stored value, matching
        /// the default text of the Scan entry below.
        /// </summary>
        public static readonly LocalString Description = new LocalString { Key = "Description", DefaultValue = "Please manually select scan settings for selected computers and click the \"Scan\" button to start.", Section = typeof(CustomScanScreen).Name };

        public static readonly LocalString AddFolder = new LocalString { Key = "AddFolder", DefaultValue = "Add folder", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString RemoveFolder = new LocalString { Key = "RemoveFolder", DefaultValue = "Remove folder", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString SelectFolderScanError = new LocalString { Key = "SelectFolderScanError", DefaultValue = "Please enter a valid path.", Section = typeof(CustomScanScreen).Name };

        public static readonly LocalString ScanObjects = new LocalString { Key = "ScanObjects", DefaultValue = "Scan objects", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString ActiveRootkits = new LocalString { Key = "ActiveRootkits", DefaultValue = "Scan for active Rootkits", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString ActiveMalware = new LocalString { Key = "ActiveMalware", DefaultValue = "Scan memory for active Malware", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString MalwareTraces = new LocalString { Key = "MalwareTraces", DefaultValue = "Scan for Malware Traces", Section = typeof(CustomScanScreen).Name };

        public static readonly LocalString SaveSettings = new LocalString { Key = "SaveSettings", DefaultValue = "Save settings", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString LoadSettings = new LocalString { Key = "LoadSettings", DefaultValue = "Load settings", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString ScanSettings = new LocalString { Key = "ScanSettings", DefaultValue = "Scan settings", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString DetectPups = new LocalString { Key = "DetectPups", DefaultValue = "Detect PUPs", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString ScanCompressedArchives = new LocalString { Key = "ScanCompressedArchives", DefaultValue = "Scan in compressed archives", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString ScanMailArchives = new LocalString { Key = "ScanMailArchives", DefaultValue = "Scan in email data files (Outlook, Thunderbird)", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString ScanNtfsStreams = new LocalString { Key = "ScanNtfsStreams", DefaultValue = "Scan in NTFS Alternate Data Streams", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString UseExtFilter = new LocalString { Key = "UseExtFilter", DefaultValue = "Use file extension filter", Section = typeof(CustomScanScreen).Name };
        /// <summary>
        /// The value is markup rather than plain text: the word sits inside an &lt;href&gt; tag
        /// pair within square brackets, so a translation that drops the tags loses the tagged span.
        /// </summary>
        public static readonly LocalString ConfigureFileFilter = new LocalString { Key = "ConfigureFileFilter", DefaultValue = "[ <href>configuration</href> ]", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString UseDirectDiskAccess = new LocalString { Key = "UseDirectDiskAccess", DefaultValue = "Use direct disk access", Section = typeof(CustomScanScreen).Name };

        /// <summary>
        /// This default text is the same as NrOfSelectedComputers at the end of the class and as
        /// the computer-count labels in ChangeLicenseScreen and ScanScreen. Each still has its own
        /// key or section, so each can be translated separately.
        /// </summary>
        public static readonly LocalString NumberSelectedComputers = new LocalString { Key = "NumberSelectedComputers", DefaultValue = "Nr. of selected computers:", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString NumberSelectedComputersToolTip = new LocalString { Key = "NumberSelectedComputersToolTip", DefaultValue = "Number of selected computers to scan", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString Scan = new LocalString { Key = "Scan", DefaultValue = "Scan", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString Back = new LocalString { Key = "Back", DefaultValue = "Back", Section = typeof(CustomScanScreen).Name };


        public static readonly LocalString LoadSettingsTitle = new LocalString { Key = "LoadSettingsTitle", DefaultValue = "Select A2S file to load", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString SaveSettingTitle = new LocalString { Key = "SaveSettingTitle", DefaultValue = "Save A2S file as", Section = typeof(CustomScanScreen).Name };
        /// <summary>
        /// Follows the description|pattern layout of the .NET file dialog Filter property: the part
        /// before the pipe is the shown description, and *.a2s after it selects the files. When
        /// assigned to a dialog Filter, a translation must keep the pipe and the pattern, or the
        /// assignment throws ArgumentException or matches other files.
        /// </summary>
        public static readonly LocalString SettingFilter = new LocalString { Key = "SettingFilter", DefaultValue = "A2S files (*.a2s)|*.a2s", Section = typeof(CustomScanScreen).Name };


        public static readonly LocalString UserDirectoryDialogTitle = new LocalString { Key = "UserDirectoryDialogTitle", DefaultValue = "Select a folder to add", Section = typeof(CustomScanScreen).Name };
        /// <summary>
        /// The default is nothing but a {0} format item, so the shown text is entirely the value
        /// supplied when it is formatted; string.Format without an argument throws FormatException.
        /// </summary>
        public static readonly LocalString OutputError = new LocalString { Key = "OutputError", DefaultValue = "{0}", Section = typeof(CustomScanScreen).Name };
        public static readonly LocalString NrOfSelectedComputers = new LocalString { Key = "NrOfSelectedComputers", DefaultValue = "Nr. of selected computers:", Section = typeof(CustomScanScreen).Name };
    }
}
