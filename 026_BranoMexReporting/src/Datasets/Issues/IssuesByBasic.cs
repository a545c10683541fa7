using System.Collections.Generic;
using System.Data;
using System.Linq;
using BranoMex.Entities.FriendlyProperties;

namespace BranoMex.Reporting.Datasets.Issues
{
    /// <summary>
    /// Shared count columns for issues: one per issue type, then the group size as Total. Issue
    /// types are bits, so an issue holding two of them counts in both columns.
    /// </summary>
    public abstract class IssuesByBasic : GroupByColumn<IssuesBasicEntity>
    {
        /// <summary>
        /// The column names written in SetUpNewRowValues must equal these property names; a DataRow
        /// indexer with an unknown column name throws.
        /// </summary>
        [ReportDataSet(1, IssueType.NotManaged, 120)]
        public int NotManagedCount { get; set; }

        [ReportDataSet(2, IssueType.ExpiredLicense, 120)]
        public int ExpiredLicenseCount { get; set; }

        [ReportDataSet(3, IssueType.TrialLicense, 120)]
        public int TrialLicenseCount { get; set; }

        [ReportDataSet(4, IssueType.InvalidLicense, 120)]
        public int InvalidLicenseCount { get; set; }

        [ReportDataSet(5, IssueType.MapReachedLicense, 120)]
        public int MapReachedLicenseCount { get; set; }

        [ReportDataSet(6, IssueType.UserDisabledPolicy, 120)]
        public int UserDisabledPolicyCount { get; set; }

        [ReportDataSet(7, IssueType.PolicyDisabled, 120)]
        public int PolicyDisabledCount { get; set; }

        [ReportDataSet(8, IssueType.InitialScanRequired, 120)]
        public int InitialScanRequiredCount { get; set; }

        [ReportDataSet(9, IssueType.InitialUpdateRequired, 120)]
        public int InitialUpdateRequiredCount { get; set; }

        [ReportDataSet(10, "Total", 120)]
        public int Total { get; set; }

        public override DataRow SetUpNewRowValues(DataRow newRow, IEnumerable<IssuesBasicEntity> grouping, object value)
        {
            // The array lets the grouping be enumerated once rather than once for each of the ten
            // counts.
            var array = grouping.ToArray();
            // The counts test flags rather than equality. An issue holding ExpiredLicense and
            // TrialLicense adds 1 to each column but only 1 to Total, so the column sums can
            // exceed Total.
            newRow["NotManagedCount"] = array.Count(r => r.IssueType.HasFlag(IssueType.NotManaged));
            newRow["ExpiredLicenseCount"] = array.Count(r => r.IssueType.HasFlag(IssueType.ExpiredLicense));
            newRow["TrialLicenseCount"] = array.Count(r => r.IssueType.HasFlag(IssueType.TrialLicense));
            newRow["InvalidLicenseCount"] = array.Count(r => r.IssueType.HasFlag(IssueType.InvalidLicense));
            newRow["MapReachedLicenseCount"] = array.Count(r => r.IssueType.HasFlag(IssueType.MapReachedLicense));
            newRow["UserDisabledPolicyCount"] = array.Count(r => r.IssueType.HasFlag(IssueType.UserDisabledPolicy));
            newRow["PolicyDisabledCount"] = array.Count(r => r.IssueType.HasFlag(IssueType.PolicyDisabled));
            newRow["InitialScanRequiredCount"] = array.Count(r => r.IssueType.HasFlag(IssueType.InitialScanRequired));
            newRow["InitialUpdateRequiredCount"] = array.Count(r => r.IssueType.HasFlag(IssueType.InitialUpdateRequired));
            // Total counts issues, not flags. An empty group gives 0 in every column.
            newRow["Total"] = array.Length;
            return newRow;
        }
    }
}
