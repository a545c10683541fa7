using System;
using BranoMex.Entities.Db.System;
using BranoMex.Reporting.Filter;

namespace BranoMex.Reporting.Datasets.Issues
{
    /// <summary>
    /// Issues report; the grouping chooses the output row type.
    /// </summary>
    public sealed class IssuesDataSet : ReportDataSet<Issue, IssuesBasicEntity, IssuesChartEntity>
    {
        public IssuesDataSet(DateTime startTime, DateTime endTime) : base(startTime, endTime)
        {
            // The report type is fixed for this class; the grouping changes only the output
            // entity.
            DataSetType = ReportType.Issues;
        }

        protected override void SetGroupBy(ReportGroupBy value)
        {
            // A grouping not listed keeps whatever output entity was set before.
            switch (value)
            {
                case ReportGroupBy.ComputerName:
                    // Each listed grouping gets a new entity instance, so no output entity is
                    // shared between data sets.
                    ReportOutputEntity = new IssuesByComputerName();
                    break;
                case ReportGroupBy.IP:
                    ReportOutputEntity = new IssuesByIP();
                    break;
                case ReportGroupBy.Date:
                    ReportOutputEntity = new IssuesByDate();
                    break;
                // IssueType is the grouping specific to issues; malware and risk groupings are not
                // handled here.
                case ReportGroupBy.IssueType:
                    ReportOutputEntity = new IssuesByIssueType();
                    break;
            }
        }
    }
}
