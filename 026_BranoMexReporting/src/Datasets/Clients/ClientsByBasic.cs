using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BranoMex.Reporting.Datasets.Clients
{
    /// <summary>
    /// Shared count columns for grouped clients: the infections of the group's computers in the
    /// three windows, then the number of computers as Total.
    /// </summary>
    public abstract class ClientsByBasic : GroupByColumn<ClientsBasicEntity>
    {
        [ReportDataSet(1, "Infections last day", 120)]
        public int InfectionsLastDay { get; set; }

        [ReportDataSet(2, "Infections last week", 120)]
        public int InfectionsLastWeek { get; set; }

        [ReportDataSet(3, "Infections last month", 120)]
        public int InfectionsLastMonth { get; set; }

        [ReportDataSet(4, "Total", 120)]
        public int Total { get; set; }

        public override DataRow SetUpNewRowValues(DataRow newRow, IEnumerable<ClientsBasicEntity> grouping, object value)
        {
            var array = grouping.ToArray();
            newRow["InfectionsLastDay"] = array.Sum(c => c.InfectionsLastDay);
            newRow["InfectionsLastWeek"] = array.Sum(c => c.InfectionsLastWeek);
            newRow["InfectionsLastMonth"] = array.Sum(c => c.InfectionsLastMonth);
            newRow["Total"] = array.Length;
            return newRow;
        }
    }
}
