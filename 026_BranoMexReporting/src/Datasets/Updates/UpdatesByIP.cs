using System;
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.Updates
{
    /// <summary>
    /// Updates grouped by address; the key column is 90 wide.
    /// </summary>
    public class UpdatesByIP : UpdatesByBasic
    {
        [ReportDataSet(0, 90)]
        public string IP { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<UpdatesBasicEntity> grouping, object value)
        {
            // Column name must match the IP property name.
            newRow["IP"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
