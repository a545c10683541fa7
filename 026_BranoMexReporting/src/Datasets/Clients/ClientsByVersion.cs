/*
 * Groups client rows by version. The key passed as value fills the Version column at index 0
 * before the row is passed to the base implementation.
 */
using System;
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.Clients
{
    public class ClientsByVersion : ClientsByBasic
    {
        [ReportDataSet(0, 200)]
        public string Version { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<ClientsBasicEntity> grouping, object value)
        {
            newRow["Version"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
