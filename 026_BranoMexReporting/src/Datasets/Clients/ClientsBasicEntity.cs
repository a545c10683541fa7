/*
 * Client entity for reports, exposing one computer's details as numbered columns 5 through 26. ID
 * and Name carry no ReportDataSet attribute. They are aliases over members of the
 * ReportBasicEntity base, Id and ComputerName, and through them the class also serves as an
 * IGridComputer. GetId is overridden so the entity identifies itself by ComputerId.
 */
using System;
using BranoMex.Client;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Db;

namespace BranoMex.Reporting.Datasets.Clients
{
    public class ClientsBasicEntity : ReportBasicEntity, IGridComputer
    {
        /// <summary>
        /// The identifier reported for a client is the inherited ComputerId rather than Id, which
        /// the ID property below wraps.
        /// </summary>
        public override long GetId()
        {
            return ComputerId;
        }

        /// <summary>
        /// The getter casts the inherited Id to int, and the setter stores the int straight back
        /// into Id.
        /// </summary>
        public int ID
        {
            get { return (int)Id; }
            set { Id = value; }
        }

        /// <summary>
        /// Reads and writes the inherited ComputerName, so setting Name or ComputerName changes the
        /// same value.
        /// </summary>
        public string Name
        {
            get { return ComputerName; }
            set { ComputerName = value; }
        }

        [ReportDataSet(5, "Domain", 120)]
        public string Domain { get; set; }

        [ReportDataSet(6, "Operation system", 120)]
        public string OperationSystem { get; set; }

        [ReportDataSet(7, "Managed", 120)]
        public string ConnectionStatus { get; set; }

        [ReportDataSet(8, "Version", 120)]
        public string Version { get; set; }

        [ReportDataSet(9, "License", 120)]
        public string License { get; set; }

        [ReportDataSet(10, "Protection", 120)]
        public string Protection { get; set; }

        [ReportDataSet(11, "Computer policy", 120)]
        public string MemberOfGroup { get; set; }

        [ReportDataSet(12, "Infections last day", 120)]
        public int InfectionsLastDay { get; set; }

        [ReportDataSet(13, "Infections last week", 120)]
        public int InfectionsLastWeek { get; set; }

        [ReportDataSet(14, "Infections last month", 120)]
        public int InfectionsLastMonth { get; set; }

        /// <summary>
        /// These four timestamps are nullable, so a client can lack any of them, and the report
        /// column may then hold no date.
        /// </summary>
        [ReportDataSet(15, "Last connected", 120)]
        public DateTime? LastConnected { get; set; }

        [ReportDataSet(16, "Last update", 120)]
        public DateTime? LastUpdate { get; set; }

        [ReportDataSet(17, "Last scan", 120)]
        public DateTime? LastScan { get; set; }

        [ReportDataSet(18, "Last alert", 120)]
        public DateTime? LastMalwareDetection { get; set; }

        [ReportDataSet(19, "Last user", 120)]
        public string LastUser { get; set; }

        [ReportDataSet(20, "User permissions", 120)]
        public string LastUserGroup { get; set; }

        [ReportDataSet(21, "Status", 120)]
        public string StatusText { get; set; }

        [ReportDataSet(22, "Issues", 120)]
        public string Issues { get; set; }

        /// <summary>
        /// The only bool column here; the other status-style columns are held as strings.
        /// </summary>
        [ReportDataSet(23, "Edited settings", 120)]
        public bool EditedSettings { get; set; }

        [ReportDataSet(24, "Surf protection", 120)]
        public string SurfProtection { get; set; }

        [ReportDataSet(25, "File guard", 120)]
        public string FileGuard { get; set; }

        [ReportDataSet(26, "Behavior blocker", 120)]
        public string BehaviorBlocker { get; set; }
    }
}
