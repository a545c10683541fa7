using System;
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.Issues
{
    /// <summary>
    /// Issues grouped by computer; the key takes position 0 before the counts.
    /// </summary>
    public class IssuesByComputerName : IssuesByBasic
    {
        [ReportDataSet(0, "Computer name", 150)]
        public string ComputerName { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<IssuesBasicEntity> grouping, object value)
        {
            // Column name must match the ComputerName property name.
            newRow["ComputerName"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
