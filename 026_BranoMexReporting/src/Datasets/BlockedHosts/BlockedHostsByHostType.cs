/*
 * Groups blocked hosts by host type, producing only two columns: a localized type name and the
 * group size. It derives from GroupByColumn directly rather than BlockedHostsByBasic, so the
 * per-type count columns are not added.
 */
using System.Collections.Generic;
using System.Linq;
using BranoMex.Common;

namespace BranoMex.Reporting.Datasets.BlockedHosts
{
    public class BlockedHostsByHostType : GroupByColumn<BlockedHostsBasicEntity>
    {
        [ReportDataSet(1, "Host type", 300)]
        public string HostTypeString { get; set; }

        [ReportDataSet(2, "Total", 120)]
        public int Total { get; set; }

        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<BlockedHostsBasicEntity> grouping, object value)
        {
            var array = grouping.ToArray();
            newRow["HostTypeString"] = GetLocalizedString(value);
            newRow["Total"] = array.Length;
            return newRow;
        }

        /// <summary>
        /// value must unbox to int, or the cast throws InvalidCastException. The resulting number
        /// is passed to ReportLocalizer to get the display text.
        /// </summary>
        public override string GetLocalizedString(object value)
        {
            return ReportLocalizer.GetLocalizedBlockedHostType((int) value);
        }
    }
}
