/*
 * Turns native scan callbacks for found infections, blocked hosts and blocked behavior into
 * database entities tied to the current host job, saves them through the computer info provider
 * and writes one localized info log entry per saved record. Each Inner handler strips the
 * long-path prefix from the object path and looks up the computer's last user (empty when no EAM
 * info exists). It then builds the entity and hands it to the matching On method, which saves and
 * logs it. Every exception inside a handler is caught and logged, so a failure never escapes the
 * callback. The three properties hand out lazily created delegates that are cached per instance.
 */
using System;

using BranoMex.Entities;
using BranoMex.Interop;
using BranoMex.Interop.Scan;
using BranoMex.Tasks.Localization;
using BranoMex.Log;
using BranoMex.Entities.Db.System;
using BranoMex.Contracts.Server.Reporting;
using BranoMex.Localization;

namespace BranoMex.Tasks.Operations
{
	internal sealed class ScanHandlers
	{
		#region Constants - Fields

		public const string Location = "Location";

		/// <summary>
		/// Filled on first access by the properties below; keeping the delegate in a field means
		/// each get returns the same instance, which stays reachable as long as this object is.
		/// </summary>
		private ScanEvents.InfectionDelegateInterop	_infectionHandler;
		private ScanEvents.BlockedHostDelegateInterop _blockedHostHandler;
		private ScanEvents.BehaviorBlockerDelegateInterop _behaviorBlockerHandler;

		private readonly HostJobExecutionContext _context;
		private readonly ReportLocalizer _reportHelper;

		#endregion

		#region Constructors

		public ScanHandlers(HostJobExecutionContext context)
		{
			_context = context;
			// Used by the On methods to turn deletion state, infection type, event and blocker
			// type values into localized log text.
			_reportHelper = new ReportLocalizer(context.Tools);
		}

		#endregion

		#region Methods - Internal

		#endregion

		#region Methods - Private

		/// <summary>
		/// The C# literal "\\\\?\\" is the four characters \\?\, so "\\?\C:\a.exe" becomes
		/// "C:\a.exe" and "\\?\UNC\srv\share" becomes "UNC\srv\share"; paths without the prefix are
		/// returned as is, and a null path throws, which the calling handler's catch logs.
		/// </summary>
		public static string NormalizeInfectionPath(string path)
		{
			return path.StartsWith("\\\\?\\") ? path.Substring("\\\\?\\".Length) : path;
		}

		/// <summary>
		/// The handle argument is not read; risk and infectionType are cast straight to their
		/// enums, so a value with no defined member is kept as a plain number.
		/// </summary>
		public void InnerInfectionHandler(uint handle, int objectType, string objectName, uint infectionType,
			                              string infectionName, int risk, bool isDeleted, bool isQuarantined,
										  DateTime foundTime, string uid)
		{
			try {
				string name = infectionName;
				string location = NormalizeInfectionPath(objectName);

				string user = string.Empty;
				// The provider is queried on every callback, so the user reflects whatever it
				// reports at the time of each event.
				var eamInfo = _context.Environment.ComputerInfoProvider.GetEAMInfo(_context.Computer);
				if (eamInfo != null) {
					user = eamInfo.LastUser ?? string.Empty;
				}
			
				var infection = new Infection
					{
						Data          = location,
						Name          = name,
						Risk          = (Risk)risk,
						Type          = (InfectionType7)infectionType,
						HostJobId     = _context.HostJob.HostJobId,
						IsDeleted     = isDeleted,
						IsQuarantined = isQuarantined,
						User          = user,
						ActionTime    = foundTime,
						UID           = uid,
					};

				OnInfectionFound(infection, _context);
			} catch (Exception exc) {
				// All three handlers log failures with the same InfectionHandlerError message, so
				// the log text alone does not tell which callback failed.
				_context.Environment.LogException(_context.HostJob, exc, ScanTask.InfectionHandlerError, _context.HostJob);
			}
		}

		public void InnerBlockedHostInfoHandler(uint handle, string hostName, uint blockedHostType, string objectName,
			                                    int blockedHostEvent, DateTime foundTime)
		{
			try {
				string location = NormalizeInfectionPath(objectName);
				string user = string.Empty;
				var eamInfo = _context.Environment.ComputerInfoProvider.GetEAMInfo(_context.Computer);
				if (eamInfo != null) {
					user = eamInfo.LastUser ?? string.Empty;
				}
				
				var blockedHost = new BlockedHost
					{
						Data          = location,
						Name          = hostName,
						Type          = ((int)blockedHostType).HexToBlockedHostType(),
						ActionTime    = foundTime,
						Event         = blockedHostEvent.HexToMalwareEvent(),
						HostJobId     = _context.HostJob.HostJobId,
						User          = user
					};

				OnBlockedHostFound(blockedHost, _context);
			} catch (Exception exc) {
				_context.Environment.LogException(_context.HostJob, exc, ScanTask.InfectionHandlerError, _context.HostJob);
			}
		}
		
		public void InnerBehaviorBlockerHandler(uint handle, uint behaviorBlockerType, string objectName,
			                                    int behaviorBlockerEvent, DateTime foundTime)
		{
			try {
				string location = NormalizeInfectionPath(objectName);
				string user = string.Empty;
				var eamInfo = _context.Environment.ComputerInfoProvider.GetEAMInfo(_context.Computer);
				if (eamInfo != null) {
					user = eamInfo.LastUser ?? string.Empty;
				}

				var behaviorBlocker = new BehaviorBlocker
					{
						Data          = location,
						Type          = (BehaviorBlockerType)behaviorBlockerType,
						ActionTime    = foundTime,
						Event         = behaviorBlockerEvent.HexToMalwareEvent(),
						HostJobId     = _context.HostJob.HostJobId,
						User          = user
					};

				OnBehaviorBlockerFound(behaviorBlocker, _context);
			} catch (Exception exc) {
				_context.Environment.LogException(_context.HostJob, exc, ScanTask.InfectionHandlerError, _context.HostJob);
			}
		}

		private void OnInfectionFound(Infection infection, HostJobExecutionContext context)
		{
			// Logging uses the entity returned by SaveInfection, not the one passed in, so the log
			// shows the values as the provider stored them.
			var foundInfection = context.Environment.ComputerInfoProvider.SaveInfection(infection, context.Computer);

			context.Environment.Log(context.HostJob, LogEntryType.Info, ScanTask.InfectionFound,
				context.HostJob.HostJobId,
				_reportHelper.GetLocalizedString(foundInfection.IsDeleted, foundInfection.IsQuarantined).ToLower(),
				foundInfection.Name ?? string.Empty,
				_reportHelper.GetLocalizedString(foundInfection.Type),
				foundInfection.Data ?? string.Empty,
				foundInfection.User ?? string.Empty);
		}

		private void OnBehaviorBlockerFound(BehaviorBlocker behaviorBlocker, HostJobExecutionContext context)
		{
			var foundInfection = context.Environment.ComputerInfoProvider.SaveBehaviorBlocker(behaviorBlocker, context.Computer);

			// The event text is lowercased for use mid-sentence; unlike the other two log calls,
			// this one has no name argument.
			context.Environment.Log(context.HostJob, LogEntryType.Info, ScanTask.BehaviorBlockerFound,
				context.HostJob.HostJobId,
				_reportHelper.GetLocalizedString(foundInfection.Event).ToLower(),
				_reportHelper.GetLocalizedString(foundInfection.Type),
				foundInfection.Data ?? string.Empty,
				foundInfection.User ?? string.Empty);
		}

		private void OnBlockedHostFound(BlockedHost blockedHost, HostJobExecutionContext context)
		{
			var foundBlockedHost = context.Environment.ComputerInfoProvider.SaveBlockedHost(blockedHost, context.Computer);

			context.Environment.Log(context.HostJob, LogEntryType.Info, ScanTask.BlockedHostFound,
				context.HostJob.HostJobId,
				_reportHelper.GetLocalizedString(foundBlockedHost.Event).ToLower(),
				foundBlockedHost.Name ?? string.Empty,
				_reportHelper.GetLocalizedString(foundBlockedHost.Type),
				foundBlockedHost.Data ?? string.Empty,
				foundBlockedHost.User ?? string.Empty);
		}
		
		#endregion

		#region Properties

		public ScanEvents.InfectionDelegateInterop InfectionHandler
		{
			// The first get binds InnerInfectionHandler to a new delegate and stores it; later
			// gets return that stored delegate.
			get { return _infectionHandler ?? (_infectionHandler = InnerInfectionHandler); }
		}
		
		public ScanEvents.BlockedHostDelegateInterop BlockedHostHandler
		{
			get { return _blockedHostHandler ?? (_blockedHostHandler = InnerBlockedHostInfoHandler); }
		}
		
		public ScanEvents.BehaviorBlockerDelegateInterop BehaviorBlockerHandler
		{
			get { return _behaviorBlockerHandler ?? (_behaviorBlockerHandler = InnerBehaviorBlockerHandler); }
		}
		
		#endregion
	}
}
