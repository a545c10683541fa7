/*
 * Holds the job list's headers, job states and result labels as static LocalString fields. Each
 * field sets Section from typeof(JobListScreen).Name, so a Key such as "Details" is paired with
 * this class's name rather than standing alone.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    public static class JobListScreen
    {
        public static readonly LocalString Details = new LocalString { Key = "Details", DefaultValue = "Details", Section = typeof(JobListScreen).Name };
        /// <summary>
        /// This text has four slots: string.Format(text, "A", "B", 2, 1) yields "A job B computers
        /// (2) and computer groups (1)". A call with fewer than four arguments makes string.Format
        /// throw FormatException.
        /// </summary>
        public static readonly LocalString JobListItemDisplayFormat =
            new LocalString { Key = "JobListItemDisplayFormat", DefaultValue = "{0} job {1} computers ({2}) and computer groups ({3})", Section = typeof(JobListScreen).Name };
        /// <summary>
        /// Created, Running and Stopped, like Active and Inactive below, are one-word labels kept
        /// as separate entries so each can be translated on its own.
        /// </summary>
        public static readonly LocalString Created = new LocalString { Key = "Created", DefaultValue = "Created", Section = typeof(JobListScreen).Name };
        public static readonly LocalString Running = new LocalString { Key = "Running", DefaultValue = "Running", Section = typeof(JobListScreen).Name };
        public static readonly LocalString Stopped = new LocalString { Key = "Stopped", DefaultValue = "Stopped", Section = typeof(JobListScreen).Name };
        public static readonly LocalString Active = new LocalString { Key = "Active", DefaultValue = "Active", Section = typeof(JobListScreen).Name };
        public static readonly LocalString Inactive = new LocalString { Key = "Inactive", DefaultValue = "Inactive", Section = typeof(JobListScreen).Name };
        public static readonly LocalString Started = new LocalString { Key = "Started", DefaultValue = "Started", Section = typeof(JobListScreen).Name };
        public static readonly LocalString Finished = new LocalString { Key = "Finished", DefaultValue = "Finished", Section = typeof(JobListScreen).Name };
        public static readonly LocalString State = new LocalString { Key = "State", DefaultValue = "State", Section = typeof(JobListScreen).Name };
        public static readonly LocalString Result = new LocalString { Key = "Result", DefaultValue = "Result", Section = typeof(JobListScreen).Name };

        public static readonly LocalString Watch = new LocalString { Key = "Watch", DefaultValue = "Watch", Section = typeof(JobListScreen).Name };
        /// <summary>
        /// Aborted, Unknown, Completed and Failed follow the same one-line form. In this class Key
        /// always equals the field name, so a new entry can copy that pattern.
        /// </summary>
        public static readonly LocalString Aborted = new LocalString { Key = "Aborted", DefaultValue = "Aborted", Section = typeof(JobListScreen).Name };
        public static readonly LocalString Unknown = new LocalString { Key = "Unknown", DefaultValue = "Unknown", Section = typeof(JobListScreen).Name };
        public static readonly LocalString Completed = new LocalString { Key = "Completed", DefaultValue = "Completed", Section = typeof(JobListScreen).Name };
        public static readonly LocalString Failed = new LocalString { Key = "Failed", DefaultValue = "Failed", Section = typeof(JobListScreen).Name };
    }
}
