/*
 * Turns one blocked-host report from a client into a stored record, a server log entry and an
 * immediate notification, and returns the report row that the save produced. Execute maps the
 * message fields and the user name onto a BlockedHost and saves it for the computer. It then logs
 * and notifies from the record the save returned. An exception at any step is logged against the
 * computer and the method returns null.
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
    public class AddBlockedHostCommand : IGetReportComputerCommand
    {
        private readonly ServerTools _tools;
        private readonly IReportLocalizer _reportLocalizer;
        private readonly BlockedHostInfo _blockedHostInfo;
        private readonly Computer _computer;
        private readonly string _userName;

        public AddBlockedHostCommand(
            ServerTools tools,
            IReportLocalizer reportLocalizer,
            BlockedHostInfo blockedHostInfo,
            Computer computer,
            string userName)
        {
            _tools = tools;
            _reportLocalizer = reportLocalizer;
            _blockedHostInfo = blockedHostInfo;
            _computer = computer;
            _userName = userName;
        }

        public ReportComputer Execute()
        {
            try
            {
                var path = _blockedHostInfo.ObjectName.NormalizeInfectionPath();
                // Type and Event arrive as hex text. Type is converted with HexToBlockedHostType
                // and stored as its int value, and Event is converted with HexToMalwareEvent.
                var blockedHost = new BlockedHost
                {
                    Data = path,
                    Name = _blockedHostInfo.HostName,
                    Type = (int)_blockedHostInfo.Type.HexToBlockedHostType(),
                    ActionTime = _blockedHostInfo.FoundTime,
                    MalwareEvent = _blockedHostInfo.Event.HexToMalwareEvent(),
                    User = _userName
                };

                ReportComputer reportComputer;
                // The returned bh is the record used for logging and notification; the out
                // parameter supplies the ReportComputer that Execute returns.
                var bh = Context.ComputerInfoProviderService.SaveBlockedHost(blockedHost, _computer, out reportComputer);

                // The log takes five values in this order: the lowered event text, host name,
                // localized host type, path and user. Null name, path or user become empty
                // strings.
                Context.JobDispatcherService.Tools.LogInfection(_computer, SSLDaemonService.BlockedHostFound,
                    _reportLocalizer.GetLocalizedMalwareEvent(bh.Event).ToLower(),
                    bh.Name ?? string.Empty,
                    _reportLocalizer.GetLocalizedBlockedHostType(bh.Type),
                    bh.Data ?? string.Empty, 
                    bh.User ?? string.Empty);

                Context.NotificationProviderService.SendImmediateInfectionNotifications(bh, _computer);
                return reportComputer;
            }
            catch (Exception ex)
            {
                // A failure after the save, for example while logging or notifying, still ends
                // here, and the caller gets null although the record was written.
                _tools.LogException(_computer, ex, ScanTask.InfectionHandlerError, _computer);
            }

            return null;
        }

    }
}
