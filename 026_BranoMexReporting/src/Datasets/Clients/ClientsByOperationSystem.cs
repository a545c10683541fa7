/*
 * Groups client rows by operation system, using a column captioned "Operating system". The key is
 * stored first, and then the base implementation handles the rest of the row.
 */
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.Clients
{
    public class ClientsByOperationSystem : ClientsByBasic
    {
        [ReportDataSet(0, "Operating system", 200)]
        public string OperationSystem { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<ClientsBasicEntity> grouping, object value)
        {
            newRow["OperationSystem"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
