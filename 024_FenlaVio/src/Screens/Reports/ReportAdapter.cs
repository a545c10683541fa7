/*
 * Connects the report screen's controls to the reporting library. It builds the report data set
 * for a chosen type, grouping and date range. It redraws the chart, grid and title labels from the
 * filter tile manager's current settings. It exports the shown report as a PDF file or as an
 * emailed attachment. RefreshControls clears the controls and hands off to GenerateReport, which
 * fills them and returns the title texts. ReportData is replaced by each CreateReportData call and
 * kept between calls, and both export paths render from the controls that the last refresh filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Localization;
using BranoMex.Reporting;
using BranoMex.Reporting.Factories;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BranoMex.Reporting.Filter;

namespace FenlaVio.Screens.Reports
{
    public partial class ReportAdapter : IReportAdapter
    {
        #region Properties

        private readonly IGuiContext _guiContext;
        /// <summary>
        /// Null until the first CreateReportData call, then replaced on each later call.
        /// </summary>
        public IReportDataSet ReportData { get; private set; }
        #endregion
        public ReportAdapter(IGuiContext guiContext)
        {
            _guiContext = guiContext;
        }
        /// <summary>
        /// Re-entry guard that stays set for the length of one RefreshControls call, so a nested
        /// call made while one is running returns at once.
        /// </summary>
        private bool generatingReport;
        public void RefreshControls(IReportFilterTileManager filterReportManager, ChartControl chartControl, GridControl gridControl, LabelControl labelTitle, LabelControl labelSubTitle)
        {
            if (generatingReport)
                return;
            generatingReport = true;
            // The finally block clears the guard on every exit, including the early return and any
            // exception from generation, so later refreshes are not blocked.
            try
            {
                // Returns before the controls are cleared, so the previous report stays on screen
                // when the manager reports a chart type longer than the period.
                if (filterReportManager.IsChartTypeLongerThanPeriod())
                {
                    _guiContext.ShowError("Chart type filter not in selected period.");
                    return;
                }

                ReportControlExtensions.ClearControls(chartControl, gridControl);

                // The chart is hidden only for the table-only chart type; SendEmail later passes
                // this Visible flag to the PDF generator.
                chartControl.Visible = filterReportManager.GetReportChartTypeValue() != ReportChartType.TableOnly;

                string reportName;
                string reportSubtitle;
                // GenerateReport fills the chart and grid and returns the label texts through the
                // out parameters.
                GenerateReport(filterReportManager, chartControl, gridControl, out reportName, out reportSubtitle);
                labelTitle.Text = reportName;
                labelSubTitle.Text = reportSubtitle;
            }
            finally
            {
                generatingReport = false;
            }
        }

        public void CreateReportData(ReportType reportType, ReportGroupBy groupByValue, DateTime startDateTime, DateTime endDateTime)
        {
            ReportData = ReportTypeFactory.CreateReportData(reportType, startDateTime, endDateTime);
            // Grouping is set before the loader and LoadData run, and both of them receive this
            // ReportData.
            ReportData.GroupBy = groupByValue;
            List<object> reportObjects;
            // The loader returns the grid computers and, through the out parameter, the objects
            // the report covers; both go into LoadData.
            var reportComputers = ReportObjectsLoader.GetReportGridComputersList(_guiContext, ReportData, out reportObjects);
            ReportData.LoadData(reportObjects, reportComputers);
        }

        public void SavePDFFile(IReportFilterTileManager filterReportManager, ChartControl chartControl, GridControl gridControl, LabelControl labelTitle, LabelControl labelSubTitle)
        {
            BranoMex.Reporting.PrintReport.SavePDFFile(_guiContext.LORDEMEXName, filterReportManager, chartControl, gridControl, labelTitle, labelSubTitle);
        }

        public void SendEmail(ChartControl chartControl, GridControl gridControl, LabelControl labelTitle, LabelControl labelSubTitle, ReportType reportType)
        {
            _guiContext.Try(() =>
            {
                // The dialog is given this list, and its entries are read after the dialog closes.
                List<string> addresses = new List<string>();
                Dialogs.EnterAddressesDialog enterAddressesDialog = new Dialogs.EnterAddressesDialog(addresses, _guiContext);

                DialogResult res = enterAddressesDialog.ShowDialog(_guiContext.Form);
                // Any result other than OK abandons sending and shows no message.
                if (res != DialogResult.OK)
                    return;

                // Only the first entry is checked for being non-empty.
                if (addresses.Count > 0 && !string.IsNullOrEmpty(addresses[0]))
                {
                    string pdfFileName;
                    string fileTitle;
                    // The PDF goes into the folder that CreateReportFolder returns, under a file
                    // name and title derived from the report type.
                    BranoMex.Reporting.ReportExtensions.GeneratePDFReportFileNameAndTitle(reportType, BranoMex.Reporting.PrintReport.CreateReportFolder(_guiContext.LORDEMEXName), out pdfFileName, out fileTitle);
                    // Passing chartControl.Visible leaves the chart out of the PDF for table-only
                    // reports.
                    BranoMex.Reporting.PrintReport.GeneratePdf(pdfFileName, chartControl, gridControl, labelTitle, labelSubTitle, chartControl.Visible);

                    var reportName = new BranoMex.Localization.LocalString() { DefaultValue = fileTitle };

                    var reportMailText = EmailControl.ReportEmailText;

                    // The finished PDF is read into memory before the wait dialog opens, and those
                    // bytes are what gets sent.
                    var content = System.IO.File.ReadAllBytes(pdfFileName);
                    WaitDialog.Show(Localization.Common.PleaseWait, cancelEvent =>
                    {
                        // Sending, the success message and deletion of the temporary PDF all run
                        // in this order inside the wait dialog's callback.
                        _guiContext.Proxy.Executor.Execute(a => a.SendReportContent(reportName, reportMailText, content, addresses));
                        _guiContext.ShowInfo(Localization.Common.MessageSent);
                        System.IO.File.Delete(pdfFileName);
                    }, _guiContext);
                }
                else
                {
                    // Reached when the dialog returns OK but the list is empty or its first entry
                    // is null or empty.
                    _guiContext.ShowInfo(Localization.Common.InvalidEmailError);
                }
            });
        }

    }
}
