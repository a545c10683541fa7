/*
 * Defines the localizable message texts for starting, finishing, failing and aborting tasks, plus
 * notes about file copies, equal files and an outdated application. Each entry is a static
 * readonly LocalString that pairs a Key, an English DefaultValue and a Section. The Key is spelled
 * the same as its field name. Every entry takes its Section from typeof(Tasks).Name, so all of
 * them are grouped under "Tasks". Most texts carry a composite-format placeholder {0} for the task
 * or file name, and FileCopied and FilesAreEqual add {1}.
 */
using BranoMex.Localization;

namespace BranoMex.Client.Localization
{
    /// <summary>
    /// Renaming this class changes the Section value of every entry below, because each one reads
    /// it from typeof(Tasks).Name rather than from a literal string.
    /// </summary>
    public static class Tasks
    {
        /// <summary>
        /// Starting task '{0}'
        /// </summary>
        public static readonly LocalString StartingTask = new LocalString
        {
            Key = "StartingTask",
            DefaultValue = "Starting task '{0}'",
            Section = typeof(Tasks).Name
        };

        /// <summary>
        ///  Task '{0}' completed
        /// </summary>
        public static readonly LocalString TaskCompleted = new LocalString
        {
            Key = "TaskCompleted",
            DefaultValue = "Task '{0}' completed",
            Section = typeof(Tasks).Name
        };

        /// <summary>
        ///  Task '{0}' failed
        /// </summary>
        public static readonly LocalString TaskFailed = new LocalString
        {
            Key = "TaskFailed",
            DefaultValue = "Task '{0}' failed",
            Section = typeof(Tasks).Name
        };

        /// <summary>
        ///  Task '{0}' was not started due to incorrect start condition
        /// </summary>
        public static readonly LocalString TaskStartWrongCondition = new LocalString
        {
            Key = "TaskStartWrongCondition",
            DefaultValue = "Task '{0}' was not started due to incorrect start condition",
            Section = typeof(Tasks).Name
        };

        /// <summary>
        ///  Task {0} aborted
        /// </summary>
        public static readonly LocalString TaskAborted = new LocalString
        {
            Key = "TaskAborted",
            DefaultValue = "Task {0} aborted",
            Section = typeof(Tasks).Name
        };

        /// <summary>
        ///  Task {0} failed to start
        /// </summary>
        public static readonly LocalString TaskStartError = new LocalString
        {
            Key = "TaskStartError",
            DefaultValue = "Task {0} failed to start",
            Section = typeof(Tasks).Name
        };

        /// <summary>
        ///  File {0} copied to {1}
        /// </summary>
        public static readonly LocalString FileCopied = new LocalString
        {
            Key = "FileCopied",
            DefaultValue = "File {0} copied to {1}",
            Section = typeof(Tasks).Name
        };

        /// <summary>
        /// File {0} is equal to {1}. Like FileCopied, it takes two placeholders: {0} is the first
        /// file and {1} the one it was compared with.
        /// </summary>
        public static readonly LocalString FilesAreEqual = new LocalString
        {
            Key = "FilesAreEqual",
            DefaultValue = "File {0} is equal to {1}",
            Section = typeof(Tasks).Name
        };

        /// <summary>
        ///  Application is outdated
        /// </summary>
        public static readonly LocalString ApplicationIsOutdated = new LocalString
        {
            Key = "ApplicationIsOutdated",
            DefaultValue = "Application is outdated",
            Section = typeof(Tasks).Name
        };
    }
}
