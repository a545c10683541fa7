/*
 * Turns one behavior-blocker report from a client into a stored record, a server log entry and an
 * immediate notification, and returns the report row that the save produced. Execute builds a
 * BehaviorBlocker from the message fields and the user name given to the constructor, then saves
 * it for the computer. It then logs and notifies using the record the save returned, not the
 * object it built. Any exception is logged against the computer and makes the result null.
 */
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Contracts.Localization;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Db.System;
using BranoMex.Interop;
using BranoMex.Messages.Structures;
using BranoMex.Messages.Structures.AttachedInfo;
using static BranoMex.Server.Context;
using BranoMex.Server.Localization;
using System;

namespace BranoMex.Server.Communications.Logs
{
    public class AddBehaviorBlockerCommand : IGetReportComputerCommand
    {
        private readonly ServerTools _tools;
        private readonly IReportLocalizer _reportLocalizer;
        private readonly BehaviorBlockerInfo _behaviorBlockerInfo;
        private readonly Computer _computer;
        private readonly string _userName;

        public AddBehaviorBlockerCommand(
            ServerTools tools,
            IReportLocalizer reportLocalizer,
            BehaviorBlockerInfo behaviorBlockerInfo,
            Computer computer,
            string userName)
        {
            _tools = tools;
            _reportLocalizer = reportLocalizer;
            _behaviorBlockerInfo = behaviorBlockerInfo;
            _computer = computer;
            _userName = userName;

        }

        public ReportComputer Execute()
        {
            try
            {
                // The object path is normalized before it becomes Data, so the stored and logged
                // path is the normalized form.
                var path = _behaviorBlockerInfo.ObjectName.NormalizeInfectionPath();
                var behaviorBlocker = new BehaviorBlocker
                {
                    Data = path,
                    Type = _behaviorBlockerInfo.Type,
                    ActionTime = _behaviorBlockerInfo.FoundTime,
                    MalwareEvent = _behaviorBlockerInfo.Event.HexToMalwareEvent(),
                    User = _userName
                };

                ReportComputer reportComputer;
                // The save returns the stored record and, through the out parameter, the
                // ReportComputer that Execute hands back. The log and notification below read
                // Event, Type, Data and User from that returned record.
                var behaviorBlockerInfo = Context.ComputerInfoProviderService.SaveBehaviorBlocker(behaviorBlocker, _computer, out reportComputer);
                // A null Data or User is passed as an empty string, so the log message gets a
                // value for each of its arguments.
                Context.JobDispatcherService.Tools.LogInfection(_computer, SSLDaemonService.BehaviorBlockerFound,
                    _reportLocalizer.GetLocalizedMalwareEvent(behaviorBlockerInfo.Event).ToLower(),
                    _reportLocalizer.GetLocalizedBehaviorBlockerType(behaviorBlockerInfo.Type),
                    behaviorBlockerInfo.Data ?? string.Empty, 
                    behaviorBlockerInfo.User ?? string.Empty);
                Context.NotificationProviderService.SendImmediateInfectionNotifications(behaviorBlockerInfo, _computer);
                return reportComputer;
            }
            catch (Exception ex)
            {
                // A failure at any step, including one after the save has already succeeded, ends
                // here, and Execute then returns null instead of a report.
                _tools.LogException(_computer, ex, ScanTask.InfectionHandlerError, _computer);
            }
            
            return null;
        }
    }
}
