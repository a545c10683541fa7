using System;
using BranoMex.Reporting;
using BranoMex.Reporting.Filter;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace FenlaVio.Screens.Reports
{
    /// <summary>
    /// Builds the data of a report and shows it in the chart and grid, saves it as PDF or mails it.
    /// </summary>
    public interface IReportAdapter
    {
        IReportDataSet ReportData { get; }
        void RefreshControls(IReportFilterTileManager filterReportManager, ChartControl chartControl, GridControl gridControl, LabelControl labelTitle, LabelControl labelSubTitle);
        void CreateReportData(ReportType reportType, ReportGroupBy groupByValue, DateTime startDateTime, DateTime endDateTime);
        void SavePDFFile(IReportFilterTileManager filterReportManager, ChartControl chartControl, GridControl gridControl, LabelControl labelTitle, LabelControl labelSubTitle);
        void SendEmail(ChartControl chartControl, GridControl gridControl, LabelControl labelTitle, LabelControl labelSubTitle, ReportType reportType);
    }
}
