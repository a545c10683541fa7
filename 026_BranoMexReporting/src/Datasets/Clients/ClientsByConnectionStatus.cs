using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.Clients
{
    /// <summary>
    /// Output row for clients grouped by connection state, under the detail column's caption
    /// "Managed".
    /// </summary>
    public class ClientsByConnectionStatus : ClientsByBasic
    {
        [ReportDataSet(0, "Managed", 200)]
        public string ConnectionStatus { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<ClientsBasicEntity> grouping, object value)
        {
            newRow["ConnectionStatus"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
