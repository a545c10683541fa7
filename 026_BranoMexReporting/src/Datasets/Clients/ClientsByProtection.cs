/*
 * Groups client rows by protection. The group key is written into the Protection column at index
 * 0, then the base implementation's result for the row is returned.
 */
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.Clients
{
    public class ClientsByProtection : ClientsByBasic
    {
        [ReportDataSet(0, 200)]
        public string Protection { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<ClientsBasicEntity> grouping, object value)
        {
            newRow["Protection"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
