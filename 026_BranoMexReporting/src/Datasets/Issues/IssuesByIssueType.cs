using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BranoMex.Reporting.Datasets.Issues
{
    /// <summary>
    /// One row per issue type with its display name and how many issues had it; the key is an
    /// IssueType value.
    /// </summary>
    public class IssuesByIssueType : GroupByColumn<IssuesBasicEntity>
    {
        [ReportDataSet(0, "Issue type", 200)]
        public string IssueTypeString { get; set; }

        [ReportDataSet(1, "Total", 120)]
        public int Total { get; set; }

        public override DataRow SetUpNewRowValues(DataRow newRow, IEnumerable<IssuesBasicEntity> grouping, object value)
        {
            newRow["IssueTypeString"] = GetLocalizedString(value);
            newRow["Total"] = grouping.Count();
            return newRow;
        }

        public override string GetLocalizedString(object value)
        {
            return ReportLocalizer.GetLocalizedString((BranoMex.Entities.FriendlyProperties.IssueType)value);
        }
    }
}
