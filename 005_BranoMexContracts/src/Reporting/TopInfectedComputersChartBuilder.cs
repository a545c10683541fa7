/*
 * Builds a 3D pie chart of the most infected computers. BuildChart sets up the chart, area and
 * legend, and BuildAggregatedSeries turns each entry of report.InfectedComputers into one slice.
 * Each slice's legend text is the entry's key and its size is the entry's value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms.DataVisualization.Charting;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Reports;
using Color = System.Drawing.Color;
using Legend = System.Windows.Forms.DataVisualization.Charting.Legend;
using Series = System.Windows.Forms.DataVisualization.Charting.Series;

namespace BranoMex.Contracts.Reporting
{
    public sealed class TopInfectedComputersChartBuilder : ReportChartBuilder
    {
        public static Chart BuildChart(TopInfectedComputersReport report)
        {
            Chart chart = CreateChart("Top infected computers");

            ChartArea chartArea = CreateChartArea("Top infected computers", 45);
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

            Legend legend = new Legend("Computers")
                            {
                                BackColor = Color.Transparent,
                                Title = "Computers",
                            };
            chart.Legends.Add(legend);

            // This is always a single pie series. No total is kept, so unlike the activity chart,
            // nothing is skipped when the report is empty.
            IEnumerable<SeriesWrapper> seriesArray = BuildSeries(report);
            foreach (SeriesWrapper wrapper in seriesArray)
            {
                chart.Series.Add(wrapper.Series);
            }

            return chart;
        }

        private static IEnumerable<SeriesWrapper> BuildSeries(TopInfectedComputersReport report)
        {
            return BuildAggregatedSeries(report);
        }

        /// <summary>
        /// Pie series with labels placed outside the slices. PixelPointWidth is written with the
        /// invariant culture.
        /// </summary>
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

        /// <summary>
        /// Slices appear in the enumeration order of report.InfectedComputers, and an empty
        /// collection leaves a pie with no slices.
        /// </summary>
        private static IEnumerable<SeriesWrapper> BuildAggregatedSeries(TopInfectedComputersReport report)
        {
            SeriesWrapper[] seriesArray = new[]
                                     {
                                         new SeriesWrapper() { Series = CreateSeries(10, "Infected Computers"), },
                                     };
            SeriesWrapper seriesWrapper = seriesArray[0];

            foreach (var computer in report.InfectedComputers)
            {
                // String.Format turns a null key into an empty legend text rather than throwing.
                string axisLabel = String.Format("{0}", computer.Key);

                DataPoint point = new DataPoint
                                  {
                                      LegendText = axisLabel
                                  };
                // A pie uses only Y values, so X is 0 and the entry's value becomes the slice
                // size, e.g. a computer with 7 infections gives a slice of 7.
                point.SetValueXY(0, computer.Value);
                seriesWrapper.Series.Points.Add(point);
            }

            return seriesArray;
        }
    }
}
