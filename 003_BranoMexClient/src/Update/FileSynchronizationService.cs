/*
 * Sets up downloading and distributing the update as soon as it is constructed. It makes sure the
 * share and download folders exist, builds a task that saves the server's update stream into the
 * download folder and a task that copies that file into the share folder, and starts a
 * SynchronizationService over them. A timestamp check task is held in its own controller. Its
 * Outdated flag is read back through CheckUpdateFileTimeStamp, which the service receives as a
 * callback. Stop halts the service.
 */
using System.IO;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Contracts.Tasks;

namespace BranoMex.Client.Update {
	public sealed class FileSynchronizationService {
		private readonly Proxy _proxy;
		private TaskController _checkServerVersionTaskController;
		private SynchronizationService _updateFileSyncService;
		private readonly ApplicationTools _tools;
		private readonly ApplicationShortName _applicationShortName;

		public FileSynchronizationService(Proxy proxy, ApplicationTools tools, ApplicationShortName applicationShortName) {
			_proxy = proxy;
			_tools = tools;
			_applicationShortName = applicationShortName;
			// Construction has side effects: by the time the constructor returns, the folders are
			// created and the service is already running.
			Initialize();
		}

		private void Initialize() {

			var settingsProvider = new UpdateFileSynchronizationSettingsProvider(_proxy, _applicationShortName);

			DirectoryExtensions.EnsureDirectoryExisting(Paths.GetShareFolder(settingsProvider.GetApplicationShortName()));
			DirectoryExtensions.EnsureDirectoryExisting(Paths.GetDownloadFolder(settingsProvider.GetApplicationShortName()));

			var destinationFile = System.IO.Path.Combine(Paths.GetDownloadFolder(settingsProvider.GetApplicationShortName()), "RalnetroAntiMalwareEnterpriseUpdate.zip");

			var checkTimeStampTask = new CheckTimeStampTask(_proxy.Executor);

			_checkServerVersionTaskController = new TaskController(checkTimeStampTask, new ClientTaskObserver(_tools), () => true);

			var saveFileTask =
				new SaveStreamToFileTask(destinationFile, _proxy.Executor,
										 s => s.GetUpdate(), settingsProvider);

			var syncTask = GetLocalFileSyncTask(settingsProvider, saveFileTask, destinationFile);

			_updateFileSyncService = new SynchronizationService(_tools, saveFileTask, () => new ClientTaskObserver(_tools), syncTask, CheckUpdateFileTimeStamp);

			_updateFileSyncService.Run();
		}

		public void Stop() {
			_updateFileSyncService.Stop();
		}

		private bool CheckUpdateFileTimeStamp() {
			// The cast relies on the controller holding the CheckTimeStampTask built in
			// Initialize; the flag stays false until that task has executed.
			var timestampOutdated = ((CheckTimeStampTask)_checkServerVersionTaskController.Task).Outdated;

			if (timestampOutdated) {
				_tools.LogWarning(Localization.Tasks.ApplicationIsOutdated);
			}

			return timestampOutdated;
		}

		private LocalFileSynchronizationTask GetLocalFileSyncTask(ISynchronizationSettingsProvider settingsProvider, SynchronizedTask synchronizedTask, string sourceFileFullPath) {
			// The copy keeps the downloaded file's name, so the zip lands directly in the share
			// folder.
			var destinationPath = PathExtensions.Combine(Paths.GetShareFolder(settingsProvider.GetApplicationShortName()), System.IO.Path.GetFileName(sourceFileFullPath));
			return new LocalFileSynchronizationTask(sourceFileFullPath, destinationPath, action => synchronizedTask.TryExecuteSynchronizedAction(action, true), 
				new LocalFileSyncTaskLocalizationProvider(Localization.Tasks.FileCopied, Localization.Tasks.FilesAreEqual));
		}

		public SynchronizationService UpdateFileSyncService {
			get {
				return _updateFileSyncService;
			}
		}
	}
}
