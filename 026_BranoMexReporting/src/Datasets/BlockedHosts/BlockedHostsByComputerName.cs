/*
 * Groups blocked-host counts by computer, with a "Clients" column at index 1. It stores the group
 * key there, then lets the base class add the per-type counts and Total.
 */
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.BlockedHosts
{
    public class BlockedHostsByComputerName : BlockedHostsByBasic
    {
        [ReportDataSet(1, "Clients", 150)]
        public string ComputerName { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<BlockedHostsBasicEntity> grouping, object value)
        {
            newRow["ComputerName"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
