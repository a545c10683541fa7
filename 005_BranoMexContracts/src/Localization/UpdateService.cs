/*
 * Groups LocalString entries for update, task and download messages into three static classes.
 * Each class sets Section from its own simple name, so renaming a class changes its section
 * string. Every default text has one or two numbered placeholders for a caller to fill.
 */
using BranoMex.Localization;

namespace BranoMex.Contracts.Localization
{
    public static class UpdateService
    {
        /// <summary>
        /// The outdated and up-to-date messages take one slot. The copy and comparison messages
        /// below take two, e.g. "File A copied to B".
        /// </summary>
        public static readonly LocalString FileOutdated = new LocalString()
        { Key = "FileOutdated", DefaultValue = "File {0} outdated", Section = typeof(UpdateService).Name };
        public static readonly LocalString FileUpToDate = new LocalString()
        { Key = "FileUpToDate", DefaultValue = "File {0} is up to date", Section = typeof(UpdateService).Name };
        public static readonly LocalString FileCopied = new LocalString()
        { Key = "FileCopied", DefaultValue = "File {0} copied to {1}", Section = typeof(UpdateService).Name };
        public static readonly LocalString FilesAreEqual = new LocalString()
        { Key = "FilesAreEqual", DefaultValue = "Files {0} and {1} are equal", Section = typeof(UpdateService).Name };
    }

    /// <summary>
    /// Task-status messages. The first four wrap {0} in single quotes, so T gives "Starting task
    /// 'T'".
    /// </summary>
    public static class ServerTaskObserver
    {
        public static readonly LocalString StartingTask = new LocalString()
        { Key = "StartingTask", DefaultValue = "Starting task '{0}'", Section = typeof(ServerTaskObserver).Name };
        public static readonly LocalString TaskCompleted = new LocalString()
        { Key = "TaskCompleted", DefaultValue = "Task '{0}' completed", Section = typeof(ServerTaskObserver).Name };
        public static readonly LocalString TaskFailed = new LocalString()
        { Key = "TaskFailed", DefaultValue = "Task '{0}' failed", Section = typeof(ServerTaskObserver).Name };
        public static readonly LocalString TaskStartWrongCondition = new LocalString()
        { Key = "TaskStartWrongCondition", DefaultValue = "Task '{0}' was not started due to incorrect start condition", Section = typeof(ServerTaskObserver).Name };
        /// <summary>
        /// Unlike the four above, these two leave {0} unquoted, so T reads "Task T aborted".
        /// </summary>
        public static readonly LocalString TaskAborted = new LocalString()
        { Key = "TaskAborted", DefaultValue = "Task {0} aborted", Section = typeof(ServerTaskObserver).Name };
        public static readonly LocalString TaskStartError = new LocalString()
        { Key = "TaskStartError", DefaultValue = "Task {0} start failed", Section = typeof(ServerTaskObserver).Name };
    }

    /// <summary>
    /// Every key here begins with Download, and every default puts the file in {0}.
    /// </summary>
    public static class DownloadFileTask
    {
        public static readonly LocalString DownloadStarted = new LocalString()
        { Key = "DownloadStarted", DefaultValue = "File {0} download started", Section = typeof(DownloadFileTask).Name };
        public static readonly LocalString DownloadCompleted = new LocalString()
        { Key = "DownloadCompleted", DefaultValue = "File {0} download completed", Section = typeof(DownloadFileTask).Name };
        public static readonly LocalString DownloadFailed = new LocalString()
        { Key = "DownloadFailed", DefaultValue = "File {0} download failed", Section = typeof(DownloadFileTask).Name };
        /// <summary>
        /// Two slots, the file then the destination, e.g. "File A saved to B". DownloadFileVersion
        /// below likewise takes the file and then its version.
        /// </summary>
        public static readonly LocalString DownloadSavedTo = new LocalString()
        { Key = "DownloadSavedTo", DefaultValue = "File {0} saved to {1}", Section = typeof(DownloadFileTask).Name };
        public static readonly LocalString DownloadFileVersion = new LocalString()
        { Key = "DownloadFileVersion", DefaultValue = "File {0} version is {1}", Section = typeof(DownloadFileTask).Name };
     }
}
