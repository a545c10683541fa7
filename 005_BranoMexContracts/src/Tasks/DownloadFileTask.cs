using System;
using System.IO;
using System.Net;
using BranoMex.Common;
using BranoMex.Contracts.Localization;

namespace BranoMex.Contracts.Tasks
{
	/// <summary>
	/// Observer that passes download progress to a notifier.
	/// </summary>
	public sealed class DownloadFileObserver
	{
		/// <summary>
		/// Delegate of notifier.
		/// </summary>
		private readonly Func<int, int> _setProgress;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="setProgress">Delegate of notifier</param>
		public DownloadFileObserver(Func<int, int> setProgress)
		{
			// The delegate returns the previous progress value, which is ignored here.
			_setProgress = setProgress;
		}
		
		/// <summary>
		/// Changes progress value when calls rhe nint notifier.
		/// </summary>
		/// <param name="sender">Sender that notified progress changing.</param>
		/// <param name="args">Args of progress change.</param>
		public void ChangeProgress(object sender, DownloadProgressChangedEventArgs args)
		{
			// ProgressPercentage runs from 0 to 100 and replaces the observer's progress value.
			_setProgress(args.ProgressPercentage);
		}
	}
	
	/// <summary>
	/// Task that compiles all actions to download file and notifies who it concerns about progress.
	/// </summary>
	public sealed class DownloadFileTask : SynchronizedTask
	{
		/// <summary>
		/// Full path to file on server.
		/// </summary>
		public string FileFullPath { get; private set; }
		
		/// <summary>
		/// Uri of the AV server.
		/// </summary>
		public Uri Source { get; private set; }

		/// <summary>
		/// Path to folder that destination file located in.
		/// </summary>
		private readonly string _destinationFolder;

		/// <summary>
		/// Proxy settings instance object
		/// </summary>
		private readonly IProxySettings _proxySettings;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="source">Source uri.</param>
		/// <param name="proxySettings">Proxy settings</param>
		/// <param name="fileFullPath">Full path to file on server.</param>
		public DownloadFileTask(Uri source,IProxySettings proxySettings, string fileFullPath) :
			base(string.Format("Download from {0}", source))
		{
			Source = source;
			FileFullPath = fileFullPath;
			// The destination folder is derived from FileFullPath, so FileFullPath must include a
			// directory.
			_destinationFolder = Path.GetDirectoryName(FileFullPath);
			_proxySettings = proxySettings;
		}

		/// <summary>
		/// Executes task.
		/// </summary>
		/// <param name="context">Context that contains the task logger, the task notifier, and flag that indicates if task should notify that progress was changed</param>
		public override void Execute(TaskContext context)
		{
			var statusNotifier = new DownloadFileObserver(context.Observer.SetProgress);
			// Downloading goes to a temporary file so that the destination is replaced only by a
			// finished download, inside the write lock.
			using(var tempFile = new TempFile(context.Tools))
			{
				context.Tools.LogInfo(Localization.DownloadFileTask.DownloadStarted, FileFullPath);
				var downloadSuccess = false;
				try
				{
					WebHelper.DownloadFile(Source, _proxySettings, tempFile.Name, statusNotifier.ChangeProgress);
					context.Tools.LogDebug(Localization.DownloadFileTask.DownloadCompleted, FileFullPath);
				}
				catch(Exception ex)
				{
					downloadSuccess = true;
					context.Tools.LogException(ex, Localization.DownloadFileTask.DownloadFailed, FileFullPath);
				}

				if(downloadSuccess)
				{
					return;  // Skip because download failed
				}
				
				// FileFullPath is passed as the file name; Path.Combine returns the second
				// argument unchanged when it is rooted, so the destination is FileFullPath itself.
				var fileMover = new FileMover(tempFile.Name, this._destinationFolder, FileFullPath);

 				// The write lock keeps the move from overlapping other synchronized actions on
 				// this task instance.
 				TryExecuteSynchronizedAction(fileMover.Move, writeLock: true);
				context.Tools.LogDebug(Localization.DownloadFileTask.DownloadSavedTo, FileFullPath, _destinationFolder);

				// Reading the version resource is extra file I/O, so it is done only when debug
				// output is enabled.
				if (!context.Tools.EnableDebugOutput)
				{
					return;
				}

				var filePathInNewDestinationPath = Common.Paths.Combine(_destinationFolder, Common.Paths.GetFileName(FileFullPath));
				context.Tools.LogDebug(Localization.DownloadFileTask.DownloadFileVersion, filePathInNewDestinationPath,
					System.Diagnostics.FileVersionInfo.GetVersionInfo(filePathInNewDestinationPath).FileVersion);
			}
		}

		/// <summary>
		/// Simple mover from source to destination.
		/// </summary>
		private sealed class FileMover
		{
			/// <summary>
			/// Path to source file.
			/// </summary>
			private readonly string _source;
			
			/// <summary>
			/// Path to destination file.
			/// </summary>
			private readonly string _destination;
			
			/// <summary>
			/// Path to destination folder that will contain result destination file.
			/// </summary>
			private readonly string _destinationFolder;

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="source">Path to source file.</param>
			/// <param name="destinationFolder">Path to destination folder that will contain result destination file.</param>
			/// <param name="fileName">Name of destination file without path to folder.</param>
			public FileMover(string source, string destinationFolder, string fileName)
			{
				_source = source;
				_destinationFolder = destinationFolder;
				_destination = Path.Combine(_destinationFolder, fileName);
			}

			/// <summary>
			/// Moves file from source location to destination.
			/// </summary>
			public void Move()
			{
				// File.Move fails if the target exists, so any old copy is deleted first.
				if (File.Exists(_destination))
				{
					File.Delete(_destination);
				}

				// The folder may not exist on the first run.
				if (!Directory.Exists(_destinationFolder))
				{
					Directory.CreateDirectory(_destinationFolder);
				}

				var creationTime = File.GetCreationTime(_source);
				var lastWriteTime = File.GetLastWriteTime(_source);
				File.Move(_source, _destination);
				// The timestamps are copied so that the later size and write-time comparison
				// matches the downloaded file.
				File.SetCreationTime(_destination, creationTime);
				File.SetLastWriteTime(_destination, lastWriteTime);
			}
		}
	}
}
