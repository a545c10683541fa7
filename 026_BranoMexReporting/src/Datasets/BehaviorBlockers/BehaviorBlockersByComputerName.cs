/*
 * Puts the group key into the computer-name column of a grouped row, then hands the row to the
 * BehaviorBlockersByBasic base, which fills the remaining columns.
 */
using System.Data;

namespace BranoMex.Reporting.Datasets.BehaviorBlockers
{
    public class BehaviorBlockersByComputerName : BehaviorBlockersByBasic
    {
        [ReportDataSet(0, "Computer Name", 120)]
        public string ComputerName { get; set; }

        public override DataRow SetUpNewRowValues(DataRow newRow, System.Collections.Generic.IEnumerable<BehaviorBlockersBasicEntity> grouping, object value)
        {
            newRow["ComputerName"] = value;

            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
