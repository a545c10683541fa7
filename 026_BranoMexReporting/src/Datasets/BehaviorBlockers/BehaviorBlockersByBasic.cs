/*
 * Builds one report row from a group of behavior-blocker entities, counting how many entities have
 * each of 22 BehaviorBlockerType values and adding an overall Total. This abstract class supplies
 * only the count columns. Each concrete subclass adds its own key column, writes the group key
 * into it, and then calls this SetUpNewRowValues to fill in the counts. Values are written to
 * DataRow columns addressed by string literals that repeat the property names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Common;
using BranoMex.Entities.Db.System;
using BranoMex.Interop;

namespace BranoMex.Reporting.Datasets.BehaviorBlockers
{
    /// <summary>
    /// Abstract because it has no column for the group key; the Date, Event and IP subclasses each
    /// supply one at attribute index 0.
    /// </summary>
    public abstract class BehaviorBlockersByBasic : GroupByColumn<BehaviorBlockersBasicEntity>
    {
        /// <summary>
        /// Each count property carries its BehaviorBlockerType in the attribute and a leading
        /// number from 1 to 22, after the subclasses' key column at 0 and before Total at 23.
        /// </summary>
        [ReportDataSet(1, BehaviorBlockerType.Worm, 120)]
        public int WormsCount { get; set; }

        [ReportDataSet(2, BehaviorBlockerType.Dialer, 120)]
        public int DialersCount { get; set; }

        [ReportDataSet(3, BehaviorBlockerType.Backdoor, 120)]
        public int BackdoorsCount { get; set; }

        [ReportDataSet(4, BehaviorBlockerType.Hijacker, 120)]
        public int HijackersCount { get; set; }

        [ReportDataSet(5, BehaviorBlockerType.Inject, 120)]
        public int InjectsCount { get; set; }

        [ReportDataSet(6, BehaviorBlockerType.Downloader, 120)]
        public int DownloadersCount { get; set; }

        [ReportDataSet(7, BehaviorBlockerType.Spyware, 120)]
        public int SpywaresCount { get; set; }

        [ReportDataSet(8, BehaviorBlockerType.Service, 120)]
        public int ServicesCount { get; set; }

        [ReportDataSet(9, BehaviorBlockerType.Keylogger, 120)]
        public int KeyloggersCount { get; set; }

        [ReportDataSet(10, BehaviorBlockerType.Startup, 120)]
        public int StartupsCount { get; set; }

        [ReportDataSet(11, BehaviorBlockerType.HiddenInstall, 120)]
        public int HiddenInstallsCount { get; set; }

        [ReportDataSet(12, BehaviorBlockerType.Virus, 120)]
        public int VirusesCount { get; set; }

        [ReportDataSet(13, BehaviorBlockerType.Hosts, 120)]
        public int HostsCount { get; set; }

        [ReportDataSet(14, BehaviorBlockerType.Rootkit, 120)]
        public int RootkitsCount { get; set; }

        [ReportDataSet(15, BehaviorBlockerType.BrowserSettings, 120)]
        public int BrowserSettingsCount { get; set; }

        [ReportDataSet(16, BehaviorBlockerType.Debbuger, 120)]
        public int DebbugersCount { get; set; }

        [ReportDataSet(17, BehaviorBlockerType.RemoteControl, 120)]
        public int RemoteControlsCount { get; set; }

        [ReportDataSet(18, BehaviorBlockerType.DirectDiskAccess, 120)]
        public int DirectDiskAccessesCount { get; set; }

        [ReportDataSet(19, BehaviorBlockerType.SystemPolices, 120)]
        public int SystemPolicesesCount { get; set; }

        [ReportDataSet(20, BehaviorBlockerType.Exploit, 120)]
        public int ExploitsCount { get; set; }

        [ReportDataSet(21, BehaviorBlockerType.CryptoMalware, 120)]
        public int CryptoMalwaresCount { get; set; }

        /// <summary>
        /// Unlike the others, this property has no "Count" suffix, and its DataRow key below is
        /// "HardeningFirewall" to match.
        /// </summary>
        [ReportDataSet(22, BehaviorBlockerType.HardeningFirewall, 120)]
        public int HardeningFirewall { get; set; }

        [ReportDataSet(23, "Total", 120)]
        public int Total { get; set; }

        /// <summary>
        /// Called once per group: grouping holds that group's entities and value holds its key.
        /// This base ignores value because subclasses write it into their own column before
        /// delegating here.
        /// </summary>
        public override System.Data.DataRow SetUpNewRowValues(System.Data.DataRow newRow, IEnumerable<BehaviorBlockersBasicEntity> grouping, object value)
        {
            // The group is materialized once, so the 22 Count passes and Length all read the same
            // in-memory snapshot rather than re-enumerating a possibly lazy sequence. An empty
            // group yields zero in every column.
            var array = grouping.ToArray();

            // Each key must name a column of newRow's table, because DataRow throws
            // ArgumentException for an unknown name. Renaming a property therefore means changing
            // its string here too. Example: 3 Worm and 1 Virus entities give WormsCount 3,
            // VirusesCount 1 and 0 in every other count.
            newRow["WormsCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.Worm);
            newRow["DialersCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.Dialer);
            newRow["BackdoorsCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.Backdoor);
            newRow["HijackersCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.Hijacker);
            newRow["InjectsCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.Inject);
            newRow["DownloadersCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.Downloader);
            newRow["SpywaresCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.Spyware);
            newRow["ServicesCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.Service);
            newRow["KeyloggersCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.Keylogger);
            newRow["StartupsCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.Startup);
            newRow["HiddenInstallsCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.HiddenInstall);
            newRow["VirusesCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.Virus);
            newRow["HostsCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.Hosts);
            newRow["RootkitsCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.Rootkit);
            newRow["BrowserSettingsCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.BrowserSettings);
            newRow["DebbugersCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.Debbuger);
            newRow["RemoteControlsCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.RemoteControl);
            newRow["DirectDiskAccessesCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.DirectDiskAccess);
            newRow["SystemPolicesesCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.SystemPolices);
            newRow["ExploitsCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.Exploit);
            newRow["CryptoMalwaresCount"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.CryptoMalware);
            newRow["HardeningFirewall"] = array.Count(r => r.BehaviorBlockerType == BehaviorBlockerType.HardeningFirewall);
            // Total is the group size, not the sum of the columns above, so it equals that sum
            // only when every entity's type is one of the 22 counted values. In the example above
            // it is 4.
            newRow["Total"] = array.Length;
            return newRow;
        }
    }
}
