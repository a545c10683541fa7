using System;
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.Infections
{
    /// <summary>
    /// Infections grouped by what was done with the file.
    /// </summary>
    public class InfectionsByEvent : InfectionsByBasic
    {
        [ReportDataSet(0, 120)]
        public string Event { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<InfectionsBasicEntity> grouping, object value)
        {
            // Column name must match the Event property name.
            newRow["Event"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
