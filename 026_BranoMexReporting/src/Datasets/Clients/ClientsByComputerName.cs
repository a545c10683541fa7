using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BranoMex.Common.Extensions;

namespace BranoMex.Reporting.Datasets.Clients
{
    /// <summary>
    /// One row per computer with its details, as the clients tables of the notification reports
    /// show them. Dates are plain DateTime columns (a DataTable holds no nullable column); a date
    /// that never happened stays empty.
    /// </summary>
    public class ClientsByComputerName : GroupByColumn<ClientsBasicEntity>
    {
        [ReportDataSet(0, "Computer name", 150)]
        public string ComputerName { get; set; }

        [ReportDataSet(1, 90)]
        public string IP { get; set; }

        [ReportDataSet(2, "Domain", 120)]
        public string Domain { get; set; }

        [ReportDataSet(3, "Operation system", 120)]
        public string OperationSystem { get; set; }

        [ReportDataSet(4, "Managed", 120)]
        public string ConnectionStatus { get; set; }

        [ReportDataSet(5, "Version", 120)]
        public string Version { get; set; }

        [ReportDataSet(6, "License", 120)]
        public string License { get; set; }

        [ReportDataSet(7, "Protection", 120)]
        public string Protection { get; set; }

        [ReportDataSet(8, "Computer policy", 120)]
        public string MemberOfGroup { get; set; }

        [ReportDataSet(9, "Infections last day", 120)]
        public int InfectionsLastDay { get; set; }

        [ReportDataSet(10, "Infections last week", 120)]
        public int InfectionsLastWeek { get; set; }

        [ReportDataSet(11, "Infections last month", 120)]
        public int InfectionsLastMonth { get; set; }

        [ReportDataSet(12, "Last connected", 120)]
        public DateTime LastConnected { get; set; }

        [ReportDataSet(13, "Last update", 120)]
        public DateTime LastUpdate { get; set; }

        [ReportDataSet(14, "Last scan", 120)]
        public DateTime LastScan { get; set; }

        [ReportDataSet(15, "Last alert", 120)]
        public DateTime LastMalwareDetection { get; set; }

        [ReportDataSet(16, "Last user", 120)]
        public string LastUser { get; set; }

        [ReportDataSet(17, "User permissions", 120)]
        public string LastUserGroup { get; set; }

        [ReportDataSet(18, "Status", 120)]
        public string StatusText { get; set; }

        [ReportDataSet(19, "Issues", 120)]
        public string Issues { get; set; }

        public override DataRow SetUpNewRowValues(DataRow newRow, IEnumerable<ClientsBasicEntity> grouping, object value)
        {
            // Computer names are unique, so the group holds the one computer whose details fill
            // the row; every other column has the name of a ClientsBasicEntity property.
            var computer = grouping.First();
            newRow["ComputerName"] = value;
            foreach (DataColumn column in newRow.Table.Columns)
            {
                if (column.ColumnName != "ComputerName")
                {
                    newRow[column] = computer.GetValueByPropertyName(column.ColumnName) ?? DBNull.Value;
                }
            }
            return newRow;
        }
    }
}
