using System;
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.Quarantine
{
    /// <summary>
    /// Removed detections grouped by malware name, the Name the MalwareName grouping reads.
    /// </summary>
    public class QuarantinesByName : QuarantinesByBasic
    {
        [ReportDataSet(0, "Malware name", 200)]
        public string Name { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<QuarantineBasicEntity> grouping, object value)
        {
            // Column name must match the Name property name.
            newRow["Name"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
