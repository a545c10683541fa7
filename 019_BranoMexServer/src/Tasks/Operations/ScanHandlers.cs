/*
 * Receives scan findings through three callback delegates and turns each into an Infection,
 * BlockedHost or BehaviorBlocker record for the host job in its execution context. Each record is
 * saved through ComputerInfoProviderService and written as a localized debug log line. Every
 * public Inner handler follows the same path: strip the long-path prefix from the object name,
 * take the last user from the computer's EAM info, build the record, then hand it to the matching
 * private On...Found method. Any exception on that path is caught and logged against the host job,
 * so none escapes to the caller of the delegate, and the delegate properties create each delegate
 * on first access and return that same instance afterwards.
 */
using System;
using BranoMex.Entities.Db.System;
using BranoMex.Interop;
using BranoMex.Interop.Scan;
using BranoMex.Log;
using static BranoMex.Server.Context;
using BranoMex.Contracts.Localization;
using BranoMex.Server.Localization;
using DevExpress.Mvvm;

namespace BranoMex.Server.Tasks.Operations
{
    internal sealed class ScanHandlers
    {
        public const string Location = "Location";

        /// <summary>
        /// Cached delegate instances; they stay referenced for as long as this object lives, and
        /// the properties below return the same instance each time.
        /// </summary>
        private ScanEvents.InfectionDelegateInterop _infectionHandler;
        private ScanEvents.BlockedHostDelegateInterop _blockedHostHandler;
        private ScanEvents.BehaviorBlockerDelegateInterop _behaviorBlockerHandler;

        private readonly HostJobExecutionContext _context;

        private readonly IReportLocalizer _reportHelper;

        public ScanHandlers(HostJobExecutionContext context)
        {
            _context = context;

            // The localizer is resolved once from the DevExpress service container and used to
            // turn stored codes into text in the log lines.
            _reportHelper = ServiceContainer.Default.GetService<IReportLocalizer>();
        }

        /// <summary>
        /// Removes the Windows extended-length prefix \\?\ when present; for example
        /// \\?\C:\Data\a.exe becomes C:\Data\a.exe, and a path without the prefix is returned
        /// unchanged. A null path throws, and inside the handlers that ends in the logged catch.
        /// </summary>
        public static string NormalizeInfectionPath(string path)
        {
            if (path.StartsWith(@"\\?\"))
            {
                return path.Substring(@"\\?\".Length);
            }
            return path;
        }

        public void InnerInfectionHandler(
            uint handle,
            int objectType,
            string objectName,
            int infectionType,
            string infectionName,
            int risk,
            bool isDeleted,
            bool isQuarantined,
            DateTime foundTime,
            string uid)
        {
            try
            {
                var name = infectionName;
                var data = NormalizeInfectionPath(objectName);
                // The user stays empty when no EAM info is found or its LastUser is null.
                var user = string.Empty;

                var eamInfo = Context.ComputerInfoProviderService.GetEAMInfo(_context.Computer);

                if (eamInfo != null)
                {
                    user = eamInfo.LastUser ?? string.Empty;
                }
                var infection = new Infection
                {
                    Data = data,
                    Name = name,
                    Risk = risk,
                    Type = infectionType,
                    HostJobId = _context.HostJob.HostJobId,
                    IsDeleted = isDeleted,
                    IsQuarantined = isQuarantined,
                    User = user,
                    ActionTime = foundTime,
                    UID = uid
                };

                OnInfectionFound(infection, _context);
            }
            catch (Exception exception)
            {
                // Logged against the host job, after which the callback returns normally instead
                // of throwing.
                _context.Environment.Tools.LogException(_context.HostJob, exception, ScanTask.InfectionHandlerError, _context.HostJob);
                return;
            }
        }

        public void InnerBlockedHostInfoHandler(
            uint handle,
            string hostName,
            int blockedHostType,
            string objectName,
            int blockedHostEvent,
            DateTime foundTime)
        {
            try
            {
                var data = NormalizeInfectionPath(objectName);
                var user = string.Empty;

                var eamInfo = Context.ComputerInfoProviderService.GetEAMInfo(_context.Computer);

                if (eamInfo != null)
                {
                    user = eamInfo.LastUser ?? string.Empty;
                }

                var blockedHost = new BlockedHost
                {
                    Data = data,
                    Name = hostName,
                    Type = (int)blockedHostType.HexToBlockedHostType(),
                    ActionTime = foundTime,
                    MalwareEvent = blockedHostEvent.HexToMalwareEvent(),
                    HostJobId = _context.HostJob.HostJobId,
                    User = user
                };

                OnBlockedHostFound(blockedHost, _context);
            }
            catch (Exception exception)
            {
                // All three handlers report failures under the same ScanTask.InfectionHandlerError
                // message.
                _context.Environment.Tools.LogException(_context.HostJob, exception, ScanTask.InfectionHandlerError, _context.HostJob);
                return;
            }
        }

        public void InnerBehaviorBlockerHandler(
            uint handle,
            int behaviorBlockerType,
            string objectName,
            int behaviorBlockerEvent,
            DateTime foundTime)
        {
            try
            {
                var data = NormalizeInfectionPath(objectName);
                var user = string.Empty;

                var eamInfo = Context.ComputerInfoProviderService.GetEAMInfo(_context.Computer);

                if (eamInfo != null)
                {
                    user = eamInfo.LastUser ?? string.Empty;
                }

                var behaviorBlocker = new BehaviorBlocker
                {
                    Data = data,
                    Type = behaviorBlockerType,
                    MalwareEvent = behaviorBlockerEvent.HexToMalwareEvent(),
                    ActionTime = foundTime,
                    HostJobId = _context.HostJob.HostJobId,
                    User = user
                };

                OnBehaviorBlockerFound(behaviorBlocker, _context);
            }
            catch (Exception exception)
            {
                _context.Environment.Tools.LogException(_context.HostJob, exception, ScanTask.InfectionHandlerError, _context.HostJob);
                return;
            }
        }

        private void OnInfectionFound(Infection infection, HostJobExecutionContext context)
        {
            // The log line is built from the record returned by SaveInfection, not the one passed
            // in, and null text fields are written as empty strings. The deleted and quarantined
            // flags become a single lower-cased localized string.
            var savedInfection = Context.ComputerInfoProviderService.SaveInfection(infection, context.Computer);
            context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, ScanTask.InfectionFound,
                context.HostJob.HostJobId,
                _reportHelper.GetLocalizedString(savedInfection.IsDeleted, savedInfection.IsQuarantined).ToLower(),
                savedInfection.Name ?? string.Empty,
                _reportHelper.GetLocalizedInfectionType(savedInfection.Type),
                savedInfection.Data ?? string.Empty,
                savedInfection.User ?? string.Empty);
        }

        private void OnBehaviorBlockerFound(BehaviorBlocker behaviorBlocker, HostJobExecutionContext context)
        {
            // As in OnInfectionFound, the saved record is logged; its event code is localized and
            // lower-cased, and its type is localized.
            var savedBehaviorBlocker = Context.ComputerInfoProviderService.SaveBehaviorBlocker(behaviorBlocker, context.Computer);
            context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, ScanTask.BehaviorBlockerFound,
                context.HostJob.HostJobId, _reportHelper.GetLocalizedMalwareEvent(savedBehaviorBlocker.Event).ToLower(),
                _reportHelper.GetLocalizedBehaviorBlockerType(savedBehaviorBlocker.Type),
                savedBehaviorBlocker.Data ?? string.Empty,
                savedBehaviorBlocker.User ?? string.Empty);
        }

        private void OnBlockedHostFound(BlockedHost blockedHost, HostJobExecutionContext context)
        {
            // Blocked hosts follow the same pattern, with the host name added to the log
            // arguments.
            var savedBlockedHost = Context.ComputerInfoProviderService.SaveBlockedHost(blockedHost, context.Computer);
            context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, ScanTask.BlockedHostFound,
                context.HostJob.HostJobId,
                _reportHelper.GetLocalizedMalwareEvent(savedBlockedHost.Event).ToLower(),
                savedBlockedHost.Name ?? string.Empty,
                _reportHelper.GetLocalizedBlockedHostType(savedBlockedHost.Type),
                savedBlockedHost.Data ?? string.Empty,
                savedBlockedHost.User ?? string.Empty);
        }

        public ScanEvents.InfectionDelegateInterop InfectionHandler
        {
            get
            {
                // The null-coalescing assignment creates the delegate only on the first access;
                // later reads return the cached instance.
                return _infectionHandler ?? (_infectionHandler = InnerInfectionHandler);
            }
        }

        public ScanEvents.BlockedHostDelegateInterop BlockedHostHandler
        {
            get
            {
                return _blockedHostHandler ?? (_blockedHostHandler = InnerBlockedHostInfoHandler);
            }
        }

        public ScanEvents.BehaviorBlockerDelegateInterop BehaviorBlockerHandler
        {
            get
            {
                return _behaviorBlockerHandler ?? (_behaviorBlockerHandler = InnerBehaviorBlockerHandler);
            }
        }
    }
}
