/*
 * Downloads an update stream from the service through the executor and writes it to disk, running
 * the write inside the base class's synchronized action.
 */
using System;
using System.IO;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Contracts.Tasks;

namespace BranoMex.Client.Update {
	public sealed class SaveStreamToFileTask : SynchronizedTask {
		private readonly string _fileName;
		private readonly Executor _executor;
		private readonly Func<IEnterpriseService, Stream> _getStream;
		private readonly UpdateFileSynchronizationSettingsProvider _updateFileSynchronizationSettings;

		public SaveStreamToFileTask(string fileName, Executor executor, Func<IEnterpriseService, Stream> getStream, 
			UpdateFileSynchronizationSettingsProvider updateFileSynchronizationSettings)
			: base(fileName) {

			_fileName = fileName;
			_executor = executor;
			_getStream = getStream;
			_updateFileSynchronizationSettings = updateFileSynchronizationSettings;
		}

		public override void Execute(TaskContext taskContext) {
			TryExecuteSynchronizedAction(SaveStreamToFile, true);
		}

		private void SaveStreamToFile() {
			var buffer = new byte[65536];
			// When _fileName is already a full path, as FileSynchronizationService passes it,
			// Path.Combine returns it unchanged and the download folder is ignored.
			var destinationPath = System.IO.Path.Combine(Paths.GetDownloadFolder(_updateFileSynchronizationSettings.GetApplicationShortName()), _fileName);

			using (var stream = _executor.Execute(_getStream)) {
				// FileMode.Create truncates any existing file, so an earlier download is
				// overwritten.
				using (var fs = new FileStream(destinationPath, FileMode.Create)) {
					int count;
					// Read returns 0 at end of stream; writing count rather than the buffer length
					// keeps a short final read from padding the file.
					while ((count = stream.Read(buffer, 0, 65536)) > 0) {
						fs.Write(buffer, 0, count);
					}
				}
			}
		}
	}
}
