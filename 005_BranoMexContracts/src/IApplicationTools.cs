using System;
using System.Globalization;
using System.ServiceModel;
using System.Threading;
using BranoMex.Entities.Db;
using BranoMex.Entities.Errors;
using BranoMex.Localization;
using BranoMex.Log;

namespace BranoMex.Contracts
{
	/// <summary>
	/// Localization, logging and guarded execution shared by the server, the GUI and the command
	/// line tool; implemented by ApplicationTools.
	/// </summary>
	public interface IApplicationTools
	{
		/// <summary>
		/// In ApplicationTools, turning this off drops every debug entry, including the stream
		/// dumps.
		/// </summary>
		bool EnableDebugOutput { get; set; }

		ILogger Logger { get; }

		CultureInfo Culture { get; set; }

		WaitHandle ShutdownHandle { get; }

		string GetString(LocalString message, params object[] args);

		/// <summary>
		/// The only member here that takes the entry type as an argument; the others fix it in
		/// their name.
		/// </summary>
		void Log(Entity entity, LogEntryType entryType, LocalString message, params object[] args);

		void LogDebug(string message);
		/// <summary>
		/// Both arguments are strings, details first then message; swapping them still compiles.
		/// </summary>
		void LogDebug(string details, string message);
		void LogDebug(Exception exception);
		void LogDebug(LocalString message, params object[] args);
		/// <summary>
		/// The same details-first order as LogInfo and LogWarning, so overloads cannot be told
		/// apart by argument types alone.
		/// </summary>
		void LogDebug(string details, LocalString message, params object[] args);
		void LogDebug(Entity entity, LocalString message, params object[] args);

		void LogInfo(LocalString message, params object[] args);
		void LogInfo(string details, LocalString message, params object[] args);
		void LogInfo(Entity entity, LocalString message, params object[] args);
		void LogInfo(Entity entity, string details, LocalString message, params object[] args);

		void LogTrace(LocalString message, params object[] args);
		void LogTrace(Entity entity, LocalString message, params object[] args);

		void LogWarning(LocalString message, params object[] args);
		void LogWarning(string details, LocalString message, params object[] args);
		void LogWarning(Entity entity, LocalString message, params object[] args);

		void LogError(LocalString message, params object[] args);
		void LogError(Entity entity, LocalString message, params object[] args);

		void LogFatal(LocalString message, params object[] args);
		void LogFatal(Entity entity, LocalString message, params object[] args);

		void LogInfection(LocalString message, params object[] args);
		void LogInfection(Entity entity, LocalString message, params object[] args);

		void LogException(Exception exception);
		void LogException(Exception exception, LocalString message, params object[] args);
		void LogException(Entity entity, Exception exception);
		void LogException(Entity entity, Exception exception, LocalString message, params object[] args);

		/// <summary>
		/// A separate member from LogException, so fatal exceptions keep their own entry kind.
		/// </summary>
		void LogFatalException(Exception exception);

		/// <summary>
		/// errorBuilder receives a string and returns the fault detail of type T carried by the
		/// FaultException.
		/// </summary>
		FaultException<T> BuildException<T>(Func<string, T> errorBuilder);
		FaultException<T> BuildException<T>(Func<string, T> errorBuilder, LocalString format, params object[] args);
		FaultException<T> BuildException<T>(Func<string, T> errorBuilder, string format, params object[] args);
		/// <summary>
		/// Returns the fault, so the caller decides where to throw it.
		/// </summary>
		FaultException<ServerError> BuildServerError(LocalString format, params object[] args);

		TResult Execute<TResult>(Func<TResult> action);
		void Execute(Action action);
		void SilentExecute(Action action);
		bool QueueThread(WaitCallback callback, object state = null);
	}
}
