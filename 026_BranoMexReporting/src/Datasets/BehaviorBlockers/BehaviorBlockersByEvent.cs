/*
 * Groups behavior-blocker counts by event. The key passed as value goes into the Event column at
 * index 0, and the base class then fills the per-type counts and Total.
 */
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.BehaviorBlockers
{
    public class BehaviorBlockersByEvent : BehaviorBlockersByBasic
    {
        [ReportDataSet(0, 120)]
        public string Event { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<BehaviorBlockersBasicEntity> grouping, object value)
        {
            newRow["Event"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
