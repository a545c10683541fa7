/*
 * Groups client rows by member group, using a column captioned "Computer policy". The group key is
 * stored there before the base implementation fills the row.
 */
using System.Collections.Generic;

namespace BranoMex.Reporting.Datasets.Clients
{
    public class ClientsByMemberOfGroup : ClientsByBasic
    {
        [ReportDataSet(0, "Computer policy", 200)]
        public string MemberOfGroup { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<ClientsBasicEntity> grouping, object value)
        {
            newRow["MemberOfGroup"] = value;
            return base.SetUpNewRowValues(newRow, grouping, value);
        }
    }
}
