/*
 * Builds a 3D column chart of infections over time. BuildChart sets up the chart, area and legend,
 * then BuildSeries buckets report.Infections by day, week, month or year using the date comparers.
 * It then either sums each bucket into one blue series or splits it into one series per risk, each
 * coloured by risk. Series whose total is zero are left out, and each kept series shows its total
 * in the legend. Every helper is static, so nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Reports;
using BranoMex.Interop;
using Color = System.Drawing.Color;
using IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode;
using Legend = System.Windows.Forms.DataVisualization.Charting.Legend;
using Series = System.Windows.Forms.DataVisualization.Charting.Series;

namespace BranoMex.Contracts.Reporting
{
    public sealed class InfectionActivityReportChartBuilder : ReportChartBuilder
    {
        /// <summary>
        /// Serializable options for BuildChart: the time bucket to group infections by and whether
        /// to split columns by risk.
        /// </summary>
        [DataContract]
        public sealed class BuildChartOptions
        {
            [DataMember]
            public TimeGrouping TimeGrouping;
            [DataMember]
            public bool GroupByRisk;
        }

        /// <summary>
        /// Pairs a grouping value with its display text. Anything that shows this object through
        /// ToString displays GroupingText rather than the type name.
        /// </summary>
        [DataContract]
        public sealed class TimeGrouping
        {
            [DataMember]
            public ReportTimeGrouping Grouping { get; set; }
            [DataMember]
            public string GroupingText { get; set; }

            public override string ToString()
            {
                return GroupingText;
            }
        }

        public static Chart BuildChart(InfectionActivityReport report, BuildChartOptions options)
        {
            Chart chart = CreateChart("Infection activity");

            ChartArea chartArea = CreateChartArea("Infection activity", 15);
            chartArea.AxisX.LabelStyle.Font = new Font("Segoe UI", 5.25f);
            chartArea.AxisY.LabelStyle.Font = new Font("Segoe UI", 5.25f);
            chartArea.AxisX.Interval = 1;
            // The label format follows the bucket size: Month buckets show month and year only,
            // Year buckets the year only.
            chartArea.AxisX.LabelStyle.Format = GetLabelFormat(options.TimeGrouping.Grouping);
            chartArea.AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea.AxisX.IsLabelAutoFit = false;
            chartArea.AxisX.IsStartedFromZero = false;
            chartArea.AxisY.MajorGrid.LineWidth = 1;
            chartArea.AxisY.MajorGrid.LineColor = Color.Gray;
            chartArea.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            chart.ChartAreas.Add(chartArea);

            Legend legend = new Legend("Risks")
                            {
                                BackColor = Color.Transparent,
                                Title = "Risks",
                            };
            chart.Legends.Add(legend);

            SeriesWrapper[] seriesArray = BuildSeries(report, options);
            foreach (SeriesWrapper wrapper in seriesArray)
            {
                // Series with no infections are skipped, so with GroupByRisk the legend lists only
                // the risks that occur. In aggregated mode an empty report gives a chart with no
                // series.
                if (wrapper.Count == 0)
                    continue;
                wrapper.Series.XValueType = ChartValueType.DateTime;
                chart.Series.Add(wrapper.Series);
                wrapper.Series.Legend = legend.Name;
                // Appends the series total to its legend text, e.g. a High series holding 3
                // infections reads High (3).
                wrapper.Series.LegendText += String.Format(" ({0})", wrapper.Count);
            }

            return chart;
        }

        private static SeriesWrapper[] BuildSeries(InfectionActivityReport report, BuildChartOptions options)
        {
            // Groups come out in the order their first infection appears in report.Infections, not
            // sorted by date. Because the series use indexed x values, the columns are drawn in
            // that order.
            List<IGrouping<DateTime, Infection>> groupedInfections = GetGroupedList(report, options);

            if (options.GroupByRisk)
            {
                return BuildRiskGroupedSeries(groupedInfections);
            }

            return BuildAggregatedSeries(groupedInfections);
        }

        /// <summary>
        /// IsXValueIndexed places points by their index rather than by date, so gaps between
        /// buckets take no space. Series sharing the area line up only when each has one point per
        /// bucket in the same order. PixelPointWidth fixes the column width in pixels.
        /// </summary>
        private static Series CreateSeries(int size, string name, Color color)
        {
            return new Series
                   {
                       ChartType = SeriesChartType.Column,
                       Name = name,
                       LegendText = name,
                       Color = color,
                       IsValueShownAsLabel = true,
                       IsXValueIndexed = true,
                       ["PixelPointWidth"] = size.ToString()
                   };
        }

        /// <summary>
        /// Maps a risk to its column colour at the shared Alpha. Any risk other than High, Medium
        /// or Low, including Unknown and IdentifiedVirus, is grey.
        /// </summary>
        private static Color GetSeriesColor(Risk risk)
        {
            Color rawColor;
            switch (risk)
            {
                case Risk.High:
                    rawColor = Color.Red;
                    break;
                case Risk.Medium:
                    rawColor = Color.Orange;
                    break;
                case Risk.Low:
                    rawColor = Color.Yellow;
                    break;
                default:
                    rawColor = Color.Gray;
                    break;
            }

            return Color.FromArgb(Alpha, rawColor);
        }

        /// <summary>
        /// Produces one series with a point per time bucket, valued at that bucket's infection
        /// count. The wrapper's Count ends as the total over all buckets, which BuildChart uses
        /// both to skip an empty series and for the legend.
        /// </summary>
        private static SeriesWrapper[] BuildAggregatedSeries(IEnumerable<IGrouping<DateTime, Infection>> groupedInfections)
        {
            Color color = Color.FromArgb(Alpha, Color.Blue);
            SeriesWrapper [] seriesArray = new[]
                                     {
                                       new SeriesWrapper() { Series = CreateSeries(10, "Infections", color), },
                                    };
            SeriesWrapper seriesWrapper = seriesArray[0];

            foreach (var group in groupedInfections)
            {
                int count = group.Count();
                seriesWrapper.Series.XValueType = ChartValueType.DateTime;
                seriesWrapper.Series.Points.Add(new DataPoint(group.Key.ToOADate(), count) { Color = color, });
                seriesWrapper.Count += count;

            }
            return seriesArray;
        }

        /// <summary>
        /// Creates one series per risk in this list's order, which fixes the order in which the
        /// series reach the chart and the legend.
        /// </summary>
        private static SeriesWrapper[] BuildRiskGroupedSeries(IEnumerable<IGrouping<DateTime, Infection>> groupedInfections)
        {
            List<Risk> risks = new List<Risk>
                                {
                                    Risk.High,
                                    Risk.Medium,
                                    Risk.Low,
                                    Risk.Unknown,
                                    Risk.IdentifiedVirus
                                };

            Dictionary<Risk, SeriesWrapper> seriesMap = risks.ToDictionary(risk => risk, risk => new SeriesWrapper() { Series = CreateSeries(10, String.Format("{0}", risk), GetSeriesColor(risk)), });

            foreach (IGrouping<DateTime, Infection> infections in groupedInfections)
            {
                FillRiskGroupedSeries(infections, seriesMap);
            }
            SeriesWrapper[] seriesArray = new SeriesWrapper[risks.Count];
            int i = 0;
            foreach (var risk in risks)
            {
                seriesArray[i++] = seriesMap[risk];
            }
            return seriesArray;
        }

        /// <summary>
        /// Adds one point to every risk series for this bucket, zero when the bucket holds no
        /// infection of that risk, so all series keep aligned indexes. E.g. a bucket with two High
        /// and one Low infections adds 2 to High, 1 to Low and 0 to Medium, Unknown and
        /// IdentifiedVirus.
        /// </summary>
        private static void FillRiskGroupedSeries(IGrouping<DateTime, Infection> timeGroupedInfections, Dictionary<Risk, SeriesWrapper> seriesMap)
        {
            Dictionary<Risk, int> groups = GetRiskGroups(timeGroupedInfections);
            foreach (var seriesKv in seriesMap)
            {
                int count = 0;
                if (groups.ContainsKey(seriesKv.Key))
                {
                    count = groups[seriesKv.Key];
                }
                seriesKv.Value.Series.Points.Add(new DataPoint(timeGroupedInfections.Key.ToOADate(), count) { Color = GetSeriesColor(seriesKv.Key), });
                seriesKv.Value.Count += count;
            }
        }
        /// <summary>
        /// Day and Week share one full date format, including its trailing space, and an unlisted
        /// grouping falls back to it.
        /// </summary>
        private static String GetLabelFormat(ReportTimeGrouping grouping)
        {
            switch (grouping)
            {
                case ReportTimeGrouping.Day:
                case ReportTimeGrouping.Week:
                    return "MM/dd/yyyy ";
                case ReportTimeGrouping.Month:
                    return "MM, yyyy";
                case ReportTimeGrouping.Year:
                    return "yyyy";
            }

            return "MM/dd/yyyy ";
        }

        /// <summary>
        /// Truncates a timestamp to the start of its bucket to form the group key. E.g. with Month
        /// grouping, the 17th at 08:30 becomes the 1st of that month at midnight. Week is only
        /// truncated to the day, so the week comparer decides which days share a bucket.
        /// </summary>
        private static DateTime GetDate(DateTime dateTime, ReportTimeGrouping grouping)
        {
            switch (grouping)
            {
                case ReportTimeGrouping.Day:
                case ReportTimeGrouping.Week:
                    return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
                case ReportTimeGrouping.Month:
                    return new DateTime(dateTime.Year, dateTime.Month, 1);
                case ReportTimeGrouping.Year:
                    return new DateTime(dateTime.Year, 1, 1);
            }

            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
        }

        /// <summary>
        /// Every infection needs ActionTime set, since Value throws on a null one. GroupBy keeps,
        /// as each group's key, the truncated date of the first infection it meets, so a week
        /// bucket is labelled with that infection's day.
        /// </summary>
        private static List<IGrouping<DateTime, Infection>> GetGroupedList(InfectionActivityReport report,
                                                                           BuildChartOptions options)
        {
            ReportTimeGrouping reportTimeGrouping = options.TimeGrouping.Grouping;
            return report.Infections.GroupBy(e => GetDate(e.ActionTime.Value, reportTimeGrouping),
                                             GetDateTimeComparer(reportTimeGrouping)).ToList();
        }

        /// <summary>
        /// Counts infections per risk after casting the stored value to the enum. Counts for risks
        /// outside the chart's five never reach a series, because only the series map is walked.
        /// </summary>
        private static Dictionary<Risk, int> GetRiskGroups(IEnumerable<Infection> grouping)
        {
            return grouping.GroupBy(e => (Risk)e.Risk).ToDictionary(e => e.Key, e => e.Count());
        }

        /// <summary>
        /// Supplies the equality that puts two dates in the same bucket. An unlisted grouping
        /// compares by day.
        /// </summary>
        private static IEqualityComparer<DateTime> GetDateTimeComparer(ReportTimeGrouping grouping)
        {
            switch (grouping)
            {
                case ReportTimeGrouping.Day:
                    return DateTimeComparer.DayComparer;
                case ReportTimeGrouping.Week:
                    return DateTimeComparer.WeekComparer;
                case ReportTimeGrouping.Month:
                    return DateTimeComparer.MonthComparer;
                case ReportTimeGrouping.Year:
                    return DateTimeComparer.YearComparer;
            }
            return DateTimeComparer.DayComparer;
        }

        private static DateTimeIntervalType GetIntervalType(ReportTimeGrouping grouping)
        {
            switch (grouping)
            {
                case ReportTimeGrouping.Day:
                    return DateTimeIntervalType.Days;
                case ReportTimeGrouping.Week:
                    return DateTimeIntervalType.Weeks;
                case ReportTimeGrouping.Month:
                    return DateTimeIntervalType.Months;
                case ReportTimeGrouping.Year:
                    return DateTimeIntervalType.Years;
            }

            return DateTimeIntervalType.Days;
        }
    }
}
