using System;
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.Infections
{
    /// <summary>
    /// Infections grouped by found date; the key holds the day.
    /// </summary>
    public class InfectionsByDate : InfectionsByBasic
    {
        [ReportDataSet(0, "Found date", 120)]
        public DateTime Date { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<InfectionsBasicEntity> grouping, object value)
        {
            // Column name must match the Date property name.
            newRow["Date"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
