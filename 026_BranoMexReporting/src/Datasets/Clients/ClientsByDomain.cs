/*
 * Groups client rows by domain. The group key is written to the Domain column at index 0, then the
 * row is passed to the base implementation, whose result is returned.
 */
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.Clients
{
    public class ClientsByDomain : ClientsByBasic
    {
        [ReportDataSet(0, 150)]
        public string Domain { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<ClientsBasicEntity> grouping, object value)
        {
            newRow["Domain"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
