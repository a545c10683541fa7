using BranoMex.Entities.Db.System;

namespace BranoMex.Server.Communications.Logs
{
    /// <summary>
    /// Rebuilds a report computer from the data held in the raw log store.
    /// </summary>
    public interface IGetReportComputerCommand
    {
        /// <summary>
        /// Возвращает компьютер, обновленный по имеющимся данным из хранилища сырых логов в соотвествии компьтеру отчета
        /// </summary>
        ReportComputer Execute();
    }
}
