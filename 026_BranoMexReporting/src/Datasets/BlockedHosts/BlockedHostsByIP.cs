/*
 * Groups blocked-host counts by IP, using the IP column at index 1. It writes the group key there,
 * then calls the base class to add the type counts and Total.
 */
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.BlockedHosts
{
    public class BlockedHostsByIP : BlockedHostsByBasic
    {
        [ReportDataSet(1, 90)]
        public string IP { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<BlockedHostsBasicEntity> grouping, object value)
        {
            newRow["IP"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
