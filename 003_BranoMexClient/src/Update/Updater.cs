/*
 * Reaches into the file synchronization service for the post-task router's local file copy task
 * and runs CopyFileToUpdate under that task's synchronization.
 */
using System.IO;
using BranoMex.Common.StatefulOperations.Exceptions;
using BranoMex.Contracts;
using BranoMex.Contracts.Tasks;

namespace BranoMex.Client.Update {
	internal sealed class Updater {
		private readonly FileSynchronizationService _fileSynchronizationService;

		public Updater(FileSynchronizationService fileSynchronizationService) {
			_fileSynchronizationService = fileSynchronizationService;
		}

		private void PrepareUpdate() {
			// The cast throws InvalidCastException if the router holds any other task type; the
			// false passed here differs from the true that the other callers pass.
			var task = ((LocalFileSynchronizationTask)_fileSynchronizationService.UpdateFileSyncService.PostTaskRouter.TaskController.Task);
			((SynchronizedTask)task).TryExecuteSynchronizedAction(() => { CopyFileToUpdate(task); }, false);
		}

		private void CopyFileToUpdate(LocalFileSynchronizationTask task) {
			File.Exists(task.DestinationFilePath);
		}
	}
}
