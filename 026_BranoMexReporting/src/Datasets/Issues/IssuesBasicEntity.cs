using BranoMex.Entities.FriendlyProperties;

namespace BranoMex.Reporting.Datasets.Issues
{
    /// <summary>
    /// One issue of a computer; IssueType has no column, only its text.
    /// </summary>
    public class IssuesBasicEntity : ReportBasicEntity, IIssue
    {
        public IssueType IssueType { get; set; }

        [ReportDataSet(5, "Issue type", 200)]
        public string IssueTypeString { get; set; }
    }
}
