/*
 * Contract for a report data set. It loads report items together with grid computers, keeps the
 * basic entities, and serves grid and chart tables. Chart tables are shaped by date grouping and
 * chart type. It also answers each column's title and width and holds a settable GroupBy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BranoMex.Reporting.Filter;

namespace BranoMex.Reporting
{
    public interface IReportDataSet
    {
        Type BasicEntityType { get; }
        List<ReportBasicEntity> DataListBasicEntity { get; }
        string SeriesDataMember { get; }
        string ArgumentDataMember { get; }
        string ValueDataMembers { get; }
        int DataLength { get; }
        /// <summary>
        /// StartTime and EndTime are nullable, so a data set may have no time range.
        /// </summary>
        DateTime? StartTime { get; }
        DateTime? EndTime { get; }
        ReportGroupBy GroupBy { get; set; }
        void LoadData(IEnumerable<object> reportItems, List<ReportGridComputer> computers);
        DataTable GetGridDataSource();
        DataTable GetChartDataSource(ReportDateGroupType reportDateGroupType, ReportChartType reportChartType);
        int GetColumnWidth(string columnFieldName);
        string GetColumnTitle(string columnFieldName);
    }
}
