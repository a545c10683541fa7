/*
 * Creates a DownloadFileTask for a source URI, proxy settings and destination path, wraps it in a
 * TaskController with the given observer and run condition, and exposes both so callers can run
 * the download and inspect the task.
 */
using System;

namespace BranoMex.Contracts.Tasks
{
    public sealed class FileDownloader
    {
        private readonly TaskController _taskController;
        private readonly DownloadFileTask _task;

        public FileDownloader(Uri sourceUri, IProxySettings proxySettings,
                              string destinationFullPath,
                              DownloadFileTaskLocalizationProvider localizationProvider,
                              TaskObserver observer, Func<bool> downloadCondition)
        {
            // DownloadFileTask reports with its own Localization.DownloadFileTask texts.
            _task = new DownloadFileTask(sourceUri, proxySettings,
                destinationFullPath);

            // The controller receives downloadCondition to decide whether the download runs; its
            // fourth argument is passed as null.
            _taskController = new TaskController(_task, observer, downloadCondition, null);
        }

        public TaskController Controller
        {
            get
            {
                return _taskController;
            }
        }

        public DownloadFileTask Task
        {
            get
            {
                return _task;
            }
        }
    }
}
