/*
 * Records the start or end of an update on a client computer and returns the report row that
 * storing it produced. A null success means the update has only started; a value means it
 * finished.
 */
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Db.System;
using static BranoMex.Server.Context;
using BranoMex.Server.Localization;
using System;

namespace BranoMex.Server.Communications.Logs
{
    public class AddInnerEamUpdateCommand : IGetReportComputerCommand
    {
        private readonly ServerTools _tools;
        private readonly bool? _success;
        private readonly Computer _computer;
        private readonly DateTime _time;
        
        public AddInnerEamUpdateCommand(
            ServerTools tools,
            bool? success,
            DateTime time, 
            Computer computer)
        {
            _tools = tools;
            _success = success;
            _time = time;
            _computer = computer;
        }

        public ReportComputer Execute()
        {
            try
            {
                // The time goes to one of two fields. For example, with success null and time
                // 10:00, Started is 10:00 and ActionTime is DateTime.MinValue. With success true
                // or false, ActionTime is 10:00 and Started is MinValue.
                var emaUpdate = new EamUpdateInfo
                {
                    ActionTime = _success.HasValue ? _time : DateTime.MinValue,
                    Started = _success.HasValue ? DateTime.MinValue : _time,
                    Success = _success
                };

                var reportComputer = Context.ComputerInfoProviderService.SaveEamUpdateInfo(emaUpdate, _computer);
                return reportComputer;
            }
            catch (Exception ex)
            {
                // Errors are logged with the same ScanTask.InfectionHandlerError code as the
                // infection commands, and null is returned.
                _tools.LogException(_computer, ex, ScanTask.InfectionHandlerError, _computer);
            }

            return null;
        }

    }
}
