using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BranoMex.Reporting.Datasets.Quarantine
{
    /// <summary>
    /// One row per risk level with its display name and how many removed detections had it; the key
    /// is a Risk value.
    /// </summary>
    public class QuarantinesByRiskLevel : GroupByColumn<QuarantineBasicEntity>
    {
        [ReportDataSet(0, "Risk level", 200)]
        public string RiskLevelString { get; set; }

        [ReportDataSet(1, "Total", 120)]
        public int Total { get; set; }

        public override DataRow SetUpNewRowValues(DataRow newRow, IEnumerable<QuarantineBasicEntity> grouping, object value)
        {
            newRow["RiskLevelString"] = GetLocalizedString(value);
            newRow["Total"] = grouping.Count();
            return newRow;
        }

        public override string GetLocalizedString(object value)
        {
            return ReportLocalizer.GetLocalizedRiskLevel((int)value);
        }
    }
}
