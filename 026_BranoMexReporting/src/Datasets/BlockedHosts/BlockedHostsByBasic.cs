/*
 * Builds one report row from a group of blocked-host entities, counting the entities of each of
 * four BlockedHostType values plus a Total of the whole group. Subclasses write the group key into
 * a column numbered 1 and then call this method, which is why the count attributes start at 2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Common;
using BranoMex.Entities.Db.System;
using BranoMex.Interop;

namespace BranoMex.Reporting.Datasets.BlockedHosts
{
    public abstract class BlockedHostsByBasic : GroupByColumn<BlockedHostsBasicEntity>
    {
        [ReportDataSet(2, BlockedHostType.MalwareHost, 120)]
        public int MalwareHostsCount { get; set; }

        [ReportDataSet(3, BlockedHostType.PhishingHost, 120)]
        public int PhishingHostsCount { get; set; }

        [ReportDataSet(4, BlockedHostType.PupHost, 120)]
        public int PupHostsCount { get; set; }

        [ReportDataSet(5, BlockedHostType.UserOwn, 120)]
        public int UserOwnCount { get; set; }

        [ReportDataSet(6, "Total", 120)]
        public int Total { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<BlockedHostsBasicEntity> grouping, object value)
        {
            var array = grouping.ToArray();
            // Total is the group length, so it exceeds the sum of the four counts whenever an
            // entity has some other host type. Example: 2 MalwareHost and 1 UserOwn give counts of
            // 2, 0, 0, 1 and Total 3.
            newRow["Total"] = array.Length;
            newRow["MalwareHostsCount"] = GetCountByHostType(array, BlockedHostType.MalwareHost);
            newRow["PhishingHostsCount"] = GetCountByHostType(array, BlockedHostType.PhishingHost);
            newRow["PupHostsCount"] = GetCountByHostType(array, BlockedHostType.PupHost);
            newRow["UserOwnCount"] = GetCountByHostType(array, BlockedHostType.UserOwn);
            return newRow;
        }

        private static int GetCountByHostType(IEnumerable<BlockedHostsBasicEntity> array, BlockedHostType blockedHostType)
        {
            return array.Count(n => n.HostType == blockedHostType);
        }
    }
}
