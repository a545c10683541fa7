namespace FenlaVio.Localization
{
    using System;
    using BranoMex.Localization;

    /// <summary>
    /// A mirror of the LocalString's for the Scheduled Scan screen.
    /// </summary>
    public static class ScheduledScanScreen
    {
        /// <summary>
        /// Title of the screen.
        /// </summary>
        public static readonly LocalString Title = new LocalString { Key = "Title", DefaultValue = "Scheduled scan", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Describes what to scan.
        /// </summary>
        public static readonly LocalString ScanComputer = new LocalString { Key = "ScanComputer", DefaultValue = "Scan the computer", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// When time type.
        /// </summary>
        public static readonly LocalString EveryScanTimeType = new LocalString { Key = "EveryScanTimeType", DefaultValue = "Every", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// When time type.
        /// </summary>
        public static readonly LocalString OnceDayScanTimeType = new LocalString { Key = "OnceDayScanTimeType", DefaultValue = "Once a day at", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// When time type.
        /// </summary>
        public static readonly LocalString AfterScanTimeType = new LocalString { Key = "AfterScanTimeType", DefaultValue = "After", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// When time type.
        /// </summary>
        public static readonly LocalString EveryHour = new LocalString { Key = "EveryHour", DefaultValue = "hour", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// When time type.
        /// </summary>
        public static readonly LocalString EveryMinutes = new LocalString { Key = "EveryMinutes", DefaultValue = "min", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// When time type.
        /// </summary>
        public static readonly LocalString EveryTimeStart = new LocalString { Key = "EveryTimeStart", DefaultValue = "between", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// When time type.
        /// </summary>
        public static readonly LocalString EveryTimeEnds = new LocalString { Key = "EveryTimeEnds", DefaultValue = "and", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// When time type.
        /// </summary>
        public static readonly LocalString AfterComputerStartup = new LocalString { Key = "AfterComputerStartup", DefaultValue = "Computer startup", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// When time type.
        /// </summary>
        public static readonly LocalString AfterComputerUpdate = new LocalString { Key = "AfterComputerUpdate", DefaultValue = "Online update", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// When time type.
        /// </summary>
        public static readonly LocalString AfterUsbInsertion = new LocalString { Key = "AfterUsbInsertion", DefaultValue = "USB insertion", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Recur type.
        /// </summary>
        public static readonly LocalString RecurType = new LocalString { Key = "RecurType", DefaultValue = "Recur", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Recur type.
        /// </summary>
        public static readonly LocalString MontlyRecurType = new LocalString { Key = "MontlyRecurType", DefaultValue = "Monthly", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Recur type.
        /// </summary>
        public static readonly LocalString WeeklyRecurType = new LocalString { Key = "WeeklyRecurType", DefaultValue = "Weekly", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Recur type.
        /// </summary>
        public static readonly LocalString DailyRecurType = new LocalString { Key = "DailyRecurType", DefaultValue = "Daily", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Recur type.
        /// </summary>
        public static readonly LocalString OnDay = new LocalString { Key = "OnDay", DefaultValue = "on each", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Recur type.
        /// </summary>
        public static readonly LocalString OnDayOfMonth = new LocalString { Key = "OnDayOfMonth", DefaultValue = "of the month", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Scan type.
        /// </summary>
        public static readonly LocalString ScanType = new LocalString { Key = "ScanType", DefaultValue = "Scan type", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Scan type.
        /// </summary>
        public static readonly LocalString QuickScanType = new LocalString { Key = "QuickScanType", DefaultValue = "Quick Scan", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Scan type.
        /// </summary>
        public static readonly LocalString MalwareScanType = new LocalString { Key = "MalwareScanType", DefaultValue = "Malware Scan", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Scan type.
        /// </summary>
        public static readonly LocalString CustomScanType = new LocalString { Key = "CustomScanType", DefaultValue = "Custom Scan", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Scan type.
        /// </summary>
        public static readonly LocalString UsbScanType = new LocalString { Key = "UsbScanType", DefaultValue = "New USB drive", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Custom scan Configuration text.
        /// </summary>
        public static readonly LocalString CustomScanConfigure = new LocalString { Key = "CustomScanConfigure", DefaultValue = "Configure", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Section title of the advanced scan settings 
        /// </summary>
        public static readonly LocalString AdvancedSettings = new LocalString { Key = "AdvancedSettings", DefaultValue = "Advanced settings", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Section title of the advanced scan setting "Update before scan" 
        /// </summary>
        public static readonly LocalString AdvancedUpdateSetting = new LocalString { Key = "AdvancedUpdateSetting", DefaultValue = "Update before scanning", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Section title of the advanced scan setting "Scan silently in back ground" 
        /// </summary>
        public static readonly LocalString AdvancedScanSilentlySetting = new LocalString { Key = "AdvancedScanSilentlySetting", DefaultValue = "Scan silently", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Section title of the advanced scan setting "Run missed scan on next scan" 
        /// </summary>
        public static readonly LocalString AdvancedRunMissedScanSetting = new LocalString { Key = "AdvancedRunMissedScanSetting", DefaultValue = "Run missed scan on next startup", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Section title of the advanced scan setting "Detect PUPs"
        /// </summary>
        public static readonly LocalString AdvancedDetectPUPs = new LocalString { Key = "AdvancedDetectPUPs", DefaultValue = "Detect Potentially Unwanted Programs (PUPs)", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Title of enabled button.
        /// </summary>
        public static readonly LocalString EnabledScan = new LocalString { Key = "EnabledScan", DefaultValue = "Enabled", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Title of delete button.
        /// </summary>
        public static readonly LocalString DeleteScan = new LocalString { Key = "DeleteScan", DefaultValue = "Delete schedule", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Title to display when configuring when time.
        /// </summary>
        public static readonly LocalString When = new LocalString { Key = "When", DefaultValue = "When", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Title to display when configuring what to scan.
        /// </summary>
        public static readonly LocalString What = new LocalString { Key = "What", DefaultValue = "What", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Title to display when configuring recurence.
        /// </summary>
        public static readonly LocalString Recur = new LocalString { Key = "Recur", DefaultValue = "Recur", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Title to display when configuring file extension filter.
        /// </summary>
        public static readonly LocalString FileExtensionFilter = new LocalString { Key = "FileExtensionFilter", DefaultValue = "File extension filter", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Information message about USB scan twice scan task.
        /// </summary>
        public static readonly LocalString ImpossibleToAddUSBScan = new LocalString { Key = "ImpossibleToAddUSBScan", DefaultValue = "A task for scanning inserted USB drives already exists.", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Information text about 'Update before scan'.
        /// </summary>
        public static readonly LocalString UpdateBeforeScanInfo = new LocalString { Key = "UpdateBeforeScanInfo", DefaultValue = "Recommended if automatic updates are disabled or set to a long interval. If enabled, the software checks for updates if the last update was more than 30 minutes ago.", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Information text about 'Scan silently'.
        /// </summary>
        public static readonly LocalString ScanSilentlyInfo = new LocalString { Key = "ScanSilentlyInfo", DefaultValue = "The scheduled scan will run in a minimized window to prevent disruption to your work. An animated system tray icon is displayed to indicate the active scan.", Section = typeof(ScheduledScanScreen).Name };

        /// <summary>
        /// Information text about 'RunMissedScan'.
        /// </summary>
        public static readonly LocalString RunMissedScan = new LocalString { Key = "RunMissedScan", DefaultValue = "If the computer is not turned on at the specified time, the missed scan will be executed when you next start the computer, unless more than a third of the time until the next scan interval has already passed.", Section = typeof(ScheduledScanScreen).Name };
    }

    /// <summary>
    /// A mirror of the LocalString's for the entries of the scheduled scan grid.
    /// </summary>
    public static class ScheduledScanGridEntry
    {
        /// <summary>
        /// Human readable description of a quick scan scheduled event.
        /// </summary>
        public static readonly LocalString QuickScanType = new LocalString { Key = "QuickScanType", DefaultValue = "Quick Scan", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Human readable description of a malware scan scheduled event.
        /// </summary>
        public static readonly LocalString MalwareScanType = new LocalString { Key = "MalwareScanType", DefaultValue = "Malware Scan", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Human readable description of a custom scan scheduled event.
        /// </summary>
        public static readonly LocalString CustomScanType = new LocalString { Key = "CustomScanType", DefaultValue = "Custom Scan", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Human readable description of a scan USB drive scheduled event.
        /// </summary>
        public static readonly LocalString ScanUsbDriveType = new LocalString { Key = "ScanUsbDriveType", DefaultValue = "Scan new USB drive", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Human readable description of weeks.
        /// </summary>
        public static readonly LocalString WeekFormat = new LocalString { Key = "WeekFormat", DefaultValue = "{0}  {1}  {2}  {3}  {4}  {5}  {6}", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Name of Monday.
        /// </summary>
        public static readonly LocalString Monday = new LocalString { Key = "Monday", DefaultValue = "Mo", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Name of Tuesday.
        /// </summary>
        public static readonly LocalString Tuesday = new LocalString { Key = "Tuesday", DefaultValue = "Tu", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Name of Wednesday
        /// </summary>
        public static readonly LocalString Wednesday = new LocalString { Key = "Wednesday", DefaultValue = "We", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Name of Thursday.
        /// </summary>
        public static readonly LocalString Thirthday = new LocalString { Key = "Thirthday", DefaultValue = "Th", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Name of Friday.
        /// </summary>
        public static readonly LocalString Friday = new LocalString { Key = "Friday", DefaultValue = "Fr", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Name of Saturday.
        /// </summary>
        public static readonly LocalString Saturday = new LocalString { Key = "Saturday", DefaultValue = "Sa", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Name of Sunday.
        /// </summary>
        public static readonly LocalString Sunday = new LocalString { Key = "Sunday", DefaultValue = "Su", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Display format for when to scan tiem
        /// </summary>
        public static readonly LocalString EveryFormat = new LocalString { Key = "EveryFormat", DefaultValue = "Every day between {0} and {1}", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Display format for scaning every date.
        /// </summary>
        public static readonly LocalString EveryDayFormat = new LocalString { Key = "EveryDayFormat", DefaultValue = "Every day", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Display format for scaning every month.
        /// </summary>
        public static readonly LocalString EachMonthFormat = new LocalString { Key = "EachMonthFormat", DefaultValue = "On day {0} of each month", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Display format for every hours and minutes.
        /// </summary>
        public static readonly LocalString EveryHoursFormat = new LocalString { Key = "EveryHoursFormat", DefaultValue = "Every {0} hours {1} minutes", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Human readable description of a computer startup event.
        /// </summary>
        public static readonly LocalString AfterComputerStartup = new LocalString { Key = "AfterComputerStartup", DefaultValue = "Computer startup", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Human readable description of a computer update event.
        /// </summary>
        public static readonly LocalString AfterComputerUpdate = new LocalString { Key = "AfterComputerUpdate", DefaultValue = "Online update", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Human readable description of a USB insertion event.
        /// </summary>
        public static readonly LocalString AfterUsbInsertion = new LocalString { Key = "AfterUsbInsertion", DefaultValue = "USB insertion", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Human readable description of a disabled scan event.
        /// </summary>
        public static readonly LocalString DisabledComment = new LocalString { Key = "DisabledComment", DefaultValue = "Disabled, click to enable", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Human readable description of a computer update event.
        /// </summary>
        public static readonly LocalString OnlineUpdateComment = new LocalString { Key = "OnlineUpdateComment", DefaultValue = "Next scan after online update", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Human readable description of a computer startup event.
        /// </summary>
        public static readonly LocalString ComputerStartupComment = new LocalString { Key = "ComputerStartupComment", DefaultValue = "Next scan after computer startup", Section = typeof(ScheduledScanGridEntry).Name };

        /// <summary>
        /// Human readable description of a USB insertion event.
        /// </summary>
        public static readonly LocalString UsbInsertionComment = new LocalString { Key = "UsbInsertionComment", DefaultValue = "Next scan after USB insertion", Section = typeof(ScheduledScanGridEntry).Name };
    }

    /// <summary>
    /// A mirror of the LocalString's for the FileExtension screen.
    /// </summary>
    public static class ScanFileExtScreen
    {
        /// <summary>
        /// Title of the File extension dialog.
        /// </summary>
        public static readonly LocalString Title = new LocalString { Key = "Title", DefaultValue = "File extension filter", Section = typeof(ScanFileExtScreen).Name };

        /// <summary>
        /// Used to describe the behaviour that the app will scan only the files with the extensions specified in the list.
        /// </summary>
        public static readonly LocalString ScanSpecifiedExtensions = new LocalString { Key = "ScanSpecifiedExtensions", DefaultValue = "Scan only file extensions specified in the list below", Section = typeof(ScanFileExtScreen).Name };

        /// <summary>
        /// Used to describe the behaviour that the app will skip scanning for files with the specified extension.
        /// </summary>
        public static readonly LocalString ScanExceptExtensions = new LocalString { Key = "ScanExceptExtensions", DefaultValue = "Scan all file extensions except those specified in the list below", Section = typeof(ScanFileExtScreen).Name };

        /// <summary>
        /// Title of the list of actual extensions.
        /// </summary>
        public static readonly LocalString ExtensionsTitle = new LocalString { Key = "ExtensionsTitle", DefaultValue = "Extensions", Section = typeof(ScanFileExtScreen).Name };

        /// <summary>
        /// Title of the add extension button on the screen.
        /// </summary>
        public static readonly LocalString AddExtension = new LocalString { Key = "AddExtension", DefaultValue = "Add", Section = typeof(ScanFileExtScreen).Name };

        /// <summary>
        /// Title of the remove extension button on the screen.
        /// </summary>
        public static readonly LocalString RemoveExtension = new LocalString { Key = "RemoveExtension", DefaultValue = "Remove", Section = typeof(ScanFileExtScreen).Name };

        /// <summary>
        /// Title to display when configuring the file extension filter.
        /// </summary>
        public static readonly LocalString FileExtensionFilter = new LocalString { Key = "FileExtensionFilter", DefaultValue = "File extension filter", Section = typeof(ScanFileExtScreen).Name };

        /// <summary>
        /// Prompt to display when entering a new file extension.
        /// </summary>
        public static readonly LocalString EnterNewFileExtension = new LocalString { Key = "EnterNewFileExtension", DefaultValue = "Enter new file extension:", Section = typeof(ScanFileExtScreen).Name };

        /// <summary>
        /// Title of the button that restores default values.
        /// </summary>
        public static readonly LocalString Default = new LocalString { Key = "Default", DefaultValue = "Default", Section = typeof(ScanFileExtScreen).Name };

        /// <summary>
        /// Used to describe the list of extensions.
        /// </summary>
        public static readonly LocalString Extensions = new LocalString { Key = "Extensions", DefaultValue = "Extensions", Section = typeof(ScanFileExtScreen).Name };
    }

    /// <summary>
    /// A mirror of the LocalStrings for the FileExtension screen.
    /// </summary>
    public static class FileExtScreen
    {
        /// <summary>
        /// Title of the New FileExtension dialog.
        /// </summary>
        public static readonly LocalString NewFileExtensions = new LocalString { Key = "NewFileExtensions", DefaultValue = "Enter new file extension:", Section = typeof(FileExtScreen).Name };

        /// <summary>
        /// Title of the add extension button.
        /// </summary>
        public static readonly LocalString AddExtension = new LocalString { Key = "AddExtension", DefaultValue = "Add", Section = typeof(FileExtScreen).Name };

        /// <summary>
        /// Title of the remove extension button.
        /// </summary>
        public static readonly LocalString RemoveExtension = new LocalString { Key = "RemoveExtension", DefaultValue = "Remove", Section = typeof(FileExtScreen).Name };

        /// <summary>
        /// Title of the FileExtension filter dialog.
        /// </summary>
        public static readonly LocalString FileExtensionFilter = new LocalString { Key = "FileExtensionFilter", DefaultValue = "File extension filter", Section = typeof(FileExtScreen).Name };
    }

    /// <summary>
    /// A mirror of the LocalStrings for the Whitelist screen.
    /// </summary>
    public static class WhitelistScreen
    {
        /// <summary>
        /// Title of the Name column.
        /// </summary>
        public static readonly LocalString Name = new LocalString { Key = "Name", DefaultValue = "Name", Section = typeof(FileExtScreen).Name };

        /// <summary>
        /// Title of the UserFileDialog title.
        /// </summary>
        public static readonly LocalString UserFileDialogTitle = new LocalString { Key = "UserFileDialogTitle", DefaultValue = "Select a file to add", Section = typeof(FileExtScreen).Name };

        /// <summary>
        /// File filter of the UserFileDialog.
        /// </summary>
        public static readonly LocalString UserFileDialogDefaultExt = new LocalString { Key = "UserFileDialogDefaultExt", DefaultValue = "All files (*.*)|*.*", Section = typeof(FileExtScreen).Name };

        /// <summary>
        /// Title of the UserDirectoryDialog.
        /// </summary>
        public static readonly LocalString UserDirectoryDialogTitle = new LocalString { Key = "UserDirectoryDialogTitle", DefaultValue = "Select a folder to add", Section = typeof(FileExtScreen).Name };

        /// <summary>
        /// File filter of the ProcessFileDialog.
        /// </summary>
        public static readonly LocalString ProcessFileDialogDefaultExt = new LocalString { Key = "ProcessFileDialogDefaultExt", DefaultValue = "Exe files (*.exe)|*.exe", Section = typeof(FileExtScreen).Name };

        /// <summary>
        /// Title of the Type column.
        /// </summary>
        public static readonly LocalString Type = new LocalString { Key = "Type", DefaultValue = "Type", Section = typeof(WhitelistScreen).Name };

        /// <summary>
        /// Title of the Item column.
        /// </summary>
        public static readonly LocalString Item = new LocalString { Key = "Item", DefaultValue = "Item", Section = typeof(WhitelistScreen).Name };

        /// <summary>
        /// Title of the Scanner column.
        /// </summary>
        public static readonly LocalString Scanner = new LocalString { Key = "Scanner", DefaultValue = "Scanner", Section = typeof(WhitelistScreen).Name };

        /// <summary>
        /// Title of the Check column.
        /// </summary>
        public static readonly LocalString Check = new LocalString { Key = "Check", DefaultValue = "Check", Section = typeof(WhitelistScreen).Name };

        /// <summary>
        /// Title of the FileGuard column.
        /// </summary>
        public static readonly LocalString FileGuard = new LocalString { Key = "File Guard", DefaultValue = "File Guard", Section = typeof(WhitelistScreen).Name };
    }
}
