/*
 * Localizable messages for reporting file download progress. Each entry pairs a lookup Key with an
 * English DefaultValue and uses the class name as its Section, so all of them are grouped
 * together. The {0} placeholders take the file name, and {1} takes the save path or the version
 * number.
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
    public static class DownloadFileTask
    {
        public static readonly LocalString DownloadStarted = new LocalString
        {
            Key = "DownloadStarted",
            DefaultValue = "File {0} download started",
            Section = typeof(DownloadFileTask).Name
        };

        public static readonly LocalString DownloadCompleted = new LocalString
        {
            Key = "DownloadCompleted",
            DefaultValue = "File {0} download completed",
            Section = typeof(DownloadFileTask).Name
        };

        public static readonly LocalString DownloadFailed = new LocalString
        {
            Key = "DownloadFailed",
            DefaultValue = "File {0} download failed",
            Section = typeof(DownloadFileTask).Name
        };

        /// <summary>
        /// This is the only message here with two placeholders: the file, then the location it was
        /// saved to.
        /// </summary>
        public static readonly LocalString DownloadSavedTo = new LocalString
        {
            Key = "DownloadSavedTo",
            DefaultValue = "File {0} saved to {1}",
            Section = typeof(DownloadFileTask).Name
        };

        public static readonly LocalString DownloadFileVersion = new LocalString
        {
            Key = "DownloadFileVersion",
            DefaultValue = "File {0} version is {1}",
            Section = typeof(DownloadFileTask).Name
        };
    }
}
