using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Db.System;
using BranoMex.Reporting.Designer;
using BranoMex.Reporting.Notifications;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.IO;

namespace BranoMex.Reporting.Print
{
    /// <summary>
    /// Feeds report data for one period into a designer and returns the designer's PDF export.
    /// </summary>
    public class XtraReportManager
    {
        string ReportTitle { get; }
        IReportDesigner ReportDesigner { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="XtraReportManager"/> class.
        /// </summary>
        /// <param name="reportDesigner">The report designer.</param>
        /// <param name="reportTitle">The report title.</param>
        public XtraReportManager(IReportDesigner reportDesigner, string reportTitle)
        {
            ReportTitle = reportTitle;
            ReportDesigner = reportDesigner;
        }

        /// <summary>
        /// Generates the PDF stream.
        /// </summary>
        /// <param name="startTime">The start of the report period.</param>
        /// <param name="endTime">The end of the report period.</param>
        /// <param name="getSurfProtectionData">The get surf protection data.</param>
        /// <param name="getFileGuardData">The get file guard data.</param>
        /// <param name="getQuarantineData">The get quarantine data.</param>
        /// <param name="getBehaviorBlockerData">The get behavior blocker data.</param>
        /// <param name="computers">My computers.</param>
        /// <param name="clientOverview">The client overview.</param>
        /// <returns></returns>
        public Stream GeneratePdfStream(DateTime startTime, DateTime endTime, List<ReportEntity> getSurfProtectionData, List<ReportEntity> getFileGuardData, List<ReportEntity> getQuarantineData, List<ReportEntity> getBehaviorBlockerData, List<ReportGridComputer> computers, List<ReportGridComputer> clientOverview)
        {
            // The title shown in the report joins the constructor's title and the period text
            // built from the start and end times, separated by " - ".
            NotificationReportsDatasource reportsDatasource = new NotificationReportsDatasource(startTime, endTime, ReportTitle + " - " + startTime.GetPeriodOfTimeString(endTime));
            // Data must be loaded before the datasource is handed to the designer, which renders
            // from it.
            reportsDatasource.LoadData(getSurfProtectionData, getFileGuardData, getQuarantineData, getBehaviorBlockerData, computers, clientOverview);

            ReportDesigner.SetDataSource(reportsDatasource);

            // The designer's stream is returned as is; the caller owns it.
            return ReportDesigner.ExportToPdf;
        }
    }
}
