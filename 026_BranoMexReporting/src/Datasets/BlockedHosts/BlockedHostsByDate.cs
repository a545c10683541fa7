/*
 * Groups blocked-host counts by date. The group key passed as value fills the Date column at index
 * 1 before the base class adds the four host-type counts and Total.
 */
using System;
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.BlockedHosts
{
    public class BlockedHostsByDate : BlockedHostsByBasic
    {
        [ReportDataSet(1, "Found date", 120)]
        public DateTime Date { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<BlockedHostsBasicEntity> grouping, object value)
        {
            newRow["Date"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
