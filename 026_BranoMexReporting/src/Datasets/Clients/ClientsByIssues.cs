using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.Clients
{
    /// <summary>
    /// Output row for clients grouped by their issues text.
    /// </summary>
    public class ClientsByIssues : ClientsByBasic
    {
        [ReportDataSet(0, "Issues", 200)]
        public string Issues { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<ClientsBasicEntity> grouping, object value)
        {
            newRow["Issues"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
