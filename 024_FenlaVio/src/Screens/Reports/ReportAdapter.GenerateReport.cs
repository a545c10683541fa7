using BranoMex.Common.Extensions;
using BranoMex.Localization;
using BranoMex.Reporting;
using BranoMex.Reporting.Filter;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace FenlaVio.Screens.Reports
{
    public partial class ReportAdapter
    {
        /// <summary>
        /// Builds the report of the active tile: its data for the tile's type, grouping and period,
        /// the grid, and the chart unless the chart is hidden. The title is the tile's name, the
        /// subtitle names the report, its grouping and its period.
        /// </summary>
        private void GenerateReport(IReportFilterTileManager filterReportManager, ChartControl chartControl, GridControl gridControl,
            out string reportName, out string reportSubtitle)
        {
            var reportType = filterReportManager.GetReportTypeValue();
            var groupBy = filterReportManager.GetActiveGroupByValue();
            // The factory tiles carry no grouping (None), which no data set shapes a table for;
            // they show the first grouping the options offer for every report type.
            if (groupBy == ReportGroupBy.None)
                groupBy = ReportGroupBy.ComputerName;
            var chartType = filterReportManager.GetReportChartTypeValue();
            // The tile's period gives the times (as for the details screen); its own dates count
            // for a custom range only.
            ReportExtensions.SetStartEndDateTimes(filterReportManager.GetReportPeriodValue(),
                filterReportManager.GetReportStartTime(), filterReportManager.GetReportEndTime(), out var startTime, out var endTime);

            CreateReportData(reportType, groupBy, startTime, endTime);

            ReportData.FillGridControl(gridControl, (GridView)gridControl.MainView, ReportData.GetGridDataSource());
            if (chartControl.Visible)
            {
                ReportData.FillChartControl(chartControl, filterReportManager,
                    ReportData.GetChartDataSource(chartType.GetReportDateGroupType(), chartType));
            }

            reportName = filterReportManager.GetActiveGroup()?.Name ?? reportType.ToString();
            var groupByString = typeof(BranoMex.Reporting.Localization.ReportFilterConditionControl).GetValueByPropertyName<LocalString>(groupBy.ToString());
            var groupByText = groupByString == null ? groupBy.ToString() : _guiContext.Tools.GetString(groupByString);
            reportType.SetReportChartTitles(groupByText, startTime, endTime, out reportSubtitle);
        }
    }
}
