/*
 * Serializable record for one saved report filter: a name, grouping, report type, period and chart
 * type, two dates, and an IsFactory flag.
 */
using System;

namespace BranoMex.Reporting.Filter
{
    [Serializable]
    public class ReportFilterTile
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsFactory { get; set; }
        public ReportGroupBy GroupByFilter { get; set; }
        public ReportType ReportTypeFilter {get;set;}
        public ReportPeriod ReportPeriodFilter { get; set; }
        public ReportChartType ReportChartTypeFilter { get; set; }
        public DateTime Date1 { get; set; }
        public DateTime Date2 { get; set; }
    }
}
