/*
 * Localizable status messages for update checks, server update state and file copying, all grouped
 * under the UpdateService section. The {0} placeholder takes a file name, or an error for
 * ServerUpdateFailed.
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
    public static class UpdateService
    {
        public static readonly LocalString FileOutdated = new LocalString
        {
            Key = "FileOutdated",
            DefaultValue = "File {0} outdated",
            Section = typeof(UpdateService).Name
        };

        public static readonly LocalString FileUpToDate = new LocalString
        {
            Key = "FileUpToDate",
            DefaultValue = "File {0} is up to date",
            Section = typeof(UpdateService).Name
        };

        public static readonly LocalString ServerUpToDate = new LocalString
        {
            Key = "ServerUpToDate",
            DefaultValue = "Server is up to date",
            Section = typeof(UpdateService).Name
        };

        public static readonly LocalString ServerBusy = new LocalString
        {
            Key = "ServerBusy",
            DefaultValue = "Server is busy",
            Section = typeof(UpdateService).Name
        };

        /// <summary>
        /// {0} takes the failure detail that is appended after the colon.
        /// </summary>
        public static readonly LocalString ServerUpdateFailed = new LocalString
        {
            Key = "ServerUpdateFailed",
            DefaultValue = "Server update failed: {0}",
            Section = typeof(UpdateService).Name
        };

        /// <summary>
        /// {0} is the source file and {1} is where it was copied to.
        /// </summary>
        public static readonly LocalString FileCopied = new LocalString
        {
            Key = "FileCopied",
            DefaultValue = "File {0} copied to {1}",
            Section = typeof(UpdateService).Name
        };

        /// <summary>
        /// {0} and {1} name the two files that were compared.
        /// </summary>
        public static readonly LocalString FilesAreEqual = new LocalString
        {
            Key = "FilesAreEqual",
            DefaultValue = "Files {0} and {1} are equal",
            Section = typeof(UpdateService).Name
        };
    }
}
