using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BranoMex.Reporting.Datasets.Quarantine
{
    /// <summary>
    /// Shared count columns for removed detections, under the names the notification reports bind:
    /// IsDeleted and IsQuarantined count the deleted and the quarantined ones, TotalFound the
    /// group.
    /// </summary>
    public abstract class QuarantinesByBasic : GroupByColumn<QuarantineBasicEntity>
    {
        [ReportDataSet(1, "Infections deleted", 120)]
        public int IsDeleted { get; set; }

        [ReportDataSet(2, "Infections quarantined", 120)]
        public int IsQuarantined { get; set; }

        [ReportDataSet(3, "Total found", 120)]
        public int TotalFound { get; set; }

        public override DataRow SetUpNewRowValues(DataRow newRow, IEnumerable<QuarantineBasicEntity> grouping, object value)
        {
            var array = grouping.ToArray();
            newRow["IsDeleted"] = array.Count(r => r.IsDeleted);
            newRow["IsQuarantined"] = array.Count(r => r.IsQuarantined);
            newRow["TotalFound"] = array.Length;
            return newRow;
        }
    }
}
