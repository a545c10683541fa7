using System;
using BranoMex.Entities.Db;
using BranoMex.Localization;
using BranoMex.Log;

namespace BranoMex.Contracts
{
	/// <summary>
	/// The logging half of ApplicationTools: every overload writes one LogEntry through the
	/// Logger's dispatcher; the Entity overloads set the entry's owner.
	/// </summary>
	public abstract partial class ApplicationTools
	{
		/// <summary>
		/// Every level is written through this one dispatcher; the only filter in this class is the
		/// debug switch.
		/// </summary>
		private void Write(LogEntry logEntry) => Logger.LogOutputDispatcher.Log(logEntry);

		/// <summary>
		/// Debug entries are dropped while EnableDebugOutput is off; all other levels are always
		/// written.
		/// </summary>
		private void WriteDebug(LogEntry logEntry)
		{
			if (EnableDebugOutput)
			{
				Write(logEntry);
			}
		}

		/// <summary>
		/// This overload builds the entry even when debug output is off. The overloads below test
		/// the switch first, so they skip GetString.
		/// </summary>
		public void LogDebug(string message) => WriteDebug(LogEntry.Debug(Logger.GetApplicationName, message));

		/// <summary>
		/// The exception entry is marked LogEntryType.Debug, so it obeys the switch like any debug
		/// message.
		/// </summary>
		public void LogDebug(Exception exception)
		{
			if (EnableDebugOutput)
			{
				Write(LogEntry.Exception(Logger.GetApplicationName, exception, LogEntryType.Debug));
			}
		}

		public void LogDebug(LocalString message, params object[] args)
		{
			if (EnableDebugOutput)
			{
				Write(LogEntry.Debug(Logger.GetApplicationName, GetString(message, args)));
			}
		}

		public void LogDebug(Entity entity, LocalString message, params object[] args)
		{
			if (EnableDebugOutput)
			{
				// Logger.GetApplicationName is passed uncalled, as a method group, to every
				// LogEntry factory.
				Write(LogEntry.Debug(Logger.GetApplicationName, GetString(message, args)).SetEntity(entity));
			}
		}

		/// <summary>
		/// With debug output on, saves the stream's content from its current position to a new
		/// file with the given extension in the logs folder and logs the file's path.
		/// </summary>
		public void LogDebug(System.IO.Stream stream, string extension)
		{
			if (EnableDebugOutput)
			{
				// The folder is created if it is missing, and the file name carries the time down
				// to milliseconds.
				var fileName = Common.Paths.Combine(Common.Paths.DirectoryCreateIfNotExists(Common.Paths.LogsFolder), $"{Logger.GetApplicationName()}_{DateTime.Now:yyyyMMdd_HHmmss_fff}{extension}");
				using (var file = System.IO.File.Create(fileName))
				{
					// Copies from the stream's current position and leaves it at the end; a caller
					// that reads the stream again must reset it.
					stream.CopyTo(file);
				}
				// The path is logged through LogDebug(string), so it is itself a debug entry.
				LogDebug(fileName);
			}
		}

		public void LogInfo(LocalString message, params object[] args) =>
			Write(LogEntry.Info(Logger.GetApplicationName, GetString(message, args)));

		public void LogInfo(Entity entity, LocalString message, params object[] args) =>
			Write(LogEntry.Info(Logger.GetApplicationName, GetString(message, args)).SetEntity(entity));

		public void LogTrace(LocalString message, params object[] args) =>
			Write(LogEntry.Trace(Logger.GetApplicationName, GetString(message, args)));

		public void LogTrace(Entity entity, LocalString message, params object[] args) =>
			Write(LogEntry.Trace(Logger.GetApplicationName, GetString(message, args)).SetEntity(entity));

		public void LogWarning(LocalString message, params object[] args) =>
			Write(LogEntry.Warn(Logger.GetApplicationName, GetString(message, args)));

		/// <summary>
		/// The details text goes to the entry separately from the localized message.
		/// </summary>
		public void LogWarning(string details, LocalString message, params object[] args) =>
			Write(LogEntry.Warn(Logger.GetApplicationName, GetString(message, args), details));

		public void LogWarning(Entity entity, LocalString message, params object[] args) =>
			Write(LogEntry.Warn(Logger.GetApplicationName, GetString(message, args)).SetEntity(entity));

		public void LogError(LocalString message, params object[] args) =>
			Write(LogEntry.Error(Logger.GetApplicationName, GetString(message, args)));

		public void LogError(Entity entity, LocalString message, params object[] args) =>
			Write(LogEntry.Error(Logger.GetApplicationName, GetString(message, args)).SetEntity(entity));

		public void LogFatal(LocalString message, params object[] args) =>
			Write(LogEntry.Fatal(Logger.GetApplicationName, GetString(message, args)));

		public void LogFatal(Entity entity, LocalString message, params object[] args) =>
			Write(LogEntry.Fatal(Logger.GetApplicationName, GetString(message, args)).SetEntity(entity));

		public void LogInfection(LocalString message, params object[] args) =>
			Write(LogEntry.Infection(Logger.GetApplicationName, GetString(message, args)));

		public void LogInfection(Entity entity, LocalString message, params object[] args) =>
			Write(LogEntry.Infection(Logger.GetApplicationName, GetString(message, args)).SetEntity(entity));

		/// <summary>
		/// Without an entry type, this uses the factory's own default, unlike the debug overload
		/// above.
		/// </summary>
		public void LogException(Exception exception) =>
			Write(LogEntry.Exception(Logger.GetApplicationName, exception));

		public void LogException(Exception exception, LocalString message, params object[] args) =>
			Write(LogEntry.Exception(Logger.GetApplicationName, exception, GetString(message, args)));

		public void LogException(Entity entity, Exception exception) =>
			Write(LogEntry.Exception(Logger.GetApplicationName, exception).SetEntity(entity));

		public void LogException(Entity entity, Exception exception, LocalString message, params object[] args) =>
			Write(LogEntry.Exception(Logger.GetApplicationName, exception, GetString(message, args)).SetEntity(entity));

		public void LogFatalException(Exception exception) =>
			Write(LogEntry.FatalException(Logger.GetApplicationName, exception));
	}
}
