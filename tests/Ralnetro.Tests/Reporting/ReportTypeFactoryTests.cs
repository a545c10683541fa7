using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BranoMex.Reporting;
using BranoMex.Reporting.Factories;
using BranoMex.Reporting.Filter;
using Xunit;

namespace Ralnetro.Tests.Reporting
{
    public class ReportTypeFactoryTests
    {
        /// <summary>
        /// Groupings offered for every record type, on top of each type's own.
        /// </summary>
        private static readonly ReportGroupBy[] Common = { ReportGroupBy.ComputerName, ReportGroupBy.IP, ReportGroupBy.Date };

        /// <summary>
        /// Each report type with its records and the groupings the report screen offers for it.
        /// </summary>
        public static IEnumerable<object[]> Cases()
        {
            yield return new object[] { ReportType.Issues, ReportGroupBy.IssueType };
            yield return new object[] { ReportType.BlockedHosts, ReportGroupBy.HostType };
            yield return new object[] { ReportType.BehaviorAlerts, ReportGroupBy.BehaviorBlockerType };
            yield return new object[] { ReportType.BehaviorAlerts, ReportGroupBy.Event };
            yield return new object[] { ReportType.Updates, ReportGroupBy.Success };
            foreach (var type in new[] { ReportType.Infections, ReportType.MalwareAlerts, ReportType.Quarantine })
            {
                yield return new object[] { type, ReportGroupBy.MalwareName };
                yield return new object[] { type, ReportGroupBy.RiskLevel };
            }
            yield return new object[] { ReportType.Infections, ReportGroupBy.Event };
            yield return new object[] { ReportType.MalwareAlerts, ReportGroupBy.Event };
            // Clients is absent here because it groups computers, not records; the last two tests
            // cover it.
            foreach (var type in new[] { ReportType.Issues, ReportType.BlockedHosts, ReportType.BehaviorAlerts, ReportType.Updates, ReportType.Infections, ReportType.MalwareAlerts, ReportType.Quarantine })
            {
                foreach (var groupBy in Common)
                {
                    yield return new object[] { type, groupBy };
                }
            }
        }

        /// <summary>
        /// The default branch also serves MalwareAlerts and Quarantine. Both read the same
        /// Infection records as Infections.
        /// </summary>
        private static List<object> Records(ReportType type)
        {
            switch (type)
            {
                case ReportType.Issues: return ReportTestData.Issues();
                case ReportType.BlockedHosts: return ReportTestData.BlockedHosts();
                case ReportType.BehaviorAlerts: return ReportTestData.BehaviorBlockers();
                case ReportType.Updates: return ReportTestData.Updates();
                default: return ReportTestData.Infections();
            }
        }

        /// <summary>
        /// The count column has a different name per report type; exactly one of these must be
        /// present, or Single throws.
        /// </summary>
        private static readonly string[] TotalColumns = { "Total", "MalwareCount", "TotalFound" };

        [Theory]
        [MemberData(nameof(Cases))]
        public void BuildsTheDataSetOfEachTypeAndGroupsItByEachOfItsGroupings(ReportType type, ReportGroupBy groupBy)
        {
            // Must run before CreateReportData, because the column titles are read through the
            // registered localizer.
            ReportTestData.RegisterLocalizer();
            var data = ReportTypeFactory.CreateReportData(type, ReportTestData.Start, ReportTestData.End);
            data.GroupBy = groupBy;
            data.LoadData(Records(type), ReportTestData.Computers());

            // Four records; GAMMA-PC has none, so it adds no rows.
            Assert.Equal(4, data.DataLength);
            Assert.True(data.DataListBasicEntity.All(e => data.BasicEntityType.IsInstanceOfType(e)));

            // Every grouping splits the four records in two groups of two (dates: one on day 1,
            // three on day 2).
            var grid = data.GetGridDataSource();
            Assert.Equal(2, grid.Rows.Count);
            var total = grid.Columns.Cast<DataColumn>().Single(c => TotalColumns.Contains(c.ColumnName));
            // The (int) unboxing throws if the column holds another numeric type, such as long.
            Assert.Equal(4, grid.Rows.Cast<DataRow>().Sum(r => (int)r[total]));
            // For Date, one record falls on day 1 and three on day 2; every other grouping splits
            // 2 and 2.
            Assert.Equal(groupBy == ReportGroupBy.Date ? new[] { 1, 3 } : new[] { 2, 2 },
                         grid.Rows.Cast<DataRow>().Select(r => (int)r[total]).OrderBy(c => c).ToArray());
            // The first column holds the group value and must never come out empty.
            Assert.All(grid.Rows.Cast<DataRow>(), r => Assert.False(string.IsNullOrEmpty(r[0].ToString())));
            if (groupBy == ReportGroupBy.ComputerName)
            {
                Assert.Equal(new[] { "ALPHA-PC", "BETA-PC" }, grid.Rows.Cast<DataRow>().Select(r => (string)r["ComputerName"]).OrderBy(n => n));
            }
            Assert.True(data.GetColumnWidth(total.ColumnName) > 0);
            Assert.False(string.IsNullOrEmpty(data.GetColumnTitle(grid.Columns[0].ColumnName)));

            // The line chart counts the records per day and group; the pie chart per group.
            var line = data.GetChartDataSource(ReportDateGroupType.Day, ReportChartType.LineByDay);
            Assert.Equal(new[] { "Date", "Count", "SeriesName" }, new[] { data.ArgumentDataMember, data.ValueDataMembers, data.SeriesDataMember });
            Assert.Equal(4, line.Rows.Cast<DataRow>().Sum(r => (int)r["Count"]));
            // One series per group, so two series whichever grouping is used.
            Assert.Equal(2, line.Rows.Cast<DataRow>().Select(r => r["SeriesName"]).Distinct().Count());
            var pie = data.GetChartDataSource(ReportDateGroupType.None, ReportChartType.Pie);
            Assert.Equal(4, pie.Rows.Cast<DataRow>().Sum(r => (int)r["Count"]));
            // The pie has one row per group.
            Assert.Equal(2, pie.Rows.Count);
        }

        [Theory]
        [InlineData(ReportGroupBy.Domain)]
        [InlineData(ReportGroupBy.OperationSystem)]
        [InlineData(ReportGroupBy.ConnectionStatus)]
        [InlineData(ReportGroupBy.License)]
        [InlineData(ReportGroupBy.Version)]
        [InlineData(ReportGroupBy.Protection)]
        [InlineData(ReportGroupBy.MemberOfGroup)]
        [InlineData(ReportGroupBy.LastUserGroup)]
        [InlineData(ReportGroupBy.Issues)]
        public void BuildsTheClientsDataSetFromTheComputersAndGroupsIt(ReportGroupBy groupBy)
        {
            ReportTestData.RegisterLocalizer();
            var data = ReportTypeFactory.CreateReportData(ReportType.Clients, ReportTestData.Start, ReportTestData.End);
            data.GroupBy = groupBy;
            // The Clients report takes no records, only the computers.
            data.LoadData(null, ReportTestData.Computers());

            // All three computers count, including GAMMA-PC, which has no records.
            Assert.Equal(3, data.DataLength);
            // ALPHA-PC and BETA-PC share every value, GAMMA-PC differs.
            var grid = data.GetGridDataSource();
            // The two rows are ALPHA-PC with BETA-PC (2) and GAMMA-PC (1).
            Assert.Equal(new[] { 1, 2 }, grid.Rows.Cast<DataRow>().Select(r => (int)r["Total"]).OrderBy(c => c).ToArray());
            // Only ALPHA-PC sets InfectionsLastDay, to 1.
            Assert.Equal(1, grid.Rows.Cast<DataRow>().Sum(r => (int)r["InfectionsLastDay"]));
            var pie = data.GetChartDataSource(ReportDateGroupType.None, ReportChartType.Pie);
            Assert.Equal(new[] { 1, 2 }, pie.Rows.Cast<DataRow>().Select(r => (int)r["Count"]).OrderBy(c => c).ToArray());
        }

        [Fact]
        public void ClientsByComputerNameGivesOneRowOfDetailsPerComputer()
        {
            ReportTestData.RegisterLocalizer();
            var data = ReportTypeFactory.CreateReportData(ReportType.Clients, ReportTestData.Start, ReportTestData.End);
            data.GroupBy = ReportGroupBy.ComputerName;
            data.LoadData(null, ReportTestData.Computers());

            var grid = data.GetGridDataSource();
            // Grouping by name gives one row per computer: three.
            Assert.Equal(3, grid.Rows.Count);
            var gamma = grid.Rows.Cast<DataRow>().Single(r => (string)r["ComputerName"] == "GAMMA-PC");
            Assert.Equal("Not protected", gamma["Protection"]);
            Assert.Equal("carol", gamma["LastUser"]);
            // GAMMA-PC sets no LastScan, so its cell is DBNull rather than a date.
            Assert.Equal(DBNull.Value, gamma["LastScan"]);
            var alpha = grid.Rows.Cast<DataRow>().Single(r => (string)r["ComputerName"] == "ALPHA-PC");
            Assert.Equal(ReportTestData.Start.AddDays(1), alpha["LastScan"]);
        }
    }
}
