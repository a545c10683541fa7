/*
 * Contract for the user's report filter tiles. It reads, adds, removes and saves tiles. It answers
 * the active grouping, report type, chart type, period and date range. It raises
 * FilterParameterChanged and has methods to stop and restart raising events.
 */
using System;

namespace BranoMex.Reporting.Filter
{
    public interface IReportFilterTileManager
    {
        ReportUserTiles GetTiles();
        void Save();
        void AddNewTile(ReportFilterTile filterTile);
        void RemoveTile(ReportFilterTile deletableTile);
        void RaiseFilterParameterChanged();
        ReportGroupBy GetActiveGroupByValue();
        ReportType GetReportTypeValue();
        ReportChartType GetReportChartTypeValue();
        ReportPeriod GetReportPeriodValue();
        ReportFilterTile GetActiveGroup();
        DateTime GetReportStartTime(); 
        DateTime GetReportEndTime();
        bool IsChartTypeLongerThanPeriod();

        /// <summary>
        /// The tools of the console the tiles belong to, for logging.
        /// </summary>
        BranoMex.Contracts.IApplicationTools Tools { get; }

        event EventHandler FilterParameterChanged;
        void StopRaiseEvents();
        void StartRaiseEvents();
    }
}
