using System.Collections.Generic;
using System.Data;
using System.Linq;
using BranoMex.Interop;

namespace BranoMex.Reporting.Datasets.Infections
{
    /// <summary>
    /// Shared count columns for infections: one per main risk level, then the group size as Total.
    /// </summary>
    public abstract class InfectionsByBasic : GroupByColumn<InfectionsBasicEntity>
    {
        [ReportDataSet(1, Risk.High, 120)]
        public int HighRiskCount { get; set; }

        [ReportDataSet(2, Risk.Medium, 120)]
        public int MediumRiskCount { get; set; }

        [ReportDataSet(3, Risk.Low, 120)]
        public int LowRiskCount { get; set; }

        /// <summary>
        /// The group size, so detections of the other risk levels count here only.
        /// </summary>
        [ReportDataSet(4, "Total", 120)]
        public int Total { get; set; }

        public override DataRow SetUpNewRowValues(DataRow newRow, IEnumerable<InfectionsBasicEntity> grouping, object value)
        {
            var array = grouping.ToArray();
            newRow["HighRiskCount"] = array.Count(r => r.RiskLevel == Risk.High);
            newRow["MediumRiskCount"] = array.Count(r => r.RiskLevel == Risk.Medium);
            newRow["LowRiskCount"] = array.Count(r => r.RiskLevel == Risk.Low);
            newRow["Total"] = array.Length;
            return newRow;
        }
    }
}
