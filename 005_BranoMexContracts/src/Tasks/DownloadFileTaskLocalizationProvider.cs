/*
 * Carries the five localized texts a download task reports: started, failed, completed, the
 * saved-to location and the file version, each assigned once in the constructor and read-only
 * afterwards.
 */
using BranoMex.Localization;

namespace BranoMex.Contracts.Tasks
{
    public sealed class DownloadFileTaskLocalizationProvider
    {
        public readonly LocalString DownloadStarted;
        public readonly LocalString DownloadFailed;
        public readonly LocalString DownloadCompleted;
        public readonly LocalString DownloadSavedTo;
        public readonly LocalString DownloadFileVersion;

        public DownloadFileTaskLocalizationProvider(LocalString downloadStarted, LocalString downloadFailed,
                                                    LocalString downloadCompleted, LocalString downloadSavedTo,
                                                    LocalString downloadFileVersion)
        {
            DownloadStarted = downloadStarted;
            DownloadFailed = downloadFailed;
            DownloadCompleted = downloadCompleted;
            DownloadSavedTo = downloadSavedTo;
            DownloadFileVersion = downloadFileVersion;
        }
    }
}
