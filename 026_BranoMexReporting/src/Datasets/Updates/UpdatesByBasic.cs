using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BranoMex.Reporting.Datasets.Updates
{
    /// <summary>
    /// Shared count columns for updates: the successful and the failed runs, then the group size as
    /// Total.
    /// </summary>
    public abstract class UpdatesByBasic : GroupByColumn<UpdatesBasicEntity>
    {
        [ReportDataSet(1, "Successful", 120)]
        public int SuccessCount { get; set; }

        [ReportDataSet(2, "Failed", 120)]
        public int FailedCount { get; set; }

        [ReportDataSet(3, "Total", 120)]
        public int Total { get; set; }

        public override DataRow SetUpNewRowValues(DataRow newRow, IEnumerable<UpdatesBasicEntity> grouping, object value)
        {
            var array = grouping.ToArray();
            newRow["SuccessCount"] = array.Count(r => r.Success);
            newRow["FailedCount"] = array.Count(r => !r.Success);
            newRow["Total"] = array.Length;
            return newRow;
        }
    }
}
