/*
 * Maps a report chart type onto a chart view and prepares a chart control for it. GetViewType
 * picks Line, 3D Manhattan bar or Pie, and CreateSeriesView sets the matching series template
 * view, then configures the diagram and passes its axes to the 2D or 3D setup helpers. The helpers
 * build on each other: SetUpAxisBase applies shared label and range options and, for X axes only,
 * the date grid unit and label pattern for the chart type. SetReportChartTitles builds the
 * subtitle text from the localized report type name and the date range.
 */
using BranoMex.Common.Extensions;
using BranoMex.Reporting.Filter;
using DevExpress.XtraCharts;
using System;
using System.Drawing;
using BranoMex.Localization;

namespace BranoMex.Reporting
{
    public static class ChartControlExtension
    {
        /// <summary>
        /// Each By-Day to By-Year variant of a line or column type maps to the same view, and its
        /// time unit is applied later on the X axis. Every column variant, plain Column included,
        /// becomes a 3D ManhattanBar. Any value not listed, such as None, falls back to Line.
        /// </summary>
        public static ViewType GetViewType(this ReportChartType reportChartType)
        {
            switch (reportChartType)
            {
                case ReportChartType.LineByDay:
                case ReportChartType.LineByWeek:
                case ReportChartType.LineByMonth:
                case ReportChartType.LineByQuarter:
                case ReportChartType.LineByYear:
                    return ViewType.Line;
                case ReportChartType.ColumnByDay:
                case ReportChartType.ColumnByWeek:
                case ReportChartType.ColumnByMonth:
                case ReportChartType.ColumnByQuarter:
                case ReportChartType.ColumnByYear:
                case ReportChartType.Column:
                    return ViewType.ManhattanBar;
                case ReportChartType.Pie:
                    return ViewType.Pie;
                default:
                    return ViewType.Line;
            }
        }

        /// <summary>
        /// The subtitle is the description, then the grouping, then the date range for every report
        /// type except Recently. Example: a type whose localized text is "Scans" with groupByText
        /// "Month" gives "Scans, grouped by Month (start - end)", with both dates formatted by
        /// ToReportTitleString.
        /// </summary>
        public static void SetReportChartTitles(this ReportType reportType, string groupByText, DateTime startTime, DateTime endTime, out string chartSubTitle)
        {
            string description;
            // The description is looked up by the enum member's name. When the dictionary has no
            // entry, the raw enum name is shown instead.
            if (!LocalString.GetLocalStringDictionary(typeof(Localization.ReportFilterConditionControl)).TryGetValue(reportType.ToString(), out description))
            {
                description = reportType.ToString();
            }
            chartSubTitle = description + ", ";
            chartSubTitle += $"grouped by {groupByText}";
            // Recently reports get no date range, so startTime and endTime are ignored for them.
            if (reportType != ReportType.Recently)
            {
                chartSubTitle += string.Format(" ({0} - {1})", startTime.ToReportTitleString(), endTime.ToReportTitleString());
            }
        }

        public static void CreateSeriesView(this ChartControl chartControl, ReportChartType reportChartType)
        {
            switch (GetViewType(reportChartType))
            {
                case ViewType.Line:
                    chartControl.SeriesTemplate.View = new LineSeriesView();
                    // The cast expects the chart's diagram to be an XY diagram at this point. Any
                    // other diagram type throws InvalidCastException.
                    var xyDiagramL = (XYDiagram)chartControl.Diagram;
                    ((XYDiagram2D)xyDiagramL).DefaultPane.BorderVisible = false;
                    xyDiagramL.AxisX.SetUpAxisX(reportChartType);
                    xyDiagramL.AxisY.SetUpAxisY();
                    return;
                case ViewType.Bar:
                    chartControl.SeriesTemplate.View = new SideBySideBarSeriesView();
                    var xyDiagramB = (XYDiagram)chartControl.Diagram;
                    ((XYDiagram2D)xyDiagramB).DefaultPane.BorderVisible = false;
                    xyDiagramB.AxisX.SetUpAxisX(reportChartType);
                    xyDiagramB.AxisY.SetUpAxisY();
                    return;
                case ViewType.ManhattanBar:
                    chartControl.SeriesTemplate.View = new ManhattanBarSeriesView();
                    // Column charts get a fixed 3D camera with slight perspective, fixed rotation
                    // angles and 180 percent zoom. Runtime zooming and rotation are switched off,
                    // so the user cannot change the view.
                    var xyDiagram3D = (XYDiagram3D)chartControl.Diagram;
                    ((Diagram3D)xyDiagram3D).PerspectiveEnabled = true;
                    ((Diagram3D)xyDiagram3D).PerspectiveAngle = 5;
                    ((Diagram3D)xyDiagram3D).RotationAngleX = 10;
                    ((Diagram3D)xyDiagram3D).RotationAngleY = -25;
                    ((Diagram3D)xyDiagram3D).RotationAngleZ = 0;
                    ((Diagram3D)xyDiagram3D).ZoomPercent = 180;
                    ((Diagram3D)xyDiagram3D).RuntimeZooming = false;
                    ((Diagram3D)xyDiagram3D).RuntimeRotation = false;
                    xyDiagram3D.AxisX.SetUpAxisX3D(reportChartType);
                    xyDiagram3D.AxisY.SetUpAxisY3D();
                    return;
                case ViewType.Pie:
                    // A pie has no XY axes, so only the series view is set.
                    chartControl.SeriesTemplate.View = new PieSeriesView();
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Applies the settings every axis shares: label font, antialiasing, and automatic visual
        /// and whole ranges. Y axes are called without a chart type and leave at the early return,
        /// so only X axes reach the date-scale part.
        /// </summary>
        private static void SetUpAxisBase(AxisBase axisBase, ReportChartType reportChartType = ReportChartType.None)
        {
            axisBase.Label.Font = new Font("Segoe UI", 8, FontStyle.Regular);
            axisBase.Label.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            axisBase.VisualRange.Auto = true;
            axisBase.WholeRange.Auto = true;
            axisBase.WholeRange.AutoSideMargins = true;

            // The axis kind is detected from the runtime type name. AxisX and AxisX3D both start
            // with "AxisX", while the Y axis types return here.
            if (!axisBase.GetType().Name.StartsWith("AxisX")) { return; }

            // Manual scale mode is what makes the measure unit and grid alignment below take
            // effect. Example: LineByMonth groups points per month and labels them with a month
            // abbreviation and a four-digit year. Types with no time unit, such as Column, match
            // no case, so the axis keeps its existing unit but in manual mode.
            axisBase.DateTimeScaleOptions.ScaleMode = ScaleMode.Manual;
            switch (reportChartType)
            {
                case ReportChartType.LineByDay:
                case ReportChartType.ColumnByDay:
                    axisBase.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Day;
                    axisBase.DateTimeScaleOptions.GridAlignment = DateTimeGridAlignment.Day;
                    axisBase.Label.TextPattern = "{A:dd MMM}";
                    break;
                case ReportChartType.LineByWeek:
                case ReportChartType.ColumnByWeek:
                    axisBase.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Week;
                    axisBase.DateTimeScaleOptions.GridAlignment = DateTimeGridAlignment.Week;
                    axisBase.Label.TextPattern = "{A:dd MMM}";
                    break;
                case ReportChartType.LineByMonth:
                case ReportChartType.ColumnByMonth:
                    axisBase.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Month;
                    axisBase.DateTimeScaleOptions.GridAlignment = DateTimeGridAlignment.Month;
                    axisBase.Label.TextPattern = "{A:MMM yyyy}";
                    break;
                case ReportChartType.LineByQuarter:
                case ReportChartType.ColumnByQuarter:
                    axisBase.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Quarter;
                    axisBase.DateTimeScaleOptions.GridAlignment = DateTimeGridAlignment.Quarter;
                    axisBase.Label.TextPattern = "{A:MMM yyyy}";
                    break;
                case ReportChartType.LineByYear:
                case ReportChartType.ColumnByYear:
                    axisBase.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Year;
                    axisBase.DateTimeScaleOptions.GridAlignment = DateTimeGridAlignment.Year;
                    axisBase.Label.TextPattern = "{A:yyyy}";
                    break;
            }
        }

        private static void SetUpAxis2D(Axis2D axis2D, ReportChartType reportChartType = ReportChartType.None)
        {
            SetUpAxisBase(axis2D, reportChartType);
            axis2D.Tickmarks.MinorVisible = false;
            axis2D.VisibleInPanesSerializable = "-1";
        }

        public static void SetUpAxisY(this Axis2D axisY)
        {
            SetUpAxis2D(axisY);
            axisY.Label.TextPattern = "{V:n0}";
            // When the axis maximum is above 10, the chart picks the grid spacing itself.
            // Otherwise there is a gridline at every whole unit, so a maximum of 4 gives lines at
            // 0, 1, 2, 3 and 4. The maximum is read when this runs, so it reflects the range the
            // axis holds at setup time.
            if (axisY.WholeRange.MaxValueInternal > 10)
            {
                axisY.NumericScaleOptions.AutoGrid = true;
            }
            else
            {
                axisY.NumericScaleOptions.AutoGrid = false;
                axisY.NumericScaleOptions.GridSpacing = 1;
            }
        }

        public static void SetUpAxisX(this Axis2D axisX, ReportChartType reportChartType)
        {
            SetUpAxis2D(axisX, reportChartType);
            // Long date labels may wrap onto two lines within a width of 32.
            axisX.Label.MaxLineCount = 2;
            axisX.Label.MaxWidth = 32;
            axisX.VisualRange.Auto = true;
            axisX.WholeRange.Auto = true;
        }

        private static void SetUpAxis3D(Axis3D axis3D)
        {
            axis3D.Label.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
        }

        /// <summary>
        /// Mirrors SetUpAxisY for the 3D diagram, with interlaced bands turned off. The same
        /// threshold of 10 chooses between automatic and unit grid spacing.
        /// </summary>
        public static void SetUpAxisY3D(this Axis3D axisY3D)
        {
            SetUpAxisBase(axisY3D);
            SetUpAxis3D(axisY3D);
            axisY3D.Interlaced = false;
            axisY3D.Label.TextPattern = "{V:n0}";
            if (axisY3D.WholeRange.MaxValueInternal > 10)
            {
                axisY3D.NumericScaleOptions.AutoGrid = true;
            }
            else
            {
                axisY3D.NumericScaleOptions.AutoGrid = false;
                axisY3D.NumericScaleOptions.GridSpacing = 1;
            }
        }

        public static void SetUpAxisX3D(this Axis3D axisX3D, ReportChartType reportChartType)
        {
            SetUpAxisBase(axisX3D, reportChartType);
            SetUpAxis3D(axisX3D);
            // X labels stay horizontal on the 3D diagram and wrap the same way as on the 2D X
            // axis.
            axisX3D.Label.Angle = 0;
            axisX3D.Label.MaxLineCount = 2;
            axisX3D.Label.MaxWidth = 32;
        }
    }
}
