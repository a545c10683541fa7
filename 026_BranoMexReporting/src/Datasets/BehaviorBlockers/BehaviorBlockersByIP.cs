/*
 * Groups behavior-blocker counts by IP. The key passed as value is written to the IP column at
 * index 0, and the base class then adds the type counts and Total.
 */
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.BehaviorBlockers
{
    public class BehaviorBlockersByIP : BehaviorBlockersByBasic
    {
        [ReportDataSet(0, 120)]
        public string IP { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<BehaviorBlockersBasicEntity> grouping, object value)
        {
            newRow["IP"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
