using System;

namespace BranoMex.Reporting.Datasets
{
    /// <summary>
    /// One chart point: the count of one series at one date. Date and SeriesName form the key that
    /// AddDataRows sums into; the attributes name the chart's argument, series and value members.
    /// </summary>
    public class ChartBasicEntity
    {
        [ReportDataSet(0, true, "Date", false, true, false)]
        public DateTime Date { get; set; }

        [ReportDataSet(1, false, "Count", false, false, true)]
        public int Count { get; set; }

        [ReportDataSet(2, true, "SeriesName", true, false, false)]
        public string SeriesName { get; set; }
    }
}
