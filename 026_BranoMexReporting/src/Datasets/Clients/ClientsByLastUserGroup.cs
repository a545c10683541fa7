/*
 * Groups client rows by last user group, using a column captioned "User permissions". The key goes
 * there before the row is handed to the base implementation.
 */
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.Clients
{
    public class ClientsByLastUserGroup : ClientsByBasic
    {
        [ReportDataSet(0, "User permissions", 200)]
        public string LastUserGroup { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<ClientsBasicEntity> grouping, object value)
        {
            newRow["LastUserGroup"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
