/*
 * Turns one infection report from a client into a stored Infection, a server log entry and an
 * immediate notification, and returns the report row that the save produced. Execute copies the
 * message fields into an Infection, along with the normalized path and the user name passed to the
 * constructor. The record returned by the save then drives both the log and the notification.
 * Errors are logged against the computer and yield null.
 */
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Contracts.Localization;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Db.System;
using BranoMex.Messages.Structures;
using BranoMex.Messages.Structures.AttachedInfo;
using static BranoMex.Server.Context;
using BranoMex.Server.Localization;
using System;

namespace BranoMex.Server.Communications.Logs
{
    public class AddInfectionCommand : IGetReportComputerCommand
    {
        private readonly ServerTools _tools;
        private readonly IReportLocalizer _reportLocalizer;
        private readonly InfectionInfo _infectionInfo;
        private readonly Computer _computer;
        private readonly string _userName;
        
        public AddInfectionCommand(
            ServerTools tools,
            IReportLocalizer reportLocalizer,
            InfectionInfo infectionInfo,
            Computer computer, 
            string userName)
        {
            _tools = tools;
            _reportLocalizer = reportLocalizer;
            _infectionInfo = infectionInfo;
            _computer = computer;
            _userName = userName;
        }

        public ReportComputer Execute()
        {
            try
            {
                var name = _infectionInfo.Name;
                // Only the path is normalized; the infection name is stored as received.
                var path = _infectionInfo.ObjectName.NormalizeInfectionPath();
                var infection = new Infection
                {
                    Data = path,
                    Name = name,
                    Risk = _infectionInfo.Risk,
                    Type = _infectionInfo.Type,
                    IsQuarantined = _infectionInfo.IsQuarantined,
                    IsDeleted = _infectionInfo.IsDeleted,
                    ActionTime = _infectionInfo.FoundTime,
                    User = _userName,
                    UID = _infectionInfo.UID
                };

                ReportComputer reportComputer;
                // The saved record inf, not the local infection, feeds everything below;
                // reportComputer comes back through the out parameter and is what Execute returns.
                var inf = Context.ComputerInfoProviderService.SaveInfection(infection, _computer, out reportComputer);
                // The action text comes from GetLocalizedString with the IsDeleted and
                // IsQuarantined flags, so the wording follows what the client did with the object.
                // Null Name, Data and User are logged as empty strings.
                Context.JobDispatcherService.Tools.LogInfection(_computer, SSLDaemonService.InfectionFound,
                    _reportLocalizer.GetLocalizedString(inf.IsDeleted, inf.IsQuarantined).ToLower(),
                    inf.Name ?? string.Empty,
                    _reportLocalizer.GetLocalizedInfectionType(inf.Type),
                    inf.Data ?? string.Empty, 
                    inf.User ?? string.Empty);

                Context.NotificationProviderService.SendImmediateInfectionNotifications(inf, _computer);
                return reportComputer;
            }
            catch (Exception ex)
            {
                // Any exception, including one raised after the save, is logged with
                // ScanTask.InfectionHandlerError, and Execute falls through to return null.
                _tools.LogException(_computer, ex, ScanTask.InfectionHandlerError, _computer);
            }

            return null;

        }

    }
}
