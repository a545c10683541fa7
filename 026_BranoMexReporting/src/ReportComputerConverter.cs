/*
 * Turns three kinds of computer sources into lists of ReportGridComputer rows, using a fresh
 * ReportGridComputerBuilder for each element so that no builder state carries over between rows.
 * Report computers and grid computers are handed to the builder directly. For database computers,
 * the first antimalware entry with a matching ComputerId is looked up, and only that entry is
 * loaded into the builder.
 */
using System.Linq;
using System.Collections.Generic;
using BranoMex.Contracts.AntimalwareInfo;
using BranoMex.Entities.Db.System;

namespace BranoMex.Reporting
{
    public static class ReportComputerConverter
    {
        public static List<ReportGridComputer> ToReportGridComputersList(this IEnumerable<ReportComputer> reportComputers)
            => reportComputers.Select(reportComputer => new { reportComputer, reportGridComputerBuilder = new ReportGridComputerBuilder() })
                .Select(c => c.reportGridComputerBuilder.AddReportComputer(c.reportComputer).Build()).ToList();

        public static List<ReportGridComputer> ToReportGridComputersList(
            this IEnumerable<Client.IGridComputer> gridComputers)
            => gridComputers.Select(reportComputer => new {reportComputer, reportGridComputerBuilder = new ReportGridComputerBuilder()})
                .Select(c => c.reportGridComputerBuilder.AddGridComputer(c.reportComputer).Build()).ToList();
        
        /// <summary>
        /// eamInfos is scanned from the start for every computer, so the cost grows with computers
        /// times entries. When no entry matches, FirstOrDefault yields null, and null is what
        /// LoadModelToViewModel receives.
        /// </summary>
        public static List<ReportGridComputer> ToReportGridComputersList(this IEnumerable<Computer> computers,
            List<AntimalwareProperties> eamInfos)
            => computers.Select(computer => new { computer, eamInfo = eamInfos.FirstOrDefault(e =>
                    e.ComputerId == computer.ComputerId) })
                .Select(c =>
                new ReportGridComputerBuilder()
                    .LoadModelToViewModel(c.eamInfo))
                .Select(rgcb => rgcb.Build()).ToList();
    }
}
