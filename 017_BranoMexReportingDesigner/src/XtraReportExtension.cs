/*
 * Extension helpers that bind notification report data to DevExpress report controls and export
 * finished reports. Header cells are filled from the notification data source. Charts and detail
 * bands are bound from an IReportDataSet: the reporting period picks the chart type and date
 * grouping, the series view is built for that type, and only then is the chart table attached.
 * Charts passed to AttachCustomDrawSeriesEvent get line-shaped legend markers drawn in each series
 * colour.
 */
using System.Drawing;
using System.IO;
using System.Data;

using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;

using BranoMex.Reporting.Filter;

namespace BranoMex.Reporting.Designer
{
    public static class XtraReportExtension
    {
        /// <summary>
        /// Returns a new stream holding the PDF, which the caller owns and must dispose.
        /// </summary>
        public static MemoryStream ExportToPdf(this XtraReport xtraReport)
        {
            var memoryStream = new MemoryStream();

            xtraReport.ExportToPdf(memoryStream);

            return memoryStream;
        }

        public static void FillHeaderFields(this XRLabel xlblTitle, XRTableCell xtcServer, XRTableCell xtcManagedClientsCount, XRTableCell xtcSurfProtected, XRTableCell xtcFileBlocked, XRTableCell xtcBehaviorBlocked, XRTableCell xtcTotalCount, Notifications.NotificationReportsDatasource dataSource)
        {
            xlblTitle.Text = dataSource.ReportTitle;
            xtcServer.Text = dataSource.EnterpriseConsoleServer;
            xtcManagedClientsCount.Text = dataSource.ManagedClientsCountString;
            // Each count goes into a fixed English phrase, so a count of 5 becomes "5 hosts
            // blocked".
            xtcSurfProtected.Text = $"{dataSource.BlockedHostsCount } hosts blocked";
            xtcFileBlocked.Text = $"{dataSource.BlockedFilesCount} files blocked";
            xtcBehaviorBlocked.Text = $"{dataSource.BehaviorBlockersCount} programs blocked";
            xtcTotalCount.Text = $"{dataSource.TotalCount} suspicious objects blocked";
        }

        public static void SetControlsDataSource(this XRChart chart, DetailReportBand detailReportBand, IReportDataSet reportData)
        {
            detailReportBand.DataSource = reportData.GetGridDataSource();

            SetControlsDataSource(chart, reportData);
        }

        public static void SetControlsDataSource(this XRChart chart, IReportDataSet reportData)
        {
            ReportChartType reportChartType;
            ReportDateGroupType reportDateGroupType;

            // The start and end times decide both the chart type and the date grouping, so the
            // series view and the chart table built below match.
            ReportExtensions.GetNotificationReportData(reportData.StartTime.Value, reportData.EndTime.Value, out reportChartType, out reportDateGroupType);

            chart.CreateSeriesView(reportChartType);

            DataTable dataSource = reportData.GetChartDataSource(reportDateGroupType, reportChartType);

            // With no rows, the series are removed and the data member is cleared so the chart
            // shows nothing, and any earlier DataSource on the chart is left as it was.
            if (dataSource.Rows.Count == 0)
            {
                chart.Series.Clear();
                chart.SeriesDataMember = null;
                return;
            }

            chart.DataSource = dataSource;
        }

        public static void AttachCustomDrawSeriesEvent(params XRChart[] xrCharts)
        {
            foreach (var xrChart in xrCharts)
            {
                xrChart.CustomDrawSeries += Chart_CustomDrawSeries;
            }
        }

        private static void Chart_CustomDrawSeries(object sender, CustomDrawSeriesEventArgs e)
        {
            var img = new Bitmap(30, 10);

            using (Graphics g = Graphics.FromImage(img))
            {
                using (Pen p = new Pen(e.LegendDrawOptions.Color))
                {
                    p.Width = 3;
                    // Draws a 3-pixel-wide line across the full 30-pixel width at y=4, near the
                    // middle of the 10-pixel-tall image.
                    g.DrawLine(p, 0, 4, 30, 4);
                }
            }

            e.LegendMarkerImage = img;
        }
    }
}
