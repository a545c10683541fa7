using System;
using System.Collections.Generic;
using BranoMex.Contracts.Localization;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Reporting;
using DevExpress.Mvvm;
using Ralnetro.Tests.Contracts;

namespace Ralnetro.Tests.Reporting
{
    /// <summary>
    /// Records of two computers (ALPHA-PC and BETA-PC) on two days of a week; a third computer
    /// (GAMMA-PC) has none. Each record kind splits in two on every value a report groups by.
    /// </summary>
    internal static class ReportTestData
    {
        public static readonly DateTime Start = new DateTime(2024, 3, 1);
        /// <summary>
        /// The last second of the seventh day, so a record at any time on that day still falls in
        /// the range.
        /// </summary>
        public static readonly DateTime End = new DateTime(2024, 3, 7, 23, 59, 59);

        /// <summary>
        /// Several test classes call RegisterLocalizer, possibly in parallel; the lock and the null
        /// check on _tools make the registration happen once per test run.
        /// </summary>
        private static readonly object Sync = new object();
        private static TestTools _tools;

        /// <summary>
        /// The report columns read their titles through the IReportLocalizer of the default
        /// service container, once, so it is registered before any report type is used.
        /// </summary>
        public static void RegisterLocalizer()
        {
            lock (Sync)
            {
                // Later calls return here, so the first registered localizer stays for the whole
                // run.
                if (_tools != null) { return; }
                _tools = new TestTools("RalnetroReportingTests");
                var localizer = new ReportLocalizer(_tools);
                ServiceContainer.Default.RegisterService(localizer);
            }
        }

        // The first two records are ALPHA-PC's (day 1 and day 2), the last two BETA-PC's (day 2).
        private static readonly long[] ComputerIds = { 1, 1, 2, 2 };
        /// <summary>
        /// Start is midnight of day 0, so one record falls on day 1 and three on day 2. The line
        /// chart and the Date grouping depend on that 1 and 3 split.
        /// </summary>
        private static readonly DateTime[] Dates = { Start.AddDays(1).AddHours(10), Start.AddDays(2).AddHours(9), Start.AddDays(2).AddHours(15), Start.AddDays(2).AddHours(16) };

        public static List<ReportGridComputer> Computers()
        {
            return new List<ReportGridComputer>
            {
                new ReportGridComputer { ID = 1, Name = "ALPHA-PC", IP = "10.0.0.1", Domain = "corp", OperationSystem = "Windows 10", ConnectionStatus = "Online", Version = "5.1", License = "Full", Protection = "Protected", MemberOfGroup = "Default", LastUserGroup = "Administrators", Issues = "None", LastUser = "alice", InfectionsLastDay = 1, LastScan = Start.AddDays(1) },
                new ReportGridComputer { ID = 2, Name = "BETA-PC", IP = "10.0.0.2", Domain = "corp", OperationSystem = "Windows 10", ConnectionStatus = "Online", Version = "5.1", License = "Full", Protection = "Protected", MemberOfGroup = "Default", LastUserGroup = "Administrators", Issues = "None", LastUser = "bob" },
                new ReportGridComputer { ID = 3, Name = "GAMMA-PC", IP = "10.0.0.3", Domain = "lab", OperationSystem = "Windows 11", ConnectionStatus = "Offline", Version = "5.2", License = "Trial", Protection = "Not protected", MemberOfGroup = "Servers", LastUserGroup = "Users", Issues = "Trial license", LastUser = "carol" },
            };
        }

        /// <summary>
        /// Pairs record i with ComputerIds[i] and Dates[i], so both arrays must keep the same
        /// length. Any ComputerId or ActionTime set by make is overwritten here.
        /// </summary>
        private static List<object> Make(Func<int, ReportEntity> make)
        {
            var result = new List<object>();
            for (var i = 0; i < ComputerIds.Length; i++)
            {
                var entity = make(i);
                entity.ComputerId = ComputerIds[i];
                entity.ActionTime = Dates[i];
                result.Add(entity);
            }
            return result;
        }

        public static List<object> Infections()
        {
            // Records 0 and 1 differ from records 2 and 3 in Name, Risk and the
            // deleted/quarantined flags, so each grouping gives two groups of two.
            return Make(i => new Infection
            {
                InfectionId = i + 1,
                Name = i < 2 ? "Trojan.Agent" : "Worm.Autorun",
                Risk = i < 2 ? 2 : 0,
                Data = @"C:\Users\Public\file" + i + ".exe",
                IsDeleted = i < 2,
                IsQuarantined = i >= 2
            });
        }

        public static List<object> BlockedHosts()
        {
            // Only Type splits the hosts; Event is 2 for every record, so grouping by Event would
            // give a single group.
            return Make(i => new BlockedHost { BlockedHostId = i + 1, Name = "bad" + i + ".example", Type = i < 2 ? 0 : 1, Event = 2, Data = "browser.exe" });
        }

        public static List<object> BehaviorBlockers()
        {
            return Make(i => new BehaviorBlocker { BehaviorBlockerId = i + 1, Type = i < 2 ? 0 : 2, Event = i < 2 ? 1 : 2, Data = @"C:\Temp\tool" + i + ".exe" });
        }

        public static List<object> Issues()
        {
            return Make(i => new Issue { IssueId = i + 1, IssueCodes = i < 2 ? IssueType.NotManaged : IssueType.TrialLicense });
        }

        public static List<object> Updates()
        {
            return Make(i => new EamUpdateInfo { EamUpdateId = i + 1, Success = i < 2 });
        }

        public static List<ReportEntity> AsEntities(List<object> items)
        {
            // Throws InvalidCastException if an item is not a ReportEntity.
            return items.ConvertAll(i => (ReportEntity)i);
        }
    }
}
