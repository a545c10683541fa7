using System;
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.Infections
{
    /// <summary>
    /// Infections grouped by address; the key column is 90 wide.
    /// </summary>
    public class InfectionsByIP : InfectionsByBasic
    {
        [ReportDataSet(0, 90)]
        public string IP { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<InfectionsBasicEntity> grouping, object value)
        {
            // Column name must match the IP property name.
            newRow["IP"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
