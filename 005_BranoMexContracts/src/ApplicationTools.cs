/*
 * Shared application services: a logger, a localization service, a current culture and a shutdown
 * handle. Messages are localized through GetString with the current Culture before they reach the
 * logger's output dispatcher, and debug output is dropped unless EnableDebugOutput is set. Execute
 * logs any exception and rethrows it as a FaultException carrying a ServerError, while
 * SilentExecute and QueueThread log the exception and swallow it. Dispose releases the logger and
 * the localization service once, and marks the instance so that later swallowed errors are no
 * longer logged.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Management;
using System.ServiceModel;
using System.Threading;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Db;
using BranoMex.Entities.Errors;
using BranoMex.Localization;
using BranoMex.Log;

namespace BranoMex.Contracts
{
	public abstract partial class ApplicationTools : IApplicationTools, IDisposable
	{
		public bool EnableDebugOutput
		{
			get
			{
				return _enableDebugOutput;
			}
			set
			{
				_enableDebugOutput = value;
				LogDebug("Debug logging is " + value);
			}
		}

		public ILogger Logger { get; }

		public CultureInfo Culture { get; set; }

		public WaitHandle ShutdownHandle { get; }

		/// <summary>
		/// The logger and localization service created here belong to this instance and are
		/// released in Dispose. Culture starts at the localization default and may be changed
		/// later.
		/// </summary>
		protected ApplicationTools(WaitHandle shutdownHandle, string applicationName)
		{
			ShutdownHandle = shutdownHandle;

			_localizationService = new LocalizationService();
			Logger = new Logger(applicationName, "Ralnetro Enterprise Console Events");
			Culture = LocalizationService.DefaultCulture;
		}

		public string GetString(LocalString message, params object[] args)
		{
			var localizedMessage = _localizationService.GetString(message, Culture, args);
			if (!string.IsNullOrEmpty(localizedMessage))
			{
				// Turns the two-character text sequences backslash-r and backslash-n into a real
				// CRLF, so a stored entry such as Line1\r\nLine2 prints on two lines. Null or
				// empty results are returned unchanged.
				localizedMessage = localizedMessage.Replace(@"\r\n", "\r\n");
			}
			return localizedMessage;
		}

		public void LogInfo(string details, LocalString message, params object[] args) =>
			Logger.LogOutputDispatcher.Log(LogEntry.Info(details, Logger, GetString(message, args)));

		public void LogInfo(Entity entity, string details, LocalString message, params object[] args) =>
			Logger.LogOutputDispatcher.Log(LogEntry.Info(details, Logger, GetString(message, args)).SetEntity(entity));

		/// <summary>
		/// Uses the error type's name as both the error text and the fault reason, so T =
		/// ServerError gives the reason "ServerError".
		/// </summary>
		public FaultException<T> BuildException<T>(Func<string, T> errorBuilder)
		{
			var errorTypeName = typeof(T).Name;

			return new FaultException<T>(errorBuilder(errorTypeName), new FaultReason(errorTypeName));
		}

		public FaultException<T> BuildException<T>(Func<string, T> errorBuilder, LocalString format, params object[] args)
		{
			var reason = GetString(format, args);

			return new FaultException<T>(errorBuilder(reason), new FaultReason(reason));
		}

		public FaultException<T> BuildException<T>(Func<string, T> errorBuilder, string format, params object[] args)
		{
			var reason = string.Format(format, args);

			return new FaultException<T>(errorBuilder(reason), new FaultReason(reason));
		}

		public FaultException<ServerError> BuildServerError(LocalString format, params object[] args) => BuildException(e => new ServerError(e), format, args);

		public void Log(Entity entity, LogEntryType entryType, LocalString message, params object[] args) => GetEntityLogAction(entryType)(entity, message, args);

		/// <summary>
		/// SuccessAudit and any unknown entry type both log as Info.
		/// </summary>
		public Action<Entity, LocalString, object[]> GetEntityLogAction(LogEntryType entryType)
		{
			switch (entryType)
			{
				case LogEntryType.Error:
					return LogError;

				case LogEntryType.Warn:
					return LogWarning;

				case LogEntryType.Info:
					return LogInfo;

				case LogEntryType.SuccessAudit:
					return LogInfo;

				case LogEntryType.Trace:
					return LogTrace;

				case LogEntryType.Fatal:
					return LogFatal;

				case LogEntryType.Infection:
					return LogInfection;

				default:
					return LogInfo;
			}
		}

		public void LogDebug(string details, string message)
		{
			if (!EnableDebugOutput)
			{
				return;
			}
			Logger.LogOutputDispatcher.Log(LogEntry.Debug(details, Logger, message));
		}

		public void LogDebug(string details, LocalString message, params object[] args)
		{
			// The flag is checked before localizing, so disabled debug output does no formatting
			// work.
			if (!EnableDebugOutput)
			{
				return;
			}
			var localizedMessage = GetString(message, args);
			Logger.LogOutputDispatcher.Log(LogEntry.Debug(details, Logger, localizedMessage));
		}

		public TResult Execute<TResult>(Func<TResult> action)
		{
			try
			{
				return action();
			}
			catch (Exception ex)
			{
				LogException(ex);
				// The message is passed as an argument to "{0}" rather than as the format, so
				// braces inside it cannot make string.Format throw. The original exception
				// survives only in the log; callers see a ServerError fault.
				throw BuildException(message => new ServerError(message), "{0}", ex.Message);
			}
		}

		public void Execute(Action action)
		{
			try
			{
				action();
			}
			catch (Exception ex)
			{
				LogException(ex);
				throw BuildException(message => new ServerError(message), "{0}", ex.Message);
			}
		}

		/// <summary>
		/// Exceptions are logged and swallowed, so the caller cannot tell whether the action
		/// succeeded. After Dispose (a pool thread still running at exit) there is no logger left.
		/// </summary>
		public void SilentExecute(Action action)
		{
			try
			{
				action();
			}
			catch (Exception ex)
			{
				if (!_disposed)
					LogException(ex);
			}
		}

		/// <summary>
		/// Runs the callback on a pool thread through SilentExecute, so its exceptions are logged
		/// instead of escaping the thread and ending the process. The return value is that of
		/// QueueUserWorkItem.
		/// </summary>
		public bool QueueThread(WaitCallback callback, object state = null) => ThreadPool.QueueUserWorkItem(e =>
			SilentExecute(() => callback(e)),
			state
		);

		private void Dispose(bool disposing)
		{
			if (_disposed)
			{
				return;
			}
			if (disposing)
			{
				(Logger as IDisposable)?.Dispose();
				(_localizationService as IDisposable)?.Dispose();
			}

			// This flag is set whether or not disposing is true, so SilentExecute stops logging
			// after any Dispose call.
			_disposed = true;
		}

		public void Dispose() => Dispose(true);

		private readonly ILocalizationService _localizationService;
		private bool _enableDebugOutput;
		private bool _disposed;
	}
}
