/*
 * Runs a web file download as a task and then records the current local time as the last check
 * time in the synchronization settings and saves them. The task name is built from the downloader
 * task's destination path.
 */
using System;

namespace BranoMex.Contracts.Tasks
{
    public sealed class SynchronizeWebFileTask : Task
    {
        private readonly ISynchronizationSettingsProvider _settingsProvider;
        private readonly FileDownloader _downloader;

        public SynchronizeWebFileTask(ISynchronizationSettingsProvider settingsProvider,
            FileDownloader fileDownloader)
            : base("Synchronization web file " + fileDownloader.Task.FileFullPath)
        {
            _settingsProvider = settingsProvider;
            _downloader = fileDownloader;
        }

        public FileDownloader Downloader
        {
            get
            {
                return _downloader;
            }
        }

        public ISynchronizationSettingsProvider SettingsProvider
        {
            get
            {
                return _settingsProvider;
            }
        }

        public override void Execute(TaskContext taskContext)
        {
            // The download runs first and outside the try block, so an exception from it leaves
            // Execute before the check time is recorded.
            _downloader.Controller.ExecuteTask(taskContext);
            var tools = taskContext.Tools;
            try
            {
                // Only the settings update is guarded: a failure while setting or saving is logged
                // through the context tools and not rethrown.
                _settingsProvider.SetLastCheckTime(DateTime.Now);
                _settingsProvider.Save();
            }
            catch (Exception ex)
            {
                tools.LogException(ex);
            }
        }
    }
}
