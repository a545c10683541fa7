/*
 * Builds one summary row per behavior-blocker type from a group of basic entities. The row holds
 * the localized type name, taken from the group key, and the number of records in the group.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BranoMex.Reporting.Datasets.BehaviorBlockers
{
    public class BehaviorBlockersByBehaviorBlockerType : GroupByColumn<BehaviorBlockersBasicEntity>
    {
        [ReportDataSet(0, "Behavior blocker type", 200)]
        public string BehaviorBlockerTypeString { get; set; }

        [ReportDataSet(1, "Total", 120)]
        public int Total { get; set; }

        public override DataRow SetUpNewRowValues(DataRow newRow, IEnumerable<BehaviorBlockersBasicEntity> grouping, object value)
        {
            // ToArray reads the group once, so Length gives the record count.
            var blockers = grouping.ToArray();
            newRow["BehaviorBlockerTypeString"] = GetLocalizedString(value);
            newRow["Total"] = blockers.Length;
            return newRow;
        }

        public override string GetLocalizedString(object value)
        {
            // The boxed key is unboxed as int, so it must be a boxed int or an int-based enum; any
            // other boxed type throws.
            return ReportLocalizer.GetLocalizedBehaviorBlockerType((int)value);
        }
    }
}
