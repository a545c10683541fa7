/*
 * Holds one blocked-host record for reports. HostType keeps the enum without a ReportDataSet
 * attribute, while HostTypeString is the column captioned "Type", numbered 7 among the columns 5
 * to 8.
 */
using System;
using BranoMex.Interop;

namespace BranoMex.Reporting.Datasets.BlockedHosts
{
    public class BlockedHostsBasicEntity : ReportBasicEntity, IBlockedHost
    {
        [ReportDataSet(5, 120)]
        public string Name { get; set; }

        [ReportDataSet(6, 500)]
        public string Application { get; set; }

        public BlockedHostType HostType { get; set; }

        [ReportDataSet(7, "Type", 120)]
        public string HostTypeString { get; set; }

        [ReportDataSet(8, 120)]
        public string Event { get; set; }
    }
}
