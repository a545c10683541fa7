/*
 * Builds an admin summary report: a header with server and client counts and blocked totals, four
 * sections that each pair a line chart with a per-computer table (surf protection, file guard,
 * behavior blocker, quarantine), and a clients table. The constructor lays out every band and
 * control, then hooks custom series drawing on the four charts. SetDataSource must run before
 * export. It fills the header cells, binds each chart and its section band, and points the clients
 * band, every formatting rule and the ProtectionStatus field at one shared clients object. The
 * object data sources created in the layout only declare entity types as binding schemas.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;

namespace BranoMex.Reporting.Designer
{
    /// <summary>
    /// Implements IReportDesigner by exposing the report's data source, a PDF export and
    /// SetDataSource.
    /// </summary>
    public class LORDEMEXXtraAdminReport : DevExpress.XtraReports.UI.XtraReport, IReportDesigner
    {
        /// <summary>
        /// Owns the object data sources that are constructed with it, so Dispose releases them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRPictureBox xpbLogo;
        private DevExpress.XtraReports.UI.XRCrossBandLine xcblTop;
        private DevExpress.XtraReports.UI.XRCrossBandLine xcblBottom;
        private DevExpress.XtraReports.UI.XRLabel xlblTitle;
        private DevExpress.XtraReports.UI.XRTable xtBlocked;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xtcSurfProtection;
        private DevExpress.XtraReports.UI.XRTableCell xtcSurfProtected;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell xtcFileGuard;
        private DevExpress.XtraReports.UI.XRTableCell xtcFileBlocked;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xtcBehaviorBlocker;
        private DevExpress.XtraReports.UI.XRTableCell xtcBehaviorBlocked;
        private DevExpress.XtraReports.UI.XRTable xtClients;
        private DevExpress.XtraReports.UI.XRTableRow xtrName;
        private DevExpress.XtraReports.UI.XRTableCell xtcECServer;
        private DevExpress.XtraReports.UI.XRTableCell xtcServer;
        private DevExpress.XtraReports.UI.XRTableRow xtrClients;
        private DevExpress.XtraReports.UI.XRTableCell xtcManagedClients;
        private DevExpress.XtraReports.UI.XRTableCell xtcManagedClientsCount;
        private DevExpress.XtraReports.UI.XRTableRow xtrServers;
        private DevExpress.XtraReports.UI.XRTableCell xtcManagedServers;
        private DevExpress.XtraReports.UI.XRTableCell xtcManagedServersCount;
        private DevExpress.XtraReports.UI.XRLabel xlSite;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xtcTotal;
        private DevExpress.XtraReports.UI.XRTableCell xtcTotalCount;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRPageInfo xpiPages;
        /// <summary>
        /// Holds the title label, the server/clients table and the blocked-totals table, which
        /// SetDataSource fills.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand ghMain;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        /// <summary>
        /// Applies when ProtectionStatus is 0 and turns the text green; the other two rules cover 1
        /// (orange) and 2 (red, bold, 5pt).
        /// </summary>
        private DevExpress.XtraReports.UI.FormattingRule frProtected;
        private DevExpress.XtraReports.UI.FormattingRule frNotProtected;
        private DevExpress.XtraReports.UI.FormattingRule frPartiallyProtected;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTable xtSurfProtection;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeaderSurfProtection;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell30;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell26;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell23;
        private DevExpress.XtraReports.UI.XRTableCell xtcSPComputerName;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTable xtSurfProtectionData;
        private DevExpress.XtraReports.UI.DetailBand DetailTableSurfProtection;
        /// <summary>
        /// Levels 0 to 4 set the section order: surf protection, file guard, behavior blocker,
        /// quarantine, then clients.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand DetailReportSurfProtection;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        /// <summary>
        /// Like the other three charts, this one builds one series per SeriesName value, with Date
        /// as the argument and Count as the value. It shows "No data" when it has no rows.
        /// </summary>
        private DevExpress.XtraReports.UI.XRChart xcSurfProtection;
        /// <summary>
        /// Declares BlockedHostsByComputerName as the schema for the surf table bindings, such as
        /// PUPHostsCount and UserOwnCount.
        /// </summary>
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsSurfProtection;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReportFileGuard;
        private DevExpress.XtraReports.UI.DetailBand DetailFileGuard;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsFileGuard;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeaderFileGuard;
        private DevExpress.XtraReports.UI.XRChart xcFileGuard;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeaderFileGuard;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell22;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReportBehaviorBlocker;
        private DevExpress.XtraReports.UI.DetailBand DetailBehaviorBlocker;
        private DevExpress.XtraReports.UI.XRTable xrTable4;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell38;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell39;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell40;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell41;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell42;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeaderBehaviorBlocker;
        private DevExpress.XtraReports.UI.XRChart xcBehaviorBlocker;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeaderBehaviorBlocker;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsBehaviorBlocker;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReportQuarantined;
        private DevExpress.XtraReports.UI.DetailBand DetailQuarantined;
        private DevExpress.XtraReports.UI.XRTable xrTable6;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell57;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell58;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell59;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell60;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeaderTotal;
        private DevExpress.XtraReports.UI.XRChart xcQuarantine;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeaderQuarantined;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsQuarantine;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsQuarantineChart;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReportClients;
        private DevExpress.XtraReports.UI.DetailBand DetailClients;
        private DevExpress.XtraReports.UI.XRTable xrTable7;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow13;
        private DevExpress.XtraReports.UI.XRTableCell xtcClientsComputerName;
        private DevExpress.XtraReports.UI.XRTableCell xtcConnectionStatus;
        private DevExpress.XtraReports.UI.XRTableCell xtcProtection;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell54;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell55;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell56;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell65;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell66;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeaderClients;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeaderClients;
        /// <summary>
        /// Static "Clients" caption in the clients section's report header.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xlClients;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsClients;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsSurfProtectionChart;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell85;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell86;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell14;
        private DevExpress.XtraReports.UI.XRTable xrTable3;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell28;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell29;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell32;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell33;
        private DevExpress.XtraReports.UI.XRTable xrTable5;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell34;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell35;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell36;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell37;
        private DevExpress.XtraReports.UI.XRTable xrTable8;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell43;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell44;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell45;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell46;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell47;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell48;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell49;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell50;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsFileGuardChart;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsBehaviorBlockerChart;
        private DevExpress.XtraReports.UI.XRTableCell xtcIssues;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell16;
        /// <summary>
        /// Int32 field produced by the OnGetValue script "calculatedField1_GetValue". All three
        /// formatting rules test its value.
        /// </summary>
        private DevExpress.XtraReports.UI.CalculatedField ProtectionStatus;

        public LORDEMEXXtraAdminReport()
        {
            // Must run first, because the next line reads chart fields that only exist after the
            // layout is built.
            InitializeComponent();
            // Passes all four charts in one array, so each one gets the same custom draw-series
            // handler.
            XtraReportExtension.AttachCustomDrawSeriesEvent(new[] { xcSurfProtection, xcFileGuard, xcBehaviorBlocker, xcQuarantine });
        }

        /// <summary>
        /// Read-only view of the report-level source. SetDataSource binds the bands and fields
        /// instead of this, so it keeps whatever the base holds.
        /// </summary>
        public object DataSource => base.DataSource;

        /// <summary>
        /// Each read of this property runs a complete export and returns a new stream.
        /// </summary>
        System.IO.MemoryStream IReportDesigner.ExportToPdf => this.ExportToPdf();

        

        /// <summary>
        /// Expects a non-null dataSource, because its members are dereferenced directly. Calling it
        /// again rebinds every section to the new data.
        /// </summary>
        public void SetDataSource(Notifications.NotificationReportsDatasource dataSource)
        {

            // Receives the cells for the server name, client count, the three blocked counts and
            // the total. The managed-servers count is not passed and keeps its layout text "1".
            xlblTitle.FillHeaderFields(xtcServer, xtcManagedClientsCount, xtcSurfProtected, xtcFileBlocked,
                xtcBehaviorBlocked, xtcTotalCount, dataSource);

            // Binds the chart and the section band that holds that chart and its table to the same
            // section data.
            xcSurfProtection.SetControlsDataSource(DetailReportSurfProtection, dataSource.SurfProtectionData);
            xcFileGuard.SetControlsDataSource(DetailReportFileGuard,dataSource.FileGuardData);
            xcBehaviorBlocker.SetControlsDataSource(DetailReportBehaviorBlocker, dataSource.BehaviorBlockerData);
            xcQuarantine.SetControlsDataSource(DetailReportQuarantined, dataSource.QuarantineData);

            // Computed once so that the band, the rules and the calculated field below all share
            // one instance.
            var clientsData = dataSource.ClientsData.GetGridDataSource();

            // Replaces odsClients, whose only role at design time is to describe the row type.
            DetailReportClients.DataSource = clientsData;

            // The sheet holds the three rules added in InitializeComponent. The Protection and
            // Issues cells use all three, so each rule must see the rows being printed.
            foreach (var formattingRule in FormattingRuleSheet)
            {
                formattingRule.DataSource = clientsData;
            }

            // The ProtectionStatus field the rules test was bound to odsClients as well.
            ProtectionStatus.DataSource = clientsData;
        }

        /// <summary>
        /// Releases the container's components only on explicit disposal. The base class is
        /// disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is wrapped in BeginInit/EndInit so that tables, charts and data sources apply
        /// their settings together. Margins of 63 and 50 match the TopMargin and BottomMargin
        /// heights. The file guard, behavior blocker and quarantine charts select the seven-colour
        /// "Ralnetro1" palette, and the surf chart selects "Ralnetro". With Repeat mode, an eighth
        /// series starts again at the first colour. The blocked-count cells use summaries whose
        /// format strings wrap the value, so a count of 5 prints "5 hosts blocked".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORDEMEXXtraAdminReport));
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView3 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle3 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram4 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView4 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle4 = new DevExpress.XtraCharts.ChartTitle();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.xpbLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xcblTop = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xcblBottom = new DevExpress.XtraReports.UI.XRCrossBandLine();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xpiPages = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xlSite = new DevExpress.XtraReports.UI.XRLabel();
            this.xlblTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xtClients = new DevExpress.XtraReports.UI.XRTable();
            this.xtrName = new DevExpress.XtraReports.UI.XRTableRow();
            this.xtcECServer = new DevExpress.XtraReports.UI.XRTableCell();
            this.xtcServer = new DevExpress.XtraReports.UI.XRTableCell();
            this.xtrClients = new DevExpress.XtraReports.UI.XRTableRow();
            this.xtcManagedClients = new DevExpress.XtraReports.UI.XRTableCell();
            this.xtcManagedClientsCount = new DevExpress.XtraReports.UI.XRTableCell();
            this.xtrServers = new DevExpress.XtraReports.UI.XRTableRow();
            this.xtcManagedServers = new DevExpress.XtraReports.UI.XRTableCell();
            this.xtcManagedServersCount = new DevExpress.XtraReports.UI.XRTableCell();
            this.xtBlocked = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xtcSurfProtection = new DevExpress.XtraReports.UI.XRTableCell();
            this.xtcSurfProtected = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xtcFileGuard = new DevExpress.XtraReports.UI.XRTableCell();
            this.xtcFileBlocked = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xtcBehaviorBlocker = new DevExpress.XtraReports.UI.XRTableCell();
            this.xtcBehaviorBlocked = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xtcTotal = new DevExpress.XtraReports.UI.XRTableCell();
            this.xtcTotalCount = new DevExpress.XtraReports.UI.XRTableCell();
            this.ghMain = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.frProtected = new DevExpress.XtraReports.UI.FormattingRule();
            this.odsClients = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.frNotProtected = new DevExpress.XtraReports.UI.FormattingRule();
            this.frPartiallyProtected = new DevExpress.XtraReports.UI.FormattingRule();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell85 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xtSurfProtection = new DevExpress.XtraReports.UI.XRTable();
            this.GroupHeaderSurfProtection = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrTableCell30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell26 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell25 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell24 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xtcSPComputerName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell86 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xtSurfProtectionData = new DevExpress.XtraReports.UI.XRTable();
            this.DetailTableSurfProtection = new DevExpress.XtraReports.UI.DetailBand();
            this.DetailReportSurfProtection = new DevExpress.XtraReports.UI.DetailReportBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xcSurfProtection = new DevExpress.XtraReports.UI.XRChart();
            this.odsSurfProtectionChart = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.odsSurfProtection = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.DetailReportFileGuard = new DevExpress.XtraReports.UI.DetailReportBand();
            this.DetailFileGuard = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.ReportHeaderFileGuard = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xcFileGuard = new DevExpress.XtraReports.UI.XRChart();
            this.odsFileGuardChart = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.GroupHeaderFileGuard = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.odsFileGuard = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.DetailReportBehaviorBlocker = new DevExpress.XtraReports.UI.DetailReportBand();
            this.DetailBehaviorBlocker = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable4 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell38 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell39 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell40 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell41 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell42 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.ReportHeaderBehaviorBlocker = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xcBehaviorBlocker = new DevExpress.XtraReports.UI.XRChart();
            this.odsBehaviorBlockerChart = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.GroupHeaderBehaviorBlocker = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell27 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell32 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell33 = new DevExpress.XtraReports.UI.XRTableCell();
            this.odsBehaviorBlocker = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.DetailReportQuarantined = new DevExpress.XtraReports.UI.DetailReportBand();
            this.DetailQuarantined = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable6 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell57 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell58 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell59 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell60 = new DevExpress.XtraReports.UI.XRTableCell();
            this.ReportHeaderTotal = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xcQuarantine = new DevExpress.XtraReports.UI.XRChart();
            this.odsQuarantineChart = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.GroupHeaderQuarantined = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrTable5 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell34 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell35 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell36 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell37 = new DevExpress.XtraReports.UI.XRTableCell();
            this.odsQuarantine = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.DetailReportClients = new DevExpress.XtraReports.UI.DetailReportBand();
            this.DetailClients = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable7 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow13 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xtcClientsComputerName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xtcConnectionStatus = new DevExpress.XtraReports.UI.XRTableCell();
            this.xtcProtection = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell54 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell55 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell56 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell65 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell66 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xtcIssues = new DevExpress.XtraReports.UI.XRTableCell();
            this.GroupHeaderClients = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrTable8 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow14 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell43 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell44 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell45 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell46 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell47 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell48 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell49 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell50 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.ReportHeaderClients = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xlClients = new DevExpress.XtraReports.UI.XRLabel();
            this.ProtectionStatus = new DevExpress.XtraReports.UI.CalculatedField();
            ((System.ComponentModel.ISupportInitialize)(this.xtClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtBlocked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtSurfProtection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtSurfProtectionData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xcSurfProtection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsSurfProtectionChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsSurfProtection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xcFileGuard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsFileGuardChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsFileGuard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xcBehaviorBlocker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsBehaviorBlockerChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsBehaviorBlocker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xcQuarantine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsQuarantineChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsQuarantine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Dpi = 100F;
            this.Detail.Expanded = false;
            this.Detail.HeightF = 26.04167F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.BackColor = System.Drawing.Color.Empty;
            this.TopMargin.BorderColor = System.Drawing.Color.FromArgb(3, 133, 198);
            this.TopMargin.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.TopMargin.BorderWidth = 5F;
            this.TopMargin.Dpi = 100F;
            this.TopMargin.ForeColor = System.Drawing.Color.Empty;
            this.TopMargin.HeightF = 63F;
            this.TopMargin.LockedInUserDesigner = true;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xpbLogo
            // 
            this.xpbLogo.BackColor = System.Drawing.Color.Empty;
            this.xpbLogo.BorderColor = System.Drawing.Color.Empty;
            this.xpbLogo.Dpi = 100F;
            this.xpbLogo.Image = ((System.Drawing.Image)(resources.GetObject("xpbLogo.Image")));
            this.xpbLogo.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleLeft;
            this.xpbLogo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xpbLogo.Name = "xpbLogo";
            this.xpbLogo.Padding = new DevExpress.XtraPrinting.PaddingInfo(15, 0, 0, 0, 100F);
            this.xpbLogo.SizeF = new System.Drawing.SizeF(362.5375F, 56.5F);
            this.xpbLogo.StylePriority.UseBackColor = false;
            this.xpbLogo.StylePriority.UseBorderColor = false;
            this.xpbLogo.StylePriority.UsePadding = false;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 100F;
            this.BottomMargin.HeightF = 50F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xcblTop
            // 
            this.xcblTop.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top;
            this.xcblTop.Dpi = 100F;
            this.xcblTop.EndBand = this.PageHeader;
            this.xcblTop.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 62.49999F);
            this.xcblTop.ForeColor = System.Drawing.Color.FromArgb(3, 133, 198);
            this.xcblTop.LocationFloat = new DevExpress.Utils.PointFloat(0F, 56.49999F);
            this.xcblTop.Name = "xcblTop";
            this.xcblTop.StartBand = this.PageHeader;
            this.xcblTop.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 56.49999F);
            this.xcblTop.WidthF = 850F;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xpbLogo});
            this.PageHeader.Dpi = 100F;
            this.PageHeader.HeightF = 63.54167F;
            this.PageHeader.Name = "PageHeader";
            // 
            // xcblBottom
            // 
            this.xcblBottom.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom;
            this.xcblBottom.Dpi = 100F;
            this.xcblBottom.EndBand = this.PageFooter;
            this.xcblBottom.EndPointFloat = new DevExpress.Utils.PointFloat(0F, 6F);
            this.xcblBottom.ForeColor = System.Drawing.Color.FromArgb(3, 133, 198);
            this.xcblBottom.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xcblBottom.Name = "xcblBottom";
            this.xcblBottom.StartBand = this.PageFooter;
            this.xcblBottom.StartPointFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xcblBottom.WidthF = 850F;
            // 
            // PageFooter
            // 
            this.PageFooter.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xpiPages,
            this.xlSite});
            this.PageFooter.Dpi = 100F;
            this.PageFooter.HeightF = 62.5F;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.StylePriority.UseBorders = false;
            // 
            // xpiPages
            // 
            this.xpiPages.Dpi = 100F;
            this.xpiPages.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.xpiPages.Format = "Page {0}/{1}";
            this.xpiPages.LocationFloat = new DevExpress.Utils.PointFloat(650F, 20.46998F);
            this.xpiPages.Name = "xpiPages";
            this.xpiPages.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xpiPages.SizeF = new System.Drawing.SizeF(100F, 23F);
            this.xpiPages.StylePriority.UseFont = false;
            // 
            // xlSite
            // 
            this.xlSite.Dpi = 100F;
            this.xlSite.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.xlSite.LocationFloat = new DevExpress.Utils.PointFloat(100.3538F, 20.46998F);
            this.xlSite.Name = "xlSite";
            this.xlSite.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xlSite.SizeF = new System.Drawing.SizeF(130.9493F, 23F);
            this.xlSite.StylePriority.UseFont = false;
            this.xlSite.Text = "www.ralnetro.com";
            // 
            // xlblTitle
            // 
            this.xlblTitle.Dpi = 100F;
            this.xlblTitle.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.xlblTitle.LocationFloat = new DevExpress.Utils.PointFloat(290F, 9.999994F);
            this.xlblTitle.Name = "xlblTitle";
            this.xlblTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xlblTitle.SizeF = new System.Drawing.SizeF(287.5F, 23F);
            this.xlblTitle.StylePriority.UseFont = false;
            this.xlblTitle.StylePriority.UseTextAlignment = false;
            this.xlblTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xtClients
            // 
            this.xtClients.Dpi = 100F;
            this.xtClients.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.xtClients.LocationFloat = new DevExpress.Utils.PointFloat(60F, 43.12502F);
            this.xtClients.Name = "xtClients";
            this.xtClients.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xtrName,
            this.xtrClients,
            this.xtrServers});
            this.xtClients.SizeF = new System.Drawing.SizeF(350F, 78.33327F);
            this.xtClients.StylePriority.UseFont = false;
            this.xtClients.StylePriority.UseTextAlignment = false;
            this.xtClients.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xtrName
            // 
            this.xtrName.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xtrName.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xtcECServer,
            this.xtcServer});
            this.xtrName.Dpi = 100F;
            this.xtrName.Name = "xtrName";
            this.xtrName.StylePriority.UseBorders = false;
            this.xtrName.Weight = 0.32432413223472567D;
            // 
            // xtcECServer
            // 
            this.xtcECServer.BorderWidth = 0.5F;
            this.xtcECServer.Dpi = 100F;
            this.xtcECServer.Name = "xtcECServer";
            this.xtcECServer.Padding = new DevExpress.XtraPrinting.PaddingInfo(7, 0, 0, 0, 100F);
            this.xtcECServer.StylePriority.UseBorderWidth = false;
            this.xtcECServer.StylePriority.UsePadding = false;
            this.xtcECServer.StylePriority.UseTextAlignment = false;
            this.xtcECServer.Text = "Enterprise Console server";
            this.xtcECServer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xtcECServer.Weight = 0.9083840191500858D;
            // 
            // xtcServer
            // 
            this.xtcServer.BorderWidth = 0.5F;
            this.xtcServer.CanGrow = false;
            this.xtcServer.Dpi = 100F;
            this.xtcServer.Multiline = true;
            this.xtcServer.Name = "xtcServer";
            this.xtcServer.StylePriority.UseBorderWidth = false;
            this.xtcServer.StylePriority.UseTextAlignment = false;
            this.xtcServer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xtcServer.Weight = 1.0916159808499142D;
            // 
            // xtrClients
            // 
            this.xtrClients.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xtrClients.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xtcManagedClients,
            this.xtcManagedClientsCount});
            this.xtrClients.Dpi = 100F;
            this.xtrClients.Name = "xtrClients";
            this.xtrClients.StylePriority.UseBorders = false;
            this.xtrClients.Weight = 0.32432413223472567D;
            // 
            // xtcManagedClients
            // 
            this.xtcManagedClients.BorderWidth = 0.5F;
            this.xtcManagedClients.Dpi = 100F;
            this.xtcManagedClients.Name = "xtcManagedClients";
            this.xtcManagedClients.Padding = new DevExpress.XtraPrinting.PaddingInfo(7, 0, 0, 0, 100F);
            this.xtcManagedClients.StylePriority.UseBorderWidth = false;
            this.xtcManagedClients.StylePriority.UsePadding = false;
            this.xtcManagedClients.StylePriority.UseTextAlignment = false;
            this.xtcManagedClients.Text = "Managed clients";
            this.xtcManagedClients.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xtcManagedClients.Weight = 0.9083840191500858D;
            // 
            // xtcManagedClientsCount
            // 
            this.xtcManagedClientsCount.BorderWidth = 0.5F;
            this.xtcManagedClientsCount.Dpi = 100F;
            this.xtcManagedClientsCount.Name = "xtcManagedClientsCount";
            this.xtcManagedClientsCount.StylePriority.UseBorderWidth = false;
            this.xtcManagedClientsCount.StylePriority.UseTextAlignment = false;
            this.xtcManagedClientsCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xtcManagedClientsCount.Weight = 1.0916159808499142D;
            // 
            // xtrServers
            // 
            this.xtrServers.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xtrServers.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xtcManagedServers,
            this.xtcManagedServersCount});
            this.xtrServers.Dpi = 100F;
            this.xtrServers.Name = "xtrServers";
            this.xtrServers.StylePriority.UseBorders = false;
            this.xtrServers.Weight = 0.32432413223472567D;
            // 
            // xtcManagedServers
            // 
            this.xtcManagedServers.BorderWidth = 0.5F;
            this.xtcManagedServers.Dpi = 100F;
            this.xtcManagedServers.Name = "xtcManagedServers";
            this.xtcManagedServers.Padding = new DevExpress.XtraPrinting.PaddingInfo(7, 0, 0, 0, 100F);
            this.xtcManagedServers.StylePriority.UseBorderWidth = false;
            this.xtcManagedServers.StylePriority.UsePadding = false;
            this.xtcManagedServers.StylePriority.UseTextAlignment = false;
            this.xtcManagedServers.Text = "Managed servers";
            this.xtcManagedServers.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xtcManagedServers.Weight = 0.9083840191500858D;
            // 
            // xtcManagedServersCount
            // 
            this.xtcManagedServersCount.BorderWidth = 0.5F;
            this.xtcManagedServersCount.Dpi = 100F;
            this.xtcManagedServersCount.Name = "xtcManagedServersCount";
            this.xtcManagedServersCount.StylePriority.UseBorderWidth = false;
            this.xtcManagedServersCount.StylePriority.UseTextAlignment = false;
            this.xtcManagedServersCount.Text = "1";
            this.xtcManagedServersCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xtcManagedServersCount.Weight = 1.0916159808499142D;
            // 
            // xtBlocked
            // 
            this.xtBlocked.Dpi = 100F;
            this.xtBlocked.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.xtBlocked.LocationFloat = new DevExpress.Utils.PointFloat(450F, 43.125F);
            this.xtBlocked.Name = "xtBlocked";
            this.xtBlocked.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow4,
            this.xrTableRow5,
            this.xrTableRow6,
            this.xrTableRow7});
            this.xtBlocked.SizeF = new System.Drawing.SizeF(332.8308F, 104.4444F);
            this.xtBlocked.StylePriority.UseFont = false;
            this.xtBlocked.StylePriority.UseTextAlignment = false;
            this.xtBlocked.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xtcSurfProtection,
            this.xtcSurfProtected});
            this.xrTableRow4.Dpi = 100F;
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.StylePriority.UseBorders = false;
            this.xrTableRow4.Weight = 0.32432413223472567D;
            // 
            // xtcSurfProtection
            // 
            this.xtcSurfProtection.BorderWidth = 0.5F;
            this.xtcSurfProtection.Dpi = 100F;
            this.xtcSurfProtection.Name = "xtcSurfProtection";
            this.xtcSurfProtection.Padding = new DevExpress.XtraPrinting.PaddingInfo(7, 0, 0, 0, 100F);
            this.xtcSurfProtection.StylePriority.UseBorderWidth = false;
            this.xtcSurfProtection.StylePriority.UsePadding = false;
            this.xtcSurfProtection.Text = "Surf Protection";
            this.xtcSurfProtection.Weight = 0.6709543749606937D;
            // 
            // xtcSurfProtected
            // 
            this.xtcSurfProtected.BorderWidth = 0.5F;
            this.xtcSurfProtected.CanGrow = false;
            this.xtcSurfProtected.Dpi = 100F;
            this.xtcSurfProtected.Multiline = true;
            this.xtcSurfProtected.Name = "xtcSurfProtected";
            this.xtcSurfProtected.StylePriority.UseBorderWidth = false;
            xrSummary1.FormatString = "{0} hosts blocked";
            this.xtcSurfProtected.Summary = xrSummary1;
            this.xtcSurfProtected.Weight = 1.3290456250393066D;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xtcFileGuard,
            this.xtcFileBlocked});
            this.xrTableRow5.Dpi = 100F;
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.StylePriority.UseBorders = false;
            this.xrTableRow5.Weight = 0.32432413223472567D;
            // 
            // xtcFileGuard
            // 
            this.xtcFileGuard.BorderWidth = 0.5F;
            this.xtcFileGuard.Dpi = 100F;
            this.xtcFileGuard.Name = "xtcFileGuard";
            this.xtcFileGuard.Padding = new DevExpress.XtraPrinting.PaddingInfo(7, 0, 0, 0, 100F);
            this.xtcFileGuard.StylePriority.UseBorderWidth = false;
            this.xtcFileGuard.StylePriority.UsePadding = false;
            this.xtcFileGuard.Text = "File guard";
            this.xtcFileGuard.Weight = 0.6709543749606937D;
            // 
            // xtcFileBlocked
            // 
            this.xtcFileBlocked.BorderWidth = 0.5F;
            this.xtcFileBlocked.Dpi = 100F;
            this.xtcFileBlocked.Name = "xtcFileBlocked";
            this.xtcFileBlocked.StylePriority.UseBorderWidth = false;
            xrSummary2.FormatString = "{0} files blocked";
            this.xtcFileBlocked.Summary = xrSummary2;
            this.xtcFileBlocked.Weight = 1.3290456250393066D;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xtcBehaviorBlocker,
            this.xtcBehaviorBlocked});
            this.xrTableRow6.Dpi = 100F;
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.StylePriority.UseBorders = false;
            this.xrTableRow6.Weight = 0.32432413223472567D;
            // 
            // xtcBehaviorBlocker
            // 
            this.xtcBehaviorBlocker.BorderWidth = 0.5F;
            this.xtcBehaviorBlocker.Dpi = 100F;
            this.xtcBehaviorBlocker.Name = "xtcBehaviorBlocker";
            this.xtcBehaviorBlocker.Padding = new DevExpress.XtraPrinting.PaddingInfo(7, 0, 0, 0, 100F);
            this.xtcBehaviorBlocker.StylePriority.UseBorderWidth = false;
            this.xtcBehaviorBlocker.StylePriority.UsePadding = false;
            this.xtcBehaviorBlocker.Text = "Behavior Blocker";
            this.xtcBehaviorBlocker.Weight = 0.6709543749606937D;
            // 
            // xtcBehaviorBlocked
            // 
            this.xtcBehaviorBlocked.BorderWidth = 0.5F;
            this.xtcBehaviorBlocked.Dpi = 100F;
            this.xtcBehaviorBlocked.Name = "xtcBehaviorBlocked";
            this.xtcBehaviorBlocked.StylePriority.UseBorderWidth = false;
            xrSummary3.FormatString = "{0} programs blocked";
            this.xtcBehaviorBlocked.Summary = xrSummary3;
            this.xtcBehaviorBlocked.Weight = 1.3290456250393066D;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xtcTotal,
            this.xtcTotalCount});
            this.xrTableRow7.Dpi = 100F;
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 0.32432413223472567D;
            // 
            // xtcTotal
            // 
            this.xtcTotal.BorderWidth = 0.5F;
            this.xtcTotal.Dpi = 100F;
            this.xtcTotal.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.xtcTotal.Name = "xtcTotal";
            this.xtcTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(7, 0, 0, 0, 100F);
            this.xtcTotal.StylePriority.UseBorderWidth = false;
            this.xtcTotal.StylePriority.UseFont = false;
            this.xtcTotal.StylePriority.UsePadding = false;
            this.xtcTotal.StylePriority.UseTextAlignment = false;
            this.xtcTotal.Text = "Total";
            this.xtcTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xtcTotal.Weight = 0.6709543749606937D;
            // 
            // xtcTotalCount
            // 
            this.xtcTotalCount.BorderWidth = 0.5F;
            this.xtcTotalCount.Dpi = 100F;
            this.xtcTotalCount.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.xtcTotalCount.Name = "xtcTotalCount";
            this.xtcTotalCount.StylePriority.UseBorderWidth = false;
            this.xtcTotalCount.StylePriority.UseFont = false;
            this.xtcTotalCount.StylePriority.UseTextAlignment = false;
            this.xtcTotalCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xtcTotalCount.Weight = 1.3290456250393066D;
            // 
            // ghMain
            // 
            this.ghMain.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xtClients,
            this.xtBlocked,
            this.xlblTitle});
            this.ghMain.Dpi = 100F;
            this.ghMain.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.ghMain.HeightF = 157.5694F;
            this.ghMain.Name = "ghMain";
            this.ghMain.StylePriority.UseFont = false;
            // 
            // frProtected
            // 
            this.frProtected.Condition = "[ProtectionStatus] == 0";
            this.frProtected.DataSource = this.odsClients;
            this.frProtected.Formatting.ForeColor = System.Drawing.Color.Green;
            this.frProtected.Name = "frProtected";
            // 
            // odsClients
            // 
            this.odsClients.DataSource = typeof(BranoMex.Reporting.Datasets.Clients.ClientsBasicEntity);
            this.odsClients.Name = "odsClients";
            // 
            // frNotProtected
            // 
            this.frNotProtected.Condition = "[ProtectionStatus] == 2";
            this.frNotProtected.DataSource = this.odsClients;
            this.frNotProtected.Formatting.Font = new System.Drawing.Font("Segoe UI", 5F, System.Drawing.FontStyle.Bold);
            this.frNotProtected.Formatting.ForeColor = System.Drawing.Color.Red;
            this.frNotProtected.Name = "frNotProtected";
            // 
            // frPartiallyProtected
            // 
            this.frPartiallyProtected.Condition = "[ProtectionStatus] == 1";
            this.frPartiallyProtected.DataSource = this.odsClients;
            this.frPartiallyProtected.Formatting.ForeColor = System.Drawing.Color.FromArgb(228, 115, 21);
            this.frPartiallyProtected.Name = "frPartiallyProtected";
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Dpi = 100F;
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Text = "PUP Hosts";
            this.xrTableCell2.Weight = 0.1704431024786833D;
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.Dpi = 100F;
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.Text = "Phishing Hosts";
            this.xrTableCell11.Weight = 0.15854162856776682D;
            // 
            // xrTableCell10
            // 
            this.xrTableCell10.Dpi = 100F;
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.Text = "Malware Hosts";
            this.xrTableCell10.Weight = 0.1565416217682167D;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.Dpi = 100F;
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Text = "Total Hosts Blocked";
            this.xrTableCell7.Weight = 0.15769229428873105D;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.Dpi = 100F;
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Text = "Computer IP";
            this.xrTableCell6.Weight = 0.138551000561992D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Dpi = 100F;
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.StylePriority.UseTextAlignment = false;
            this.xrTableCell1.Text = "Client";
            this.xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell1.Weight = 0.15384615384615385D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell6,
            this.xrTableCell7,
            this.xrTableCell10,
            this.xrTableCell11,
            this.xrTableCell2,
            this.xrTableCell85});
            this.xrTableRow2.Dpi = 100F;
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 11.5D;
            // 
            // xrTableCell85
            // 
            this.xrTableCell85.Dpi = 100F;
            this.xrTableCell85.Name = "xrTableCell85";
            this.xrTableCell85.Text = "User own";
            this.xrTableCell85.Weight = 0.15826955387582115D;
            // 
            // xtSurfProtection
            // 
            this.xtSurfProtection.Dpi = 100F;
            this.xtSurfProtection.LocationFloat = new DevExpress.Utils.PointFloat(60F, 0F);
            this.xtSurfProtection.Name = "xtSurfProtection";
            this.xtSurfProtection.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            this.xtSurfProtection.SizeF = new System.Drawing.SizeF(722.8309F, 15F);
            // 
            // GroupHeaderSurfProtection
            // 
            this.GroupHeaderSurfProtection.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.GroupHeaderSurfProtection.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xtSurfProtection});
            this.GroupHeaderSurfProtection.Dpi = 100F;
            this.GroupHeaderSurfProtection.HeightF = 15F;
            this.GroupHeaderSurfProtection.Name = "GroupHeaderSurfProtection";
            this.GroupHeaderSurfProtection.StylePriority.UseBorders = false;
            // 
            // xrTableCell30
            // 
            this.xrTableCell30.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PUPHostsCount")});
            this.xrTableCell30.Dpi = 100F;
            this.xrTableCell30.Name = "xrTableCell30";
            this.xrTableCell30.Text = "xrTableCell30";
            this.xrTableCell30.Weight = 0.16599204858188812D;
            // 
            // xrTableCell26
            // 
            this.xrTableCell26.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PhishingHostsCount")});
            this.xrTableCell26.Dpi = 100F;
            this.xrTableCell26.Name = "xrTableCell26";
            this.xrTableCell26.Text = "xrTableCell26";
            this.xrTableCell26.Weight = 0.15384615384615385D;
            // 
            // xrTableCell25
            // 
            this.xrTableCell25.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "MalwareHostsCount")});
            this.xrTableCell25.Dpi = 100F;
            this.xrTableCell25.Name = "xrTableCell25";
            this.xrTableCell25.Text = "xrTableCell25";
            this.xrTableCell25.Weight = 0.15384615384615385D;
            // 
            // xrTableCell24
            // 
            this.xrTableCell24.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Total")});
            this.xrTableCell24.Dpi = 100F;
            this.xrTableCell24.Name = "xrTableCell24";
            this.xrTableCell24.Text = "xrTableCell24";
            this.xrTableCell24.Weight = 0.15384615384615385D;
            // 
            // xrTableCell23
            // 
            this.xrTableCell23.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ComputerIP")});
            this.xrTableCell23.Dpi = 100F;
            this.xrTableCell23.Name = "xrTableCell23";
            this.xrTableCell23.Weight = 0.13458389579402721D;
            // 
            // xtcSPComputerName
            // 
            this.xtcSPComputerName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ComputerName")});
            this.xtcSPComputerName.Dpi = 100F;
            this.xtcSPComputerName.Name = "xtcSPComputerName";
            this.xtcSPComputerName.StylePriority.UseTextAlignment = false;
            this.xtcSPComputerName.Text = "xtcSPComputerName";
            this.xtcSPComputerName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xtcSPComputerName.Weight = 0.15009385882277582D;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xtcSPComputerName,
            this.xrTableCell23,
            this.xrTableCell24,
            this.xrTableCell25,
            this.xrTableCell26,
            this.xrTableCell30,
            this.xrTableCell86});
            this.xrTableRow3.Dpi = 100F;
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 11.5D;
            // 
            // xrTableCell86
            // 
            this.xrTableCell86.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "UserOwnCount")});
            this.xrTableCell86.Dpi = 100F;
            this.xrTableCell86.Name = "xrTableCell86";
            this.xrTableCell86.Text = "xrTableCell86";
            this.xrTableCell86.Weight = 0.1586622761086117D;
            // 
            // xtSurfProtectionData
            // 
            this.xtSurfProtectionData.Dpi = 100F;
            this.xtSurfProtectionData.LocationFloat = new DevExpress.Utils.PointFloat(60F, 0F);
            this.xtSurfProtectionData.Name = "xtSurfProtectionData";
            this.xtSurfProtectionData.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3});
            this.xtSurfProtectionData.SizeF = new System.Drawing.SizeF(722.8308F, 15F);
            // 
            // DetailTableSurfProtection
            // 
            this.DetailTableSurfProtection.BorderColor = System.Drawing.Color.LightGray;
            this.DetailTableSurfProtection.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.DetailTableSurfProtection.BorderWidth = 0.5F;
            this.DetailTableSurfProtection.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xtSurfProtectionData});
            this.DetailTableSurfProtection.Dpi = 100F;
            this.DetailTableSurfProtection.HeightF = 15F;
            this.DetailTableSurfProtection.Name = "DetailTableSurfProtection";
            this.DetailTableSurfProtection.StylePriority.UseBorderColor = false;
            this.DetailTableSurfProtection.StylePriority.UseBorders = false;
            this.DetailTableSurfProtection.StylePriority.UseBorderWidth = false;
            // 
            // DetailReportSurfProtection
            // 
            this.DetailReportSurfProtection.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.DetailTableSurfProtection,
            this.GroupHeaderSurfProtection,
            this.ReportHeader});
            this.DetailReportSurfProtection.DataSource = this.odsSurfProtection;
            this.DetailReportSurfProtection.Dpi = 100F;
            this.DetailReportSurfProtection.Font = new System.Drawing.Font("Segoe UI", 5F);
            this.DetailReportSurfProtection.Level = 0;
            this.DetailReportSurfProtection.Name = "DetailReportSurfProtection";
            this.DetailReportSurfProtection.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xcSurfProtection});
            this.ReportHeader.Dpi = 100F;
            this.ReportHeader.HeightF = 223.9583F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // xcSurfProtection
            // 
            this.xcSurfProtection.BorderColor = System.Drawing.Color.Black;
            this.xcSurfProtection.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xcSurfProtection.DataSource = this.odsSurfProtectionChart;
            xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.DefaultPane.BorderVisible = false;
            xyDiagram1.DefaultPane.EnableAxisXScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram1.DefaultPane.EnableAxisXZooming = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram1.DefaultPane.EnableAxisYScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram1.DefaultPane.EnableAxisYZooming = DevExpress.Utils.DefaultBoolean.False;
            this.xcSurfProtection.Diagram = xyDiagram1;
            this.xcSurfProtection.Dpi = 100F;
            this.xcSurfProtection.EmptyChartText.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.xcSurfProtection.EmptyChartText.Text = "No data";
            this.xcSurfProtection.EmptyChartText.TextColor = System.Drawing.Color.Black;
            this.xcSurfProtection.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            this.xcSurfProtection.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            this.xcSurfProtection.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.xcSurfProtection.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.xcSurfProtection.Legend.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.xcSurfProtection.Legend.MarkerSize = new System.Drawing.Size(20, 18);
            this.xcSurfProtection.Legend.Name = "Default Legend";
            this.xcSurfProtection.LocationFloat = new DevExpress.Utils.PointFloat(60F, 0F);
            this.xcSurfProtection.Name = "xcSurfProtection";
            this.xcSurfProtection.PaletteName = "Ralnetro";
            this.xcSurfProtection.PaletteRepository.Add("Ralnetro", new DevExpress.XtraCharts.Palette("Ralnetro", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(79, 129, 189), System.Drawing.Color.FromArgb(79, 129, 189)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(192, 80, 77), System.Drawing.Color.FromArgb(192, 80, 77)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(247, 150, 70), System.Drawing.Color.FromArgb(247, 150, 70)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(128, 100, 162), System.Drawing.Color.FromArgb(128, 100, 162)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Teal, System.Drawing.Color.Teal),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Navy, System.Drawing.Color.Navy),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(128, 128, 64), System.Drawing.Color.FromArgb(128, 128, 64))}));
            this.xcSurfProtection.SeriesDataMember = "SeriesName";
            this.xcSurfProtection.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.xcSurfProtection.SeriesTemplate.ArgumentDataMember = "Date";
            pointSeriesLabel1.BackColor = System.Drawing.Color.Transparent;
            pointSeriesLabel1.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            pointSeriesLabel1.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            pointSeriesLabel1.Font = new System.Drawing.Font("Segoe UI", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            pointSeriesLabel1.LineLength = 0;
            this.xcSurfProtection.SeriesTemplate.Label = pointSeriesLabel1;
            this.xcSurfProtection.SeriesTemplate.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            this.xcSurfProtection.SeriesTemplate.LegendName = "Default Legend";
            this.xcSurfProtection.SeriesTemplate.ValueDataMembersSerializable = "Count";
            lineSeriesView1.LineStyle.Thickness = 3;
            lineSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            this.xcSurfProtection.SeriesTemplate.View = lineSeriesView1;
            this.xcSurfProtection.SizeF = new System.Drawing.SizeF(722.8307F, 200F);
            this.xcSurfProtection.StylePriority.UseBorders = false;
            chartTitle1.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle1.Font = new System.Drawing.Font("Segoe UI", 11F);
            chartTitle1.Text = "Surf Protection";
            this.xcSurfProtection.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
            // 
            // odsSurfProtectionChart
            // 
            this.odsSurfProtectionChart.DataSource = typeof(BranoMex.Reporting.Datasets.BlockedHosts.BlockedHostsChartEntity);
            this.odsSurfProtectionChart.Name = "odsSurfProtectionChart";
            // 
            // odsSurfProtection
            // 
            this.odsSurfProtection.DataSource = typeof(BranoMex.Reporting.Datasets.BlockedHosts.BlockedHostsByComputerName);
            this.odsSurfProtection.Name = "odsSurfProtection";
            // 
            // DetailReportFileGuard
            // 
            this.DetailReportFileGuard.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.DetailFileGuard,
            this.ReportHeaderFileGuard,
            this.GroupHeaderFileGuard});
            this.DetailReportFileGuard.DataSource = this.odsFileGuard;
            this.DetailReportFileGuard.Dpi = 100F;
            this.DetailReportFileGuard.Font = new System.Drawing.Font("Segoe UI", 5F);
            this.DetailReportFileGuard.Level = 1;
            this.DetailReportFileGuard.Name = "DetailReportFileGuard";
            // 
            // DetailFileGuard
            // 
            this.DetailFileGuard.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            this.DetailFileGuard.Dpi = 100F;
            this.DetailFileGuard.HeightF = 15F;
            this.DetailFileGuard.Name = "DetailFileGuard";
            // 
            // xrTable1
            // 
            this.xrTable1.BorderColor = System.Drawing.Color.LightGray;
            this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTable1.BorderWidth = 0.5F;
            this.xrTable1.Dpi = 100F;
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(60F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.xrTable1.SizeF = new System.Drawing.SizeF(720.3308F, 15F);
            this.xrTable1.StylePriority.UseBorderColor = false;
            this.xrTable1.StylePriority.UseBorders = false;
            this.xrTable1.StylePriority.UseBorderWidth = false;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell3,
            this.xrTableCell4,
            this.xrTableCell5,
            this.xrTableCell8,
            this.xrTableCell9});
            this.xrTableRow1.Dpi = 100F;
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 11.5D;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ComputerName")});
            this.xrTableCell3.Dpi = 100F;
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.StylePriority.UseTextAlignment = false;
            this.xrTableCell3.Text = "xrTableCell3";
            this.xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell3.Weight = 0.17721483093187196D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "HighRiskCount")});
            this.xrTableCell4.Dpi = 100F;
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.StylePriority.UseTextAlignment = false;
            this.xrTableCell4.Text = "xrTableCell4";
            this.xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell4.Weight = 0.16397554912264387D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "MediumRiskCount")});
            this.xrTableCell5.Dpi = 100F;
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.StylePriority.UseTextAlignment = false;
            this.xrTableCell5.Text = "xrTableCell5";
            this.xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell5.Weight = 0.1466334975246108D;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LowRiskCount")});
            this.xrTableCell8.Dpi = 100F;
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.StylePriority.UseTextAlignment = false;
            this.xrTableCell8.Text = "xrTableCell8";
            this.xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell8.Weight = 0.14197522583753053D;
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "MalwareCount")});
            this.xrTableCell9.Dpi = 100F;
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.StylePriority.UseTextAlignment = false;
            this.xrTableCell9.Text = "xrTableCell9";
            this.xrTableCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell9.Weight = 0.13943166581411212D;
            // 
            // ReportHeaderFileGuard
            // 
            this.ReportHeaderFileGuard.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xcFileGuard});
            this.ReportHeaderFileGuard.Dpi = 100F;
            this.ReportHeaderFileGuard.HeightF = 263.5417F;
            this.ReportHeaderFileGuard.Name = "ReportHeaderFileGuard";
            // 
            // xcFileGuard
            // 
            this.xcFileGuard.BorderColor = System.Drawing.Color.Black;
            this.xcFileGuard.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xcFileGuard.DataSource = this.odsFileGuardChart;
            xyDiagram2.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram2.DefaultPane.BorderVisible = false;
            xyDiagram2.DefaultPane.EnableAxisXScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram2.DefaultPane.EnableAxisXZooming = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram2.DefaultPane.EnableAxisYScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram2.DefaultPane.EnableAxisYZooming = DevExpress.Utils.DefaultBoolean.False;
            this.xcFileGuard.Diagram = xyDiagram2;
            this.xcFileGuard.Dpi = 100F;
            this.xcFileGuard.EmptyChartText.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.xcFileGuard.EmptyChartText.Text = "No data";
            this.xcFileGuard.EmptyChartText.TextColor = System.Drawing.Color.Black;
            this.xcFileGuard.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            this.xcFileGuard.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            this.xcFileGuard.Legend.Border.Thickness = 2;
            this.xcFileGuard.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.xcFileGuard.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.xcFileGuard.Legend.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.xcFileGuard.Legend.Name = "Default Legend";
            this.xcFileGuard.LocationFloat = new DevExpress.Utils.PointFloat(60F, 27.43055F);
            this.xcFileGuard.Name = "xcFileGuard";
            this.xcFileGuard.PaletteName = "Ralnetro1";
            this.xcFileGuard.PaletteRepository.Add("Ralnetro", new DevExpress.XtraCharts.Palette("Ralnetro", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(79, 129, 189), System.Drawing.Color.FromArgb(79, 129, 189)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(192, 80, 77), System.Drawing.Color.FromArgb(192, 80, 77)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(247, 150, 70), System.Drawing.Color.FromArgb(247, 150, 70)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(128, 100, 162), System.Drawing.Color.FromArgb(128, 100, 162))}));
            this.xcFileGuard.PaletteRepository.Add("Ralnetro1", new DevExpress.XtraCharts.Palette("Ralnetro1", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(79, 129, 189), System.Drawing.Color.FromArgb(79, 129, 189)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(192, 80, 77), System.Drawing.Color.FromArgb(192, 80, 77)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(247, 150, 70), System.Drawing.Color.FromArgb(247, 150, 70)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(128, 100, 162), System.Drawing.Color.FromArgb(128, 100, 162)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Teal, System.Drawing.Color.Teal),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Navy, System.Drawing.Color.Navy),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(128, 128, 64), System.Drawing.Color.FromArgb(128, 128, 64))}));
            this.xcFileGuard.SeriesDataMember = "SeriesName";
            this.xcFileGuard.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.xcFileGuard.SeriesTemplate.ArgumentDataMember = "Date";
            this.xcFileGuard.SeriesTemplate.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            this.xcFileGuard.SeriesTemplate.ValueDataMembersSerializable = "Count";
            lineSeriesView2.LineStyle.Thickness = 3;
            lineSeriesView2.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            this.xcFileGuard.SeriesTemplate.View = lineSeriesView2;
            this.xcFileGuard.SizeF = new System.Drawing.SizeF(720.678F, 200F);
            this.xcFileGuard.StylePriority.UseBorders = false;
            chartTitle2.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle2.Font = new System.Drawing.Font("Segoe UI", 11F);
            chartTitle2.Text = "File Guard";
            this.xcFileGuard.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle2});
            // 
            // odsFileGuardChart
            // 
            this.odsFileGuardChart.DataSource = typeof(BranoMex.Reporting.Datasets.Malware.MalwareChartEntity);
            this.odsFileGuardChart.Name = "odsFileGuardChart";
            // 
            // GroupHeaderFileGuard
            // 
            this.GroupHeaderFileGuard.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.GroupHeaderFileGuard.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable2});
            this.GroupHeaderFileGuard.Dpi = 100F;
            this.GroupHeaderFileGuard.HeightF = 15F;
            this.GroupHeaderFileGuard.Name = "GroupHeaderFileGuard";
            this.GroupHeaderFileGuard.StylePriority.UseBorders = false;
            // 
            // xrTable2
            // 
            this.xrTable2.Dpi = 100F;
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(60F, 0F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow8});
            this.xrTable2.SizeF = new System.Drawing.SizeF(720.3308F, 15F);
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell18,
            this.xrTableCell19,
            this.xrTableCell20,
            this.xrTableCell21,
            this.xrTableCell22});
            this.xrTableRow8.Dpi = 100F;
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 11.5D;
            // 
            // xrTableCell18
            // 
            this.xrTableCell18.Dpi = 100F;
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.StylePriority.UseTextAlignment = false;
            this.xrTableCell18.Text = "Computer Name";
            this.xrTableCell18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell18.Weight = 0.17721483093187196D;
            // 
            // xrTableCell19
            // 
            this.xrTableCell19.Dpi = 100F;
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.StylePriority.UseTextAlignment = false;
            this.xrTableCell19.Text = "High Risk";
            this.xrTableCell19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell19.Weight = 0.16397556775364394D;
            // 
            // xrTableCell20
            // 
            this.xrTableCell20.Dpi = 100F;
            this.xrTableCell20.Name = "xrTableCell20";
            this.xrTableCell20.StylePriority.UseTextAlignment = false;
            this.xrTableCell20.Text = "Medium Risk";
            this.xrTableCell20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell20.Weight = 0.1466334975246108D;
            // 
            // xrTableCell21
            // 
            this.xrTableCell21.Dpi = 100F;
            this.xrTableCell21.Name = "xrTableCell21";
            this.xrTableCell21.StylePriority.UseTextAlignment = false;
            this.xrTableCell21.Text = "Low Risk";
            this.xrTableCell21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell21.Weight = 0.14197522583753053D;
            // 
            // xrTableCell22
            // 
            this.xrTableCell22.Dpi = 100F;
            this.xrTableCell22.Name = "xrTableCell22";
            this.xrTableCell22.StylePriority.UseTextAlignment = false;
            this.xrTableCell22.Text = "Total Malware Count";
            this.xrTableCell22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell22.Weight = 0.13943164718311205D;
            // 
            // odsFileGuard
            // 
            this.odsFileGuard.DataSource = typeof(BranoMex.Reporting.Datasets.Malware.MalwaresByComputerName);
            this.odsFileGuard.Name = "odsFileGuard";
            // 
            // DetailReportBehaviorBlocker
            // 
            this.DetailReportBehaviorBlocker.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.DetailBehaviorBlocker,
            this.ReportHeaderBehaviorBlocker,
            this.GroupHeaderBehaviorBlocker});
            this.DetailReportBehaviorBlocker.DataSource = this.odsBehaviorBlocker;
            this.DetailReportBehaviorBlocker.Dpi = 100F;
            this.DetailReportBehaviorBlocker.Font = new System.Drawing.Font("Segoe UI", 5F);
            this.DetailReportBehaviorBlocker.Level = 2;
            this.DetailReportBehaviorBlocker.Name = "DetailReportBehaviorBlocker";
            this.DetailReportBehaviorBlocker.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // DetailBehaviorBlocker
            // 
            this.DetailBehaviorBlocker.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable4});
            this.DetailBehaviorBlocker.Dpi = 100F;
            this.DetailBehaviorBlocker.HeightF = 15F;
            this.DetailBehaviorBlocker.Name = "DetailBehaviorBlocker";
            // 
            // xrTable4
            // 
            this.xrTable4.BorderColor = System.Drawing.Color.LightGray;
            this.xrTable4.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTable4.BorderWidth = 0.5F;
            this.xrTable4.Dpi = 100F;
            this.xrTable4.LocationFloat = new DevExpress.Utils.PointFloat(60F, 0F);
            this.xrTable4.Name = "xrTable4";
            this.xrTable4.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow10});
            this.xrTable4.SizeF = new System.Drawing.SizeF(722.8309F, 15F);
            this.xrTable4.StylePriority.UseBorderColor = false;
            this.xrTable4.StylePriority.UseBorders = false;
            this.xrTable4.StylePriority.UseBorderWidth = false;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell38,
            this.xrTableCell39,
            this.xrTableCell40,
            this.xrTableCell41,
            this.xrTableCell42,
            this.xrTableCell12,
            this.xrTableCell13,
            this.xrTableCell14});
            this.xrTableRow10.Dpi = 100F;
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Weight = 11.5D;
            // 
            // xrTableCell38
            // 
            this.xrTableCell38.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ComputerName")});
            this.xrTableCell38.Dpi = 100F;
            this.xrTableCell38.Name = "xrTableCell38";
            this.xrTableCell38.StylePriority.UseTextAlignment = false;
            this.xrTableCell38.Text = "xrTableCell33";
            this.xrTableCell38.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell38.Weight = 0.6666666666666666D;
            // 
            // xrTableCell39
            // 
            this.xrTableCell39.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SpywareCount")});
            this.xrTableCell39.Dpi = 100F;
            this.xrTableCell39.Name = "xrTableCell39";
            this.xrTableCell39.Text = "xrTableCell34";
            this.xrTableCell39.Weight = 0.6666666666666666D;
            // 
            // xrTableCell40
            // 
            this.xrTableCell40.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "WormsCount")});
            this.xrTableCell40.Dpi = 100F;
            this.xrTableCell40.Name = "xrTableCell40";
            this.xrTableCell40.Text = "xrTableCell35";
            this.xrTableCell40.Weight = 0.6666666666666666D;
            // 
            // xrTableCell41
            // 
            this.xrTableCell41.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "VirusesCount")});
            this.xrTableCell41.Dpi = 100F;
            this.xrTableCell41.Name = "xrTableCell41";
            this.xrTableCell41.Text = "xrTableCell36";
            this.xrTableCell41.Weight = 0.6666666666666666D;
            // 
            // xrTableCell42
            // 
            this.xrTableCell42.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "DownloadersCount")});
            this.xrTableCell42.Dpi = 100F;
            this.xrTableCell42.Name = "xrTableCell42";
            this.xrTableCell42.Text = "xrTableCell37";
            this.xrTableCell42.Weight = 0.6666666666666666D;
            // 
            // xrTableCell12
            // 
            this.xrTableCell12.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "BackdoorCount")});
            this.xrTableCell12.Dpi = 100F;
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.Text = "xrTableCell12";
            this.xrTableCell12.Weight = 0.6666666666666666D;
            // 
            // xrTableCell13
            // 
            this.xrTableCell13.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "OthersCount")});
            this.xrTableCell13.Dpi = 100F;
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.Text = "xrTableCell13";
            this.xrTableCell13.Weight = 0.6666666666666666D;
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "BehaviorBlockersCount")});
            this.xrTableCell14.Dpi = 100F;
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.Text = "xrTableCell14";
            this.xrTableCell14.Weight = 0.6666666666666666D;
            // 
            // ReportHeaderBehaviorBlocker
            // 
            this.ReportHeaderBehaviorBlocker.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xcBehaviorBlocker});
            this.ReportHeaderBehaviorBlocker.Dpi = 100F;
            this.ReportHeaderBehaviorBlocker.HeightF = 264.5833F;
            this.ReportHeaderBehaviorBlocker.Name = "ReportHeaderBehaviorBlocker";
            // 
            // xcBehaviorBlocker
            // 
            this.xcBehaviorBlocker.BorderColor = System.Drawing.Color.Black;
            this.xcBehaviorBlocker.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xcBehaviorBlocker.DataSource = this.odsBehaviorBlockerChart;
            xyDiagram3.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram3.DefaultPane.BorderVisible = false;
            xyDiagram3.DefaultPane.EnableAxisXScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram3.DefaultPane.EnableAxisXZooming = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram3.DefaultPane.EnableAxisYScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram3.DefaultPane.EnableAxisYZooming = DevExpress.Utils.DefaultBoolean.False;
            this.xcBehaviorBlocker.Diagram = xyDiagram3;
            this.xcBehaviorBlocker.Dpi = 100F;
            this.xcBehaviorBlocker.EmptyChartText.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.xcBehaviorBlocker.EmptyChartText.Text = "No data";
            this.xcBehaviorBlocker.EmptyChartText.TextColor = System.Drawing.Color.Black;
            this.xcBehaviorBlocker.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            this.xcBehaviorBlocker.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            this.xcBehaviorBlocker.Legend.Border.Thickness = 2;
            this.xcBehaviorBlocker.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.xcBehaviorBlocker.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.xcBehaviorBlocker.Legend.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.xcBehaviorBlocker.Legend.Name = "Default Legend";
            this.xcBehaviorBlocker.LocationFloat = new DevExpress.Utils.PointFloat(60F, 26.46F);
            this.xcBehaviorBlocker.Name = "xcBehaviorBlocker";
            this.xcBehaviorBlocker.PaletteName = "Ralnetro1";
            this.xcBehaviorBlocker.PaletteRepository.Add("Ralnetro", new DevExpress.XtraCharts.Palette("Ralnetro", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(79, 129, 189), System.Drawing.Color.FromArgb(79, 129, 189)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(192, 80, 77), System.Drawing.Color.FromArgb(192, 80, 77)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(247, 150, 70), System.Drawing.Color.FromArgb(247, 150, 70)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(128, 100, 162), System.Drawing.Color.FromArgb(128, 100, 162))}));
            this.xcBehaviorBlocker.PaletteRepository.Add("Ralnetro1", new DevExpress.XtraCharts.Palette("Ralnetro1", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(79, 129, 189), System.Drawing.Color.FromArgb(79, 129, 189)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(192, 80, 77), System.Drawing.Color.FromArgb(192, 80, 77)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(247, 150, 70), System.Drawing.Color.FromArgb(247, 150, 70)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(128, 100, 162), System.Drawing.Color.FromArgb(128, 100, 162)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Teal, System.Drawing.Color.Teal),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Navy, System.Drawing.Color.Navy),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(128, 128, 64), System.Drawing.Color.FromArgb(128, 128, 64))}));
            this.xcBehaviorBlocker.SeriesDataMember = "SeriesName";
            this.xcBehaviorBlocker.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.xcBehaviorBlocker.SeriesTemplate.ArgumentDataMember = "Date";
            this.xcBehaviorBlocker.SeriesTemplate.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            this.xcBehaviorBlocker.SeriesTemplate.ValueDataMembersSerializable = "Count";
            lineSeriesView3.LineStyle.Thickness = 3;
            lineSeriesView3.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            this.xcBehaviorBlocker.SeriesTemplate.View = lineSeriesView3;
            this.xcBehaviorBlocker.SizeF = new System.Drawing.SizeF(720.3308F, 200F);
            this.xcBehaviorBlocker.StylePriority.UseBorders = false;
            chartTitle3.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle3.Font = new System.Drawing.Font("Segoe UI", 11F);
            chartTitle3.Text = "Behavior Blocker";
            this.xcBehaviorBlocker.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle3});
            // 
            // odsBehaviorBlockerChart
            // 
            this.odsBehaviorBlockerChart.DataSource = typeof(BranoMex.Reporting.Datasets.BehaviorBlockers.BehaviorBlockersChartEntity);
            this.odsBehaviorBlockerChart.Name = "odsBehaviorBlockerChart";
            // 
            // GroupHeaderBehaviorBlocker
            // 
            this.GroupHeaderBehaviorBlocker.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.GroupHeaderBehaviorBlocker.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3});
            this.GroupHeaderBehaviorBlocker.Dpi = 100F;
            this.GroupHeaderBehaviorBlocker.HeightF = 15F;
            this.GroupHeaderBehaviorBlocker.Name = "GroupHeaderBehaviorBlocker";
            this.GroupHeaderBehaviorBlocker.StylePriority.UseBorders = false;
            // 
            // xrTable3
            // 
            this.xrTable3.Dpi = 100F;
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(60F, 0F);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow9});
            this.xrTable3.SizeF = new System.Drawing.SizeF(722.8309F, 15F);
            // 
            // xrTableRow9
            // 
            this.xrTableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell15,
            this.xrTableCell17,
            this.xrTableCell27,
            this.xrTableCell28,
            this.xrTableCell29,
            this.xrTableCell31,
            this.xrTableCell32,
            this.xrTableCell33});
            this.xrTableRow9.Dpi = 100F;
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.Weight = 11.5D;
            // 
            // xrTableCell15
            // 
            this.xrTableCell15.Dpi = 100F;
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.StylePriority.UseTextAlignment = false;
            this.xrTableCell15.Text = "Computer Name";
            this.xrTableCell15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell15.Weight = 0.6666666666666666D;
            // 
            // xrTableCell17
            // 
            this.xrTableCell17.Dpi = 100F;
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.Text = "Spyware";
            this.xrTableCell17.Weight = 0.6666666666666666D;
            // 
            // xrTableCell27
            // 
            this.xrTableCell27.Dpi = 100F;
            this.xrTableCell27.Name = "xrTableCell27";
            this.xrTableCell27.Text = "Worms";
            this.xrTableCell27.Weight = 0.6666666666666666D;
            // 
            // xrTableCell28
            // 
            this.xrTableCell28.Dpi = 100F;
            this.xrTableCell28.Name = "xrTableCell28";
            this.xrTableCell28.Text = "Viruses";
            this.xrTableCell28.Weight = 0.6666666666666666D;
            // 
            // xrTableCell29
            // 
            this.xrTableCell29.Dpi = 100F;
            this.xrTableCell29.Name = "xrTableCell29";
            this.xrTableCell29.Text = "Downloaders";
            this.xrTableCell29.Weight = 0.6666666666666666D;
            // 
            // xrTableCell31
            // 
            this.xrTableCell31.Dpi = 100F;
            this.xrTableCell31.Name = "xrTableCell31";
            this.xrTableCell31.Text = "Backdoor";
            this.xrTableCell31.Weight = 0.6666666666666666D;
            // 
            // xrTableCell32
            // 
            this.xrTableCell32.Dpi = 100F;
            this.xrTableCell32.Name = "xrTableCell32";
            this.xrTableCell32.Text = "Others";
            this.xrTableCell32.Weight = 0.6666666666666666D;
            // 
            // xrTableCell33
            // 
            this.xrTableCell33.Dpi = 100F;
            this.xrTableCell33.Name = "xrTableCell33";
            this.xrTableCell33.Text = "Total Count";
            this.xrTableCell33.Weight = 0.6666666666666666D;
            // 
            // odsBehaviorBlocker
            // 
            this.odsBehaviorBlocker.DataSource = typeof(BranoMex.Reporting.Datasets.BehaviorBlockers.BehaviorBlockersByComputerName);
            this.odsBehaviorBlocker.Name = "odsBehaviorBlocker";
            // 
            // DetailReportQuarantined
            // 
            this.DetailReportQuarantined.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.DetailQuarantined,
            this.ReportHeaderTotal,
            this.GroupHeaderQuarantined});
            this.DetailReportQuarantined.DataSource = this.odsQuarantine;
            this.DetailReportQuarantined.Dpi = 100F;
            this.DetailReportQuarantined.Font = new System.Drawing.Font("Segoe UI", 5F);
            this.DetailReportQuarantined.Level = 3;
            this.DetailReportQuarantined.Name = "DetailReportQuarantined";
            this.DetailReportQuarantined.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // DetailQuarantined
            // 
            this.DetailQuarantined.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable6});
            this.DetailQuarantined.Dpi = 100F;
            this.DetailQuarantined.HeightF = 15F;
            this.DetailQuarantined.Name = "DetailQuarantined";
            // 
            // xrTable6
            // 
            this.xrTable6.BorderColor = System.Drawing.Color.LightGray;
            this.xrTable6.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTable6.BorderWidth = 0.5F;
            this.xrTable6.Dpi = 100F;
            this.xrTable6.LocationFloat = new DevExpress.Utils.PointFloat(60F, 0F);
            this.xrTable6.Name = "xrTable6";
            this.xrTable6.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow12});
            this.xrTable6.SizeF = new System.Drawing.SizeF(722.8308F, 15F);
            this.xrTable6.StylePriority.UseBorderColor = false;
            this.xrTable6.StylePriority.UseBorders = false;
            this.xrTable6.StylePriority.UseBorderWidth = false;
            // 
            // xrTableRow12
            // 
            this.xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell57,
            this.xrTableCell58,
            this.xrTableCell59,
            this.xrTableCell60});
            this.xrTableRow12.Dpi = 100F;
            this.xrTableRow12.Name = "xrTableRow12";
            this.xrTableRow12.Weight = 11.5D;
            // 
            // xrTableCell57
            // 
            this.xrTableCell57.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ComputerName")});
            this.xrTableCell57.Dpi = 100F;
            this.xrTableCell57.Name = "xrTableCell57";
            this.xrTableCell57.StylePriority.UseTextAlignment = false;
            this.xrTableCell57.Text = "xrTableCell44";
            this.xrTableCell57.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell57.Weight = 0.2961693708714754D;
            // 
            // xrTableCell58
            // 
            this.xrTableCell58.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "IsDeleted")});
            this.xrTableCell58.Dpi = 100F;
            this.xrTableCell58.Name = "xrTableCell58";
            this.xrTableCell58.Text = "xrTableCell45";
            this.xrTableCell58.Weight = 0.19272008944941385D;
            // 
            // xrTableCell59
            // 
            this.xrTableCell59.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "IsQuarantined")});
            this.xrTableCell59.Dpi = 100F;
            this.xrTableCell59.Name = "xrTableCell59";
            this.xrTableCell59.Text = "xrTableCell46";
            this.xrTableCell59.Weight = 0.15054437196648712D;
            // 
            // xrTableCell60
            // 
            this.xrTableCell60.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TotalFound")});
            this.xrTableCell60.Dpi = 100F;
            this.xrTableCell60.Name = "xrTableCell60";
            this.xrTableCell60.Text = "xrTableCell47";
            this.xrTableCell60.Weight = 0.13776501168245686D;
            // 
            // ReportHeaderTotal
            // 
            this.ReportHeaderTotal.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xcQuarantine});
            this.ReportHeaderTotal.Dpi = 100F;
            this.ReportHeaderTotal.HeightF = 268.75F;
            this.ReportHeaderTotal.Name = "ReportHeaderTotal";
            // 
            // xcQuarantine
            // 
            this.xcQuarantine.BorderColor = System.Drawing.Color.Black;
            this.xcQuarantine.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xcQuarantine.DataSource = this.odsQuarantineChart;
            xyDiagram4.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram4.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram4.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram4.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram4.DefaultPane.BorderVisible = false;
            xyDiagram4.DefaultPane.EnableAxisXScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram4.DefaultPane.EnableAxisXZooming = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram4.DefaultPane.EnableAxisYScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram4.DefaultPane.EnableAxisYZooming = DevExpress.Utils.DefaultBoolean.False;
            this.xcQuarantine.Diagram = xyDiagram4;
            this.xcQuarantine.Dpi = 100F;
            this.xcQuarantine.EmptyChartText.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.xcQuarantine.EmptyChartText.Text = "No data";
            this.xcQuarantine.EmptyChartText.TextColor = System.Drawing.Color.Black;
            this.xcQuarantine.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            this.xcQuarantine.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            this.xcQuarantine.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.xcQuarantine.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.xcQuarantine.Legend.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.xcQuarantine.Legend.Name = "Default Legend";
            this.xcQuarantine.LocationFloat = new DevExpress.Utils.PointFloat(60F, 28.12F);
            this.xcQuarantine.Name = "xcQuarantine";
            this.xcQuarantine.PaletteName = "Ralnetro1";
            this.xcQuarantine.PaletteRepository.Add("Ralnetro", new DevExpress.XtraCharts.Palette("Ralnetro", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(79, 129, 189), System.Drawing.Color.FromArgb(79, 129, 189)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(192, 80, 77), System.Drawing.Color.FromArgb(192, 80, 77)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(247, 150, 70), System.Drawing.Color.FromArgb(247, 150, 70)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(128, 100, 162), System.Drawing.Color.FromArgb(128, 100, 162))}));
            this.xcQuarantine.PaletteRepository.Add("Ralnetro1", new DevExpress.XtraCharts.Palette("Ralnetro1", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(79, 129, 189), System.Drawing.Color.FromArgb(79, 129, 189)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(192, 80, 77), System.Drawing.Color.FromArgb(192, 80, 77)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(247, 150, 70), System.Drawing.Color.FromArgb(247, 150, 70)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(128, 100, 162), System.Drawing.Color.FromArgb(128, 100, 162)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Teal, System.Drawing.Color.Teal),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Navy, System.Drawing.Color.Navy),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(128, 128, 64), System.Drawing.Color.FromArgb(128, 128, 64))}));
            this.xcQuarantine.SeriesDataMember = "SeriesName";
            this.xcQuarantine.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.xcQuarantine.SeriesTemplate.ArgumentDataMember = "Date";
            this.xcQuarantine.SeriesTemplate.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            this.xcQuarantine.SeriesTemplate.ValueDataMembersSerializable = "Count";
            lineSeriesView4.LineStyle.Thickness = 3;
            lineSeriesView4.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            this.xcQuarantine.SeriesTemplate.View = lineSeriesView4;
            this.xcQuarantine.SizeF = new System.Drawing.SizeF(722.8307F, 200F);
            this.xcQuarantine.StylePriority.UseBorders = false;
            chartTitle4.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle4.Font = new System.Drawing.Font("Segoe UI", 11F);
            chartTitle4.Text = "Total quarantined/removed, including on-demand scans";
            this.xcQuarantine.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle4});
            // 
            // odsQuarantineChart
            // 
            this.odsQuarantineChart.DataSource = typeof(BranoMex.Reporting.Datasets.Quarantine.QuarantineChartEntity);
            this.odsQuarantineChart.Name = "odsQuarantineChart";
            // 
            // GroupHeaderQuarantined
            // 
            this.GroupHeaderQuarantined.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.GroupHeaderQuarantined.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable5});
            this.GroupHeaderQuarantined.Dpi = 100F;
            this.GroupHeaderQuarantined.HeightF = 15F;
            this.GroupHeaderQuarantined.Name = "GroupHeaderQuarantined";
            this.GroupHeaderQuarantined.StylePriority.UseBorders = false;
            // 
            // xrTable5
            // 
            this.xrTable5.Dpi = 100F;
            this.xrTable5.LocationFloat = new DevExpress.Utils.PointFloat(60F, 0F);
            this.xrTable5.Name = "xrTable5";
            this.xrTable5.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow11});
            this.xrTable5.SizeF = new System.Drawing.SizeF(722.8309F, 15F);
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell34,
            this.xrTableCell35,
            this.xrTableCell36,
            this.xrTableCell37});
            this.xrTableRow11.Dpi = 100F;
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.Weight = 11.5D;
            // 
            // xrTableCell34
            // 
            this.xrTableCell34.Dpi = 100F;
            this.xrTableCell34.Name = "xrTableCell34";
            this.xrTableCell34.StylePriority.UseTextAlignment = false;
            this.xrTableCell34.Text = "Computer name";
            this.xrTableCell34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell34.Weight = 0.2961693708714754D;
            // 
            // xrTableCell35
            // 
            this.xrTableCell35.Dpi = 100F;
            this.xrTableCell35.Name = "xrTableCell35";
            this.xrTableCell35.Text = "Infections deleted";
            this.xrTableCell35.Weight = 0.19272008944941385D;
            // 
            // xrTableCell36
            // 
            this.xrTableCell36.Dpi = 100F;
            this.xrTableCell36.Name = "xrTableCell36";
            this.xrTableCell36.Text = "Infections quarantined";
            this.xrTableCell36.Weight = 0.15054437196648712D;
            // 
            // xrTableCell37
            // 
            this.xrTableCell37.Dpi = 100F;
            this.xrTableCell37.Name = "xrTableCell37";
            this.xrTableCell37.Text = "Total found";
            this.xrTableCell37.Weight = 0.13776501168245686D;
            // 
            // odsQuarantine
            // 
            this.odsQuarantine.DataSource = typeof(BranoMex.Reporting.Datasets.Quarantine.QuarantinesByComputerName);
            this.odsQuarantine.Name = "odsQuarantine";
            // 
            // DetailReportClients
            // 
            this.DetailReportClients.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.DetailClients,
            this.GroupHeaderClients,
            this.ReportHeaderClients});
            this.DetailReportClients.DataSource = this.odsClients;
            this.DetailReportClients.Dpi = 100F;
            this.DetailReportClients.Font = new System.Drawing.Font("Segoe UI", 5F);
            this.DetailReportClients.Level = 4;
            this.DetailReportClients.Name = "DetailReportClients";
            this.DetailReportClients.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // DetailClients
            // 
            this.DetailClients.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable7});
            this.DetailClients.Dpi = 100F;
            this.DetailClients.HeightF = 15F;
            this.DetailClients.Name = "DetailClients";
            // 
            // xrTable7
            // 
            this.xrTable7.BorderColor = System.Drawing.Color.LightGray;
            this.xrTable7.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTable7.BorderWidth = 0.5F;
            this.xrTable7.Dpi = 100F;
            this.xrTable7.LocationFloat = new DevExpress.Utils.PointFloat(60F, 0F);
            this.xrTable7.Name = "xrTable7";
            this.xrTable7.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow13});
            this.xrTable7.SizeF = new System.Drawing.SizeF(722.8308F, 15F);
            this.xrTable7.StylePriority.UseBorderColor = false;
            this.xrTable7.StylePriority.UseBorders = false;
            this.xrTable7.StylePriority.UseBorderWidth = false;
            // 
            // xrTableRow13
            // 
            this.xrTableRow13.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xtcClientsComputerName,
            this.xtcConnectionStatus,
            this.xtcProtection,
            this.xrTableCell54,
            this.xrTableCell55,
            this.xrTableCell56,
            this.xrTableCell65,
            this.xrTableCell66,
            this.xtcIssues});
            this.xrTableRow13.Dpi = 100F;
            this.xrTableRow13.Name = "xrTableRow13";
            this.xrTableRow13.Weight = 11.5D;
            // 
            // xtcClientsComputerName
            // 
            this.xtcClientsComputerName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ComputerName")});
            this.xtcClientsComputerName.Dpi = 100F;
            this.xtcClientsComputerName.Name = "xtcClientsComputerName";
            this.xtcClientsComputerName.StylePriority.UseTextAlignment = false;
            this.xtcClientsComputerName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xtcClientsComputerName.Weight = 0.15384615384615385D;
            // 
            // xtcConnectionStatus
            // 
            this.xtcConnectionStatus.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ConnectionStatus")});
            this.xtcConnectionStatus.Dpi = 100F;
            this.xtcConnectionStatus.Name = "xtcConnectionStatus";
            this.xtcConnectionStatus.Text = "xtcConnectionStatus";
            this.xtcConnectionStatus.Weight = 0.15384615384615385D;
            // 
            // xtcProtection
            // 
            this.xtcProtection.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Protection")});
            this.xtcProtection.Dpi = 100F;
            this.xtcProtection.FormattingRules.Add(this.frNotProtected);
            this.xtcProtection.FormattingRules.Add(this.frPartiallyProtected);
            this.xtcProtection.FormattingRules.Add(this.frProtected);
            this.xtcProtection.Name = "xtcProtection";
            this.xtcProtection.Text = "xtcProtection";
            this.xtcProtection.Weight = 0.15384615384615385D;
            // 
            // xrTableCell54
            // 
            this.xrTableCell54.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LastMalwareDetection")});
            this.xrTableCell54.Dpi = 100F;
            this.xrTableCell54.Name = "xrTableCell54";
            this.xrTableCell54.Text = "xrTableCell54";
            this.xrTableCell54.Weight = 0.15384615384615385D;
            // 
            // xrTableCell55
            // 
            this.xrTableCell55.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "MemberOfGroup")});
            this.xrTableCell55.Dpi = 100F;
            this.xrTableCell55.Name = "xrTableCell55";
            this.xrTableCell55.Text = "xrTableCell55";
            this.xrTableCell55.Weight = 0.15384615384615385D;
            // 
            // xrTableCell56
            // 
            this.xrTableCell56.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LastUser")});
            this.xrTableCell56.Dpi = 100F;
            this.xrTableCell56.Name = "xrTableCell56";
            this.xrTableCell56.Text = "xrTableCell56";
            this.xrTableCell56.Weight = 0.15384615384615385D;
            // 
            // xrTableCell65
            // 
            this.xrTableCell65.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LastUserGroup")});
            this.xrTableCell65.Dpi = 100F;
            this.xrTableCell65.Name = "xrTableCell65";
            this.xrTableCell65.Text = "xrTableCell65";
            this.xrTableCell65.Weight = 0.15384615384615385D;
            // 
            // xrTableCell66
            // 
            this.xrTableCell66.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LastScan")});
            this.xrTableCell66.Dpi = 100F;
            this.xrTableCell66.Name = "xrTableCell66";
            this.xrTableCell66.Text = "xrTableCell66";
            this.xrTableCell66.Weight = 0.15384615384615385D;
            // 
            // xtcIssues
            // 
            this.xtcIssues.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Issues")});
            this.xtcIssues.Dpi = 100F;
            this.xtcIssues.FormattingRules.Add(this.frNotProtected);
            this.xtcIssues.FormattingRules.Add(this.frPartiallyProtected);
            this.xtcIssues.FormattingRules.Add(this.frProtected);
            this.xtcIssues.Name = "xtcIssues";
            this.xtcIssues.Text = "xtcIssues";
            this.xtcIssues.Weight = 0.15384615384615385D;
            // 
            // GroupHeaderClients
            // 
            this.GroupHeaderClients.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.GroupHeaderClients.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable8});
            this.GroupHeaderClients.Dpi = 100F;
            this.GroupHeaderClients.HeightF = 15F;
            this.GroupHeaderClients.Name = "GroupHeaderClients";
            this.GroupHeaderClients.StylePriority.UseBorders = false;
            // 
            // xrTable8
            // 
            this.xrTable8.Dpi = 100F;
            this.xrTable8.LocationFloat = new DevExpress.Utils.PointFloat(60F, 0F);
            this.xrTable8.Name = "xrTable8";
            this.xrTable8.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow14});
            this.xrTable8.SizeF = new System.Drawing.SizeF(722.8309F, 15F);
            // 
            // xrTableRow14
            // 
            this.xrTableRow14.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell43,
            this.xrTableCell44,
            this.xrTableCell45,
            this.xrTableCell46,
            this.xrTableCell47,
            this.xrTableCell48,
            this.xrTableCell49,
            this.xrTableCell50,
            this.xrTableCell16});
            this.xrTableRow14.Dpi = 100F;
            this.xrTableRow14.Name = "xrTableRow14";
            this.xrTableRow14.Weight = 11.5D;
            // 
            // xrTableCell43
            // 
            this.xrTableCell43.Dpi = 100F;
            this.xrTableCell43.Name = "xrTableCell43";
            this.xrTableCell43.StylePriority.UseTextAlignment = false;
            this.xrTableCell43.Text = "Computer name";
            this.xrTableCell43.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell43.Weight = 0.15384615384615385D;
            // 
            // xrTableCell44
            // 
            this.xrTableCell44.Dpi = 100F;
            this.xrTableCell44.Name = "xrTableCell44";
            this.xrTableCell44.Text = "Managed";
            this.xrTableCell44.Weight = 0.15384615384615385D;
            // 
            // xrTableCell45
            // 
            this.xrTableCell45.Dpi = 100F;
            this.xrTableCell45.Name = "xrTableCell45";
            this.xrTableCell45.Text = "Protection";
            this.xrTableCell45.Weight = 0.15384615384615385D;
            // 
            // xrTableCell46
            // 
            this.xrTableCell46.Dpi = 100F;
            this.xrTableCell46.Name = "xrTableCell46";
            this.xrTableCell46.Text = "Last alert";
            this.xrTableCell46.Weight = 0.15384615384615385D;
            // 
            // xrTableCell47
            // 
            this.xrTableCell47.Dpi = 100F;
            this.xrTableCell47.Name = "xrTableCell47";
            this.xrTableCell47.Text = "Computer policy";
            this.xrTableCell47.Weight = 0.15384615384615385D;
            // 
            // xrTableCell48
            // 
            this.xrTableCell48.Dpi = 100F;
            this.xrTableCell48.Name = "xrTableCell48";
            this.xrTableCell48.Text = "Last user";
            this.xrTableCell48.Weight = 0.15384615384615385D;
            // 
            // xrTableCell49
            // 
            this.xrTableCell49.Dpi = 100F;
            this.xrTableCell49.Name = "xrTableCell49";
            this.xrTableCell49.Text = "User permissions";
            this.xrTableCell49.Weight = 0.15384615384615385D;
            // 
            // xrTableCell50
            // 
            this.xrTableCell50.Dpi = 100F;
            this.xrTableCell50.Name = "xrTableCell50";
            this.xrTableCell50.Text = "Last scan";
            this.xrTableCell50.Weight = 0.15384615384615385D;
            // 
            // xrTableCell16
            // 
            this.xrTableCell16.Dpi = 100F;
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.Text = "Issues";
            this.xrTableCell16.Weight = 0.15384615384615385D;
            // 
            // ReportHeaderClients
            // 
            this.ReportHeaderClients.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xlClients});
            this.ReportHeaderClients.Dpi = 100F;
            this.ReportHeaderClients.HeightF = 76.32573F;
            this.ReportHeaderClients.Name = "ReportHeaderClients";
            // 
            // xlClients
            // 
            this.xlClients.Dpi = 100F;
            this.xlClients.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.xlClients.LocationFloat = new DevExpress.Utils.PointFloat(60F, 39.64F);
            this.xlClients.Name = "xlClients";
            this.xlClients.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xlClients.SizeF = new System.Drawing.SizeF(71.52778F, 23F);
            this.xlClients.StylePriority.UseFont = false;
            this.xlClients.StylePriority.UseTextAlignment = false;
            this.xlClients.Text = "Clients";
            this.xlClients.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ProtectionStatus
            // 
            this.ProtectionStatus.DataSource = this.odsClients;
            this.ProtectionStatus.FieldType = DevExpress.XtraReports.UI.FieldType.Int32;
            this.ProtectionStatus.Name = "ProtectionStatus";
            this.ProtectionStatus.Scripts.OnGetValue = "calculatedField1_GetValue";
            // 
            // LORDEMEXXtraAdminReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageFooter,
            this.ghMain,
            this.PageHeader,
            this.DetailReportSurfProtection,
            this.DetailReportFileGuard,
            this.DetailReportBehaviorBlocker,
            this.DetailReportQuarantined,
            this.DetailReportClients});
            this.CalculatedFields.AddRange(new DevExpress.XtraReports.UI.CalculatedField[] {
            this.ProtectionStatus});
            this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] {
            this.odsSurfProtection,
            this.odsFileGuard,
            this.odsBehaviorBlocker,
            this.odsQuarantine,
            this.odsQuarantineChart,
            this.odsClients,
            this.odsSurfProtectionChart,
            this.odsFileGuardChart,
            this.odsBehaviorBlockerChart});
            this.CrossBandControls.AddRange(new DevExpress.XtraReports.UI.XRCrossBandControl[] {
            this.xcblBottom,
            this.xcblTop});
            this.ExportOptions.Pdf.Compressed = false;
            this.ExportOptions.Pdf.ConvertImagesToJpeg = false;
            this.FormattingRuleSheet.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] {
            this.frProtected,
            this.frPartiallyProtected,
            this.frNotProtected});
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 63, 50);
            this.Version = "16.1";
            ((System.ComponentModel.ISupportInitialize)(this.xtClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtBlocked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtSurfProtection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtSurfProtectionData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xcSurfProtection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsSurfProtectionChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsSurfProtection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xcFileGuard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsFileGuardChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsFileGuard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xcBehaviorBlocker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsBehaviorBlockerChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsBehaviorBlocker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xcQuarantine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsQuarantineChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsQuarantine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
