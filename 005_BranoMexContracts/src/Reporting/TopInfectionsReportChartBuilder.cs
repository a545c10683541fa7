/*
 * Builds a 3D pie chart of the top infections. The title and chart area name come from the size of
 * report.Filter. Each infection in report.Infections becomes one slice named after it, sized by
 * the count at the same index in report.InfectionCounts.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms.DataVisualization.Charting;
using BranoMex.Entities.Reports;
using Color = System.Drawing.Color;
using Legend = System.Windows.Forms.DataVisualization.Charting.Legend;
using Series = System.Windows.Forms.DataVisualization.Charting.Series;

namespace BranoMex.Contracts.Reporting
{
    public sealed class TopInfectionsReportChartBuilder : ReportChartBuilder
    {
        public static Chart BuildChart(TopInfectionsReport report)
        {
            // E.g. a Filter.Count of 10 gives the title Top 10 infections, and the same text names
            // the chart area.
            string name = string.Format("Top {0} infections", report.Filter.Count);
            Chart chart = CreateChart(name);

            ChartArea chartArea = CreateChartArea(name, 45);
            chartArea.AxisX.LabelStyle.Font = new Font("Tahoma", 5.25f);
            chartArea.AxisY.LabelStyle.Font = new Font("Tahoma", 5.25f);
            chartArea.AxisX.Interval = 1;
            chartArea.AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea.AxisX.IsLabelAutoFit = false;
            chartArea.AxisX.IsStartedFromZero = false;
            chartArea.AxisX.MajorGrid.LineWidth = 0;
            chartArea.AxisY.MajorGrid.LineWidth = 0;
            chart.ChartAreas.Add(chartArea);

            Legend legend = new Legend("Infections")
            {
                BackColor = Color.Transparent,
                Title = "Infections",
            };
            chart.Legends.Add(legend);

            SeriesWrapper[] seriesArray = BuildSeries(report);
            foreach (SeriesWrapper wrapper in seriesArray)
            {
                chart.Series.Add(wrapper.Series);
            }

            return chart;
        }

        private static SeriesWrapper[] BuildSeries(TopInfectionsReport report)
        {
            return BuildAggregatedSeries(report);
        }

        private static Series CreateSeries(int size, string name)
        {
            return new Series
            {
                ChartType = SeriesChartType.Pie,
                Name = name,
                IsValueShownAsLabel = true,
                ["PixelPointWidth"] = size.ToString(CultureInfo.InvariantCulture),
                ["PieLabelStyle"] = "Outside"
            };
        }

        private static SeriesWrapper[] BuildAggregatedSeries(TopInfectionsReport report)
        {
            SeriesWrapper[] seriesArray = new[]
                                          {
                                              new SeriesWrapper() {Series = CreateSeries(10, "Top infections"),},
                                          };
            SeriesWrapper seriesWrapper = seriesArray[0];

            // Infections and InfectionCounts are paired by index, so InfectionCounts must have at
            // least as many entries as Infections or the lookup below throws. Extra counts are
            // ignored, and slices follow the order of report.Infections.
            for (int i = 0; i < report.Infections.Count; ++i)
            {
                BranoMex.Entities.InfectionGroup infection = report.Infections[i];
                // A null infection name becomes an empty legend text.
                string axisLabel = String.Format("{0}", infection.Name);

                DataPoint point = new DataPoint
                                  {
                                      LegendText = axisLabel
                                  };
                // X is 0 because a pie uses only Y, e.g. a count of 12 at index 2 makes the third
                // slice worth 12.
                point.SetValueXY(0, report.InfectionCounts[i]);
                seriesWrapper.Series.Points.Add(point);
            }

            return seriesArray;
        }
    }
}
