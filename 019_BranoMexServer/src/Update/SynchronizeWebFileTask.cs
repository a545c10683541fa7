/*
 * A task that downloads one file from a URL to a local path through a TaskController, which is
 * also given CheckFileOutdated. After each Execute, the current time is recorded and saved as the
 * last check time; a failure there is only logged. GetLocalFileSyncTask builds the companion task
 * that copies the downloaded file into the client share folder.
 */
using System;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Localization;
using BranoMex.Contracts.Tasks;
using BranoMex.Entities.Localization;
using DownloadFileTask = BranoMex.Contracts.Tasks.DownloadFileTask;
using Paths = BranoMex.Common.Paths;

namespace BranoMex.Server.Update
{
    public sealed class SynchronizeWebFileTask : Task
    {
        private readonly IApplicationTools _tools;
        private readonly IProxySettings _proxySettings;

        private readonly DownloadFileTask _task;
        private readonly TaskController _controller;
        private readonly ISynchronizationSettingsProvider _settingsProvider;


        public SynchronizeWebFileTask(IApplicationTools tools, string deployUrl, string deployFileDownloadPath,
            ISynchronizationSettingsProvider settingsProvider)
            : base($"Synchronization web file {deployFileDownloadPath}")
        {
            _tools = tools;
            _proxySettings = new DbUpdateSettings(tools, ApplicationShortName.Client);
            _settingsProvider = settingsProvider;

            _task = new DownloadFileTask(new Uri(deployUrl), _proxySettings, deployFileDownloadPath);
            _controller = new TaskController(_task, new ServerTaskObserver(tools), CheckFileOutdated);
        }

        /// <summary>
        /// Opens the URL and scans the response headers case-insensitively for Last-Modified. It
        /// then compares the parsed value with the local file's last write time. Any difference,
        /// older or newer, counts as outdated. With no such header the result stays false.
        /// </summary>
        private bool CheckFileOutdated()
        {
            bool isFileOutdated = false;

            using (var webClient = _proxySettings.GetWebClient())
            {
                using (webClient.OpenRead(_task.Source))
                {
                    for (int i = 0; i < webClient.ResponseHeaders.Count; i++)
                    {
                        string key = webClient.ResponseHeaders.GetKey(i);
                        // Header entries without a key are skipped so the string comparison never
                        // sees null.
                        if (key == null)
                            continue;
                        if (string.Compare(key, "Last-Modified", StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            DateTime webFileLastUpdateTime = DateTime.Parse(webClient.ResponseHeaders.Get(i), System.Globalization.CultureInfo.InvariantCulture);
                            isFileOutdated = (Paths.GetLastWriteTime(_task.FileFullPath) != webFileLastUpdateTime);
                            break;
                        }
                    }
                }
            }

            LogCheckOutdatedResult(_task.Source, isFileOutdated);

            return isFileOutdated;
        }

        private void LogCheckOutdatedResult(Uri uri, bool outdated) => _tools.LogDebug(
            outdated ? UpdateService.FileOutdated : UpdateService.FileUpToDate, uri);

        public override void Execute(TaskContext taskContext)
        {
            _controller.ExecuteTask(taskContext);
            // This block runs after ExecuteTask returns. Errors from recording or saving the time
            // are logged rather than rethrown, so they do not fail the task.
            try
            {
                _settingsProvider.SetLastCheckTime(DateTime.Now);
                _settingsProvider.Save();
            }
            catch (Exception ex)
            {
                taskContext.Tools.LogException(ex);
            }
        }

        /// <summary>
        /// The share path is the Client share folder joined with the download's file name. So a
        /// file downloaded as name.msi is mirrored as name.msi in the share folder.
        /// </summary>
        public LocalFileSynchronizationTask GetLocalFileSyncTask()
        {
            var deployDownloadedFilePath = _task.FileFullPath;
            var deployShareFilePath = Paths.Combine(Paths.GetShareFolder(_settingsProvider.GetApplicationShortName()),
                Paths.GetFileName(deployDownloadedFilePath));

            return new LocalFileSynchronizationTask(deployDownloadedFilePath, deployShareFilePath, action => _task.TryExecuteSynchronizedAction(action, true));
        }
    }
}
