/*
 * Groups client rows by license. It writes the group key into the License column at index 0, then
 * returns what the base implementation produces for the row.
 */
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.Clients
{
    public class ClientsByLicense : ClientsByBasic
    {
        [ReportDataSet(0, 200)]
        public string License { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<ClientsBasicEntity> grouping, object value)
        {
            newRow["License"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
