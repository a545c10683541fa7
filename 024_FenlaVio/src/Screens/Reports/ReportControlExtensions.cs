/*
 * Fills DevExpress chart and grid controls with a report's DataTable and resets them afterwards.
 * ClearControls empties both controls: series, data members, binding and grid columns.
 * FillGridControl binds the table and styles the view's columns using the data set's titles and
 * widths. FillChartControl binds the same table either to a single pie series or to a series
 * template that makes one series for each SeriesDataMember value, depending on the filter's chart
 * type. The fills add series and value members without removing old ones, so calling ClearControls
 * first stops earlier ones from piling up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DevExpress.XtraCharts;
using System.Windows.Forms;
using BranoMex.Common.Extensions;
using BranoMex.Reporting;
using BranoMex.Reporting.Extensions;
using BranoMex.Reporting.Filter;
using DevExpress.Mvvm.Native;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace FenlaVio.Screens.Reports
{
    public static class ReportControlExtensions
    {

        public static void ClearControls(this ChartControl chartControl, DevExpress.XtraGrid.GridControl gridControl)
        {
            chartControl.Series.Clear();
            chartControl.DataSource = null;
            chartControl.SeriesDataMember = null;
            chartControl.SeriesTemplate.ArgumentDataMember = null;
            chartControl.SeriesTemplate.ValueDataMembers.Clear();

            gridControl.DataSource = null;
            ((GridView)gridControl.MainView).Columns.Clear();
        }

        public static void FillGridControl(this IReportDataSet reportData, DevExpress.XtraGrid.GridControl gridControl,
                                           ColumnView gridView, DataTable source)
        {
            gridControl.DataSource = source;
            // Columns are styled after the table is bound, so this handles whatever columns the
            // view holds at that point.
            gridView.Columns.ForEach(column =>
            {
                var width = reportData.GetColumnWidth(column.FieldName);
                column.Width = width;
                column.Caption = reportData.GetColumnTitle(column.FieldName);
                // The first visible column keeps its default alignment; all others are centered,
                // including hidden ones, whose VisibleIndex is -1.
                if (column.VisibleIndex != 0)
                {
                    column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                }

                // A column named Total (in any case) is pinned to the right edge and shown bold;
                // the header font is derived from the cell font, not from the header's own font.
                if (column.FieldName.Equals("Total", StringComparison.OrdinalIgnoreCase))
                {
                    column.Fixed = FixedStyle.Right;

                    column.AppearanceHeader.Font = new Font(column.AppearanceCell.Font, FontStyle.Bold);
                    column.AppearanceCell.Font = new Font(column.AppearanceCell.Font, FontStyle.Bold);
                }

                if (column.FieldName.Equals("Date", StringComparison.OrdinalIgnoreCase))
                {
                    column.DisplayFormat.SetUpDateColumnDateFormat();
                    // The long date pattern "D" is set after the helper runs, so it replaces any
                    // format string the helper set.
                    column.DisplayFormat.FormatString = "D";
                }

            });

            // An ungrouped clients report keeps its first column plain; every other report makes
            // Columns[0], the first column in the collection, a hyperlink editor.
            if (reportData.BasicEntityType == typeof(BranoMex.Reporting.Datasets.Clients.ClientsBasicEntity)
                && reportData.GroupBy == ReportGroupBy.None)
            {
                return;
            }

            gridView.Columns[0].ColumnEdit = new RepositoryItemHyperLinkEdit();
        }

        public static void FillChartControl(this IReportDataSet reportData, ChartControl chartControl,
                                                   IReportFilterTileManager filterReportManager, DataTable source)
        {
            var chartType = filterReportManager.GetReportChartTypeValue();

            chartControl.DataSource = source;
            // The pie shows a single series whose arguments come from SeriesDataMember, and its
            // legend shows only the argument ({A}).
            if (chartType == ReportChartType.Pie)
            {
                var pieSeriesView = new Series("Pie Series", ViewType.Pie)
                {
                    ArgumentDataMember = reportData.SeriesDataMember
                };

                pieSeriesView.ValueDataMembers.AddRange(new[] { reportData.ValueDataMembers });
                pieSeriesView.LegendTextPattern = "{A}";
                chartControl.Series.Add(pieSeriesView);
            }
            else
            {
                // The template creates one series for each distinct SeriesDataMember value, with
                // arguments from ArgumentDataMember; sorting is off so series and points keep the
                // table's order.
                chartControl.SeriesDataMember = reportData.SeriesDataMember;
                chartControl.SeriesTemplate.ArgumentDataMember = reportData.ArgumentDataMember;
                chartControl.SeriesTemplate.ValueDataMembers.AddRange(new[] { reportData.ValueDataMembers });

                chartControl.SeriesSorting = SortingMode.None;
                chartControl.SeriesTemplate.SeriesPointsSorting = SortingMode.None;

            }

            // For an empty table the series just set up are removed and the chart is unbound
            // again, and CreateSeriesView is skipped.
            if (source.Rows.Count == 0)
            {
                chartControl.Series.Clear();
                chartControl.SeriesDataMember = null;
                chartControl.DataSource = null;
                return;
            }

            chartControl.CreateSeriesView(chartType);
        }

    }
}
