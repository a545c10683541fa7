/*
 * Adds a leading Date column, at index 0, to the behavior-blocker type counts. The group key
 * passed as value is written there before the base class fills the counts and Total.
 */
using System;
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.BehaviorBlockers
{
    public class BehaviorBlockersByDate : BehaviorBlockersByBasic
    {
        [ReportDataSet(0, "Found Date", 120)]
        public DateTime Date { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<BehaviorBlockersBasicEntity> grouping, object value)
        {
            newRow["Date"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
