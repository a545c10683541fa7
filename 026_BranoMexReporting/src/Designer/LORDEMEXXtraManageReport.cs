/*
 * Builds a printable report with a title, server and client counts and blocked-item totals in a
 * group header, and four line charts in the detail band. A logo page header and a page-numbered
 * footer frame each page. The constructor lays everything out, then hooks custom series drawing
 * onto the charts. SetDataSource fills the header cells and binds each chart to its part of the
 * notification data. The ExportToPdf property then renders the filled report. Each chart splits
 * rows into series by SeriesName and plots Count against Date.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;

using DevExpress.XtraReports.UI;
using BranoMex.Reporting.Notifications;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using BranoMex.Reporting.Datasets.Quarantine;

namespace BranoMex.Reporting.Designer
{
    /// <summary>
    /// Serves as an IReportDesigner, so callers fill and export it through that interface.
    /// </summary>
    public class LORDEMEXXtraManageReport : XtraReport, IReportDesigner
    {
        /// <summary>
        /// Owns the ObjectDataSource components created with it, and Dispose releases them.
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
        /// <summary>
        /// Receives its text from FillHeaderFields. The managed-servers count cell is not passed
        /// there, so it keeps the text set in InitializeComponent.
        /// </summary>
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
        private DevExpress.XtraReports.UI.GroupHeaderBand ghMain;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        /// <summary>
        /// These three rules recolour text by the Protection field of odsClients. The
        /// partially-protected rule trims and lower-cases the value before comparing; the other two
        /// compare exactly.
        /// </summary>
        private DevExpress.XtraReports.UI.FormattingRule rfProtected;
        private DevExpress.XtraReports.UI.FormattingRule frNotProtected;
        private DevExpress.XtraReports.UI.FormattingRule rfPartiallyProtected;
        /// <summary>
        /// The ObjectDataSource fields are set to a type only, with no instance, so they describe
        /// field names rather than holding rows.
        /// </summary>
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsSurfProtection;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsFileGuard;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsBehaviorBlocker;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsQuarantine;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsQuarantineChart;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsClients;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsSurfProtectionChart;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsFileGuardChart;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource odsBehaviorBlockerChart;
        /// <summary>
        /// An Int32 field whose value is produced by the report script named
        /// calculatedField1_GetValue.
        /// </summary>
        private DevExpress.XtraReports.UI.CalculatedField ProtectionStatus;
        private DevExpress.XtraReports.UI.XRChart xcSurfProtection;
        private DevExpress.XtraReports.UI.XRChart xcFileGuard;
        private DevExpress.XtraReports.UI.XRChart xcBehaviorBlocker;
        private DevExpress.XtraReports.UI.XRChart xcQuarantine;

        public LORDEMEXXtraManageReport()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the four chart fields are null until it
            // creates them.
            XtraReportExtension.AttachCustomDrawSeriesEvent(xcSurfProtection, xcFileGuard, xcBehaviorBlocker, xcQuarantine);
        }


        /// <summary>
        /// Call this before export. It fills the header cells and gives each chart its own
        /// collection from dataSource.
        /// </summary>
        public void SetDataSource(NotificationReportsDatasource dataSource)
        {
            XtraReportExtension.FillHeaderFields(
                this.xlblTitle,
                this.xtcServer,
                this.xtcManagedClientsCount,
                this.xtcSurfProtected,
                this.xtcFileBlocked,
                this.xtcBehaviorBlocked,
                this.xtcTotalCount,
            dataSource);

            XtraReportExtension.SetControlsDataSource(xcSurfProtection, dataSource.SurfProtectionData);
            XtraReportExtension.SetControlsDataSource(xcFileGuard, dataSource.FileGuardData);
            XtraReportExtension.SetControlsDataSource(xcBehaviorBlocker, dataSource.BehaviorBlockerData);
            XtraReportExtension.SetControlsDataSource(xcQuarantine, dataSource.QuarantineData);
        }

        /// <summary>
        /// Read-only view of the base report's data source.
        /// </summary>
        public object DataSource { get { return base.DataSource; } }

        System.IO.MemoryStream IReportDesigner.ExportToPdf
        {
            // Calls the export helper on every read, so reading the property twice exports twice.
            get { return XtraReportExtension.ExportToPdf(this); }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the owned components only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every band, control and data source and sets their properties between BeginInit
        /// and EndInit calls. The top and bottom margins of 63 and 50 match the heights of the
        /// TopMargin and BottomMargin bands.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView3 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle3 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram4 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView4 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle4 = new DevExpress.XtraCharts.ChartTitle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORDEMEXXtraManageReport));
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xcQuarantine = new DevExpress.XtraReports.UI.XRChart();
            this.odsQuarantineChart = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.xcBehaviorBlocker = new DevExpress.XtraReports.UI.XRChart();
            this.odsBehaviorBlockerChart = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.xcFileGuard = new DevExpress.XtraReports.UI.XRChart();
            this.odsFileGuardChart = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.xcSurfProtection = new DevExpress.XtraReports.UI.XRChart();
            this.odsSurfProtectionChart = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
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
            this.rfProtected = new DevExpress.XtraReports.UI.FormattingRule();
            this.odsClients = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.frNotProtected = new DevExpress.XtraReports.UI.FormattingRule();
            this.rfPartiallyProtected = new DevExpress.XtraReports.UI.FormattingRule();
            this.ProtectionStatus = new DevExpress.XtraReports.UI.CalculatedField();
            this.odsSurfProtection = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.odsFileGuard = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.odsBehaviorBlocker = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.odsQuarantine = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xcQuarantine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsQuarantineChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xcBehaviorBlocker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsBehaviorBlockerChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xcFileGuard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsFileGuardChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xcSurfProtection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsSurfProtectionChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtBlocked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsSurfProtection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsFileGuard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsBehaviorBlocker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsQuarantine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xcQuarantine,
            this.xcBehaviorBlocker,
            this.xcFileGuard,
            this.xcSurfProtection});
            this.Detail.Dpi = 100F;
            this.Detail.HeightF = 985.4167F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.StylePriority.UsePadding = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xcQuarantine
            // 
            this.xcQuarantine.BorderColor = System.Drawing.Color.Black;
            this.xcQuarantine.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xcQuarantine.DataSource = this.odsQuarantineChart;
            xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Label.TextPattern = "{V:n0}";
            xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.DefaultPane.BorderVisible = false;
            xyDiagram1.DefaultPane.EnableAxisXScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram1.DefaultPane.EnableAxisXZooming = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram1.DefaultPane.EnableAxisYScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram1.DefaultPane.EnableAxisYZooming = DevExpress.Utils.DefaultBoolean.False;
            this.xcQuarantine.Diagram = xyDiagram1;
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
            this.xcQuarantine.LocationFloat = new DevExpress.Utils.PointFloat(60.00013F, 750F);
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
            lineSeriesView1.LineStyle.Thickness = 3;
            lineSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            this.xcQuarantine.SeriesTemplate.View = lineSeriesView1;
            this.xcQuarantine.SizeF = new System.Drawing.SizeF(722.8307F, 200F);
            this.xcQuarantine.StylePriority.UseBorders = false;
            chartTitle1.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle1.Font = new System.Drawing.Font("Segoe UI", 11F);
            chartTitle1.Text = "Total quarantined/removed, including on-demand scans";
            this.xcQuarantine.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
            // 
            // odsQuarantineChart
            // 
            this.odsQuarantineChart.DataSource = typeof(BranoMex.Reporting.Datasets.Quarantine.QuarantineChartEntity);
            this.odsQuarantineChart.Name = "odsQuarantineChart";
            // 
            // xcBehaviorBlocker
            // 
            this.xcBehaviorBlocker.BorderColor = System.Drawing.Color.Black;
            this.xcBehaviorBlocker.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xcBehaviorBlocker.DataSource = this.odsBehaviorBlockerChart;
            xyDiagram2.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.Label.TextPattern = "{V:n0}";
            xyDiagram2.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram2.DefaultPane.BorderVisible = false;
            xyDiagram2.DefaultPane.EnableAxisXScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram2.DefaultPane.EnableAxisXZooming = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram2.DefaultPane.EnableAxisYScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram2.DefaultPane.EnableAxisYZooming = DevExpress.Utils.DefaultBoolean.False;
            this.xcBehaviorBlocker.Diagram = xyDiagram2;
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
            this.xcBehaviorBlocker.LocationFloat = new DevExpress.Utils.PointFloat(60.34718F, 500F);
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
            lineSeriesView2.LineStyle.Thickness = 3;
            lineSeriesView2.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            this.xcBehaviorBlocker.SeriesTemplate.View = lineSeriesView2;
            this.xcBehaviorBlocker.SizeF = new System.Drawing.SizeF(720.3308F, 200F);
            this.xcBehaviorBlocker.StylePriority.UseBorders = false;
            chartTitle2.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle2.Font = new System.Drawing.Font("Segoe UI", 11F);
            chartTitle2.Text = "Behavior Blocker";
            this.xcBehaviorBlocker.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle2});
            // 
            // odsBehaviorBlockerChart
            // 
            this.odsBehaviorBlockerChart.DataSource = typeof(BranoMex.Reporting.Datasets.BehaviorBlockers.BehaviorBlockersChartEntity);
            this.odsBehaviorBlockerChart.Name = "odsBehaviorBlockerChart";
            // 
            // xcFileGuard
            // 
            this.xcFileGuard.BorderColor = System.Drawing.Color.Black;
            this.xcFileGuard.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xcFileGuard.DataSource = this.odsFileGuardChart;
            xyDiagram3.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisY.Label.TextPattern = "{V:n0}";
            xyDiagram3.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram3.DefaultPane.BorderVisible = false;
            xyDiagram3.DefaultPane.EnableAxisXScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram3.DefaultPane.EnableAxisXZooming = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram3.DefaultPane.EnableAxisYScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram3.DefaultPane.EnableAxisYZooming = DevExpress.Utils.DefaultBoolean.False;
            this.xcFileGuard.Diagram = xyDiagram3;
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
            this.xcFileGuard.LocationFloat = new DevExpress.Utils.PointFloat(60.00001F, 250F);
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
            lineSeriesView3.LineStyle.Thickness = 3;
            lineSeriesView3.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            this.xcFileGuard.SeriesTemplate.View = lineSeriesView3;
            this.xcFileGuard.SizeF = new System.Drawing.SizeF(720.678F, 200F);
            this.xcFileGuard.StylePriority.UseBorders = false;
            chartTitle3.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle3.Font = new System.Drawing.Font("Segoe UI", 11F);
            chartTitle3.Text = "File Guard";
            this.xcFileGuard.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle3});
            // 
            // odsFileGuardChart
            // 
            this.odsFileGuardChart.DataSource = typeof(BranoMex.Reporting.Datasets.Malware.MalwareChartEntity);
            this.odsFileGuardChart.Name = "odsFileGuardChart";
            // 
            // xcSurfProtection
            // 
            this.xcSurfProtection.BorderColor = System.Drawing.Color.Black;
            this.xcSurfProtection.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xcSurfProtection.DataSource = this.odsSurfProtectionChart;
            xyDiagram4.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram4.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram4.AxisY.Label.TextPattern = "{V:n0}";
            xyDiagram4.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram4.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram4.DefaultPane.BorderVisible = false;
            xyDiagram4.DefaultPane.EnableAxisXScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram4.DefaultPane.EnableAxisXZooming = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram4.DefaultPane.EnableAxisYScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram4.DefaultPane.EnableAxisYZooming = DevExpress.Utils.DefaultBoolean.False;
            this.xcSurfProtection.Diagram = xyDiagram4;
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
            this.xcSurfProtection.LocationFloat = new DevExpress.Utils.PointFloat(60.00013F, 0F);
            this.xcSurfProtection.Name = "xcSurfProtection";
            this.xcSurfProtection.PaletteName = "Ralnetro1";
            this.xcSurfProtection.PaletteRepository.Add("Ralnetro", new DevExpress.XtraCharts.Palette("Ralnetro", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(79, 129, 189), System.Drawing.Color.FromArgb(79, 129, 189)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(192, 80, 77), System.Drawing.Color.FromArgb(192, 80, 77)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(247, 150, 70), System.Drawing.Color.FromArgb(247, 150, 70)),
                new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(128, 100, 162), System.Drawing.Color.FromArgb(128, 100, 162))}));
            this.xcSurfProtection.PaletteRepository.Add("Ralnetro1", new DevExpress.XtraCharts.Palette("Ralnetro1", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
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
            lineSeriesView4.LineStyle.Thickness = 3;
            lineSeriesView4.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            this.xcSurfProtection.SeriesTemplate.View = lineSeriesView4;
            this.xcSurfProtection.SizeF = new System.Drawing.SizeF(722.8307F, 200F);
            this.xcSurfProtection.StylePriority.UseBorders = false;
            chartTitle4.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle4.Font = new System.Drawing.Font("Segoe UI", 11F);
            chartTitle4.Text = "Surf Protection";
            this.xcSurfProtection.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle4});
            // 
            // odsSurfProtectionChart
            // 
            this.odsSurfProtectionChart.DataSource = typeof(BranoMex.Reporting.Datasets.BlockedHosts.BlockedHostsChartEntity);
            this.odsSurfProtectionChart.Name = "odsSurfProtectionChart";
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
            this.xpbLogo.LocationFloat = new DevExpress.Utils.PointFloat(22.50001F, 0F);
            this.xpbLogo.Name = "xpbLogo";
            this.xpbLogo.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xpbLogo.SizeF = new System.Drawing.SizeF(318.9958F, 56.5F);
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
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.StylePriority.UsePadding = false;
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
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageFooter.StylePriority.UseBorders = false;
            this.PageFooter.StylePriority.UsePadding = false;
            // 
            // xpiPages
            // 
            this.xpiPages.Dpi = 100F;
            this.xpiPages.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.xpiPages.Format = "Page {0}/{1}";
            this.xpiPages.LocationFloat = new DevExpress.Utils.PointFloat(650F, 20.47221F);
            this.xpiPages.Name = "xpiPages";
            this.xpiPages.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xpiPages.SizeF = new System.Drawing.SizeF(100F, 23F);
            this.xpiPages.StylePriority.UseFont = false;
            // 
            // xlSite
            // 
            this.xlSite.Dpi = 100F;
            this.xlSite.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.xlSite.LocationFloat = new DevExpress.Utils.PointFloat(100F, 20.47F);
            this.xlSite.Name = "xlSite";
            this.xlSite.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xlSite.SizeF = new System.Drawing.SizeF(130.9493F, 23F);
            this.xlSite.StylePriority.UseFont = false;
            this.xlSite.Text = "www.vendor.example";
            // 
            // xlblTitle
            // 
            this.xlblTitle.Dpi = 100F;
            this.xlblTitle.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.xlblTitle.LocationFloat = new DevExpress.Utils.PointFloat(288.74F, 10.00001F);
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
            this.xtClients.StylePriority.UsePadding = false;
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
            this.ghMain.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ghMain.StylePriority.UseFont = false;
            this.ghMain.StylePriority.UsePadding = false;
            // 
            // rfProtected
            // 
            this.rfProtected.Condition = "[Protection] == 'Protected'";
            this.rfProtected.DataSource = this.odsClients;
            this.rfProtected.Formatting.ForeColor = System.Drawing.Color.Green;
            this.rfProtected.Name = "rfProtected";
            // 
            // odsClients
            // 
            this.odsClients.DataSource = typeof(BranoMex.Reporting.Datasets.Clients.ClientsBasicEntity);
            this.odsClients.Name = "odsClients";
            // 
            // frNotProtected
            // 
            this.frNotProtected.Condition = "[Protection] == 'Not protected!'";
            this.frNotProtected.DataSource = this.odsClients;
            this.frNotProtected.Formatting.ForeColor = System.Drawing.Color.Red;
            this.frNotProtected.Name = "frNotProtected";
            // 
            // rfPartiallyProtected
            // 
            this.rfPartiallyProtected.Condition = "Lower(Trim([Protection])) == 'partially protected'";
            this.rfPartiallyProtected.DataSource = this.odsClients;
            this.rfPartiallyProtected.Formatting.ForeColor = System.Drawing.Color.FromArgb(228, 115, 21);
            this.rfPartiallyProtected.Name = "rfPartiallyProtected";
            // 
            // ProtectionStatus
            // 
            this.ProtectionStatus.DataSource = this.odsClients;
            this.ProtectionStatus.FieldType = DevExpress.XtraReports.UI.FieldType.Int32;
            this.ProtectionStatus.Name = "ProtectionStatus";
            this.ProtectionStatus.Scripts.OnGetValue = "calculatedField1_GetValue";
            // 
            // odsSurfProtection
            // 
            this.odsSurfProtection.DataSource = typeof(BranoMex.Reporting.Datasets.BlockedHosts.BlockedHostsByComputerName);
            this.odsSurfProtection.Name = "odsSurfProtection";
            // 
            // odsFileGuard
            // 
            this.odsFileGuard.DataSource = typeof(BranoMex.Reporting.Datasets.Malware.MalwaresByComputerName);
            this.odsFileGuard.Name = "odsFileGuard";
            // 
            // odsBehaviorBlocker
            // 
            this.odsBehaviorBlocker.DataSource = typeof(BranoMex.Reporting.Datasets.BehaviorBlockers.BehaviorBlockersByComputerName);
            this.odsBehaviorBlocker.Name = "odsBehaviorBlocker";
            // 
            // odsQuarantine
            // 
            this.odsQuarantine.DataSource = typeof(BranoMex.Reporting.Datasets.Quarantine.QuarantinesByComputerName);
            this.odsQuarantine.Name = "odsQuarantine";
            // 
            // LORDEMEXXtraManageReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageFooter,
            this.ghMain,
            this.PageHeader});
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
            this.rfProtected,
            this.rfPartiallyProtected,
            this.frNotProtected});
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 63, 50);
            this.Version = "16.1";
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xcQuarantine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsQuarantineChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xcBehaviorBlocker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsBehaviorBlockerChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xcFileGuard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsFileGuardChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xcSurfProtection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsSurfProtectionChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtBlocked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsSurfProtection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsFileGuard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsBehaviorBlocker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odsQuarantine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
