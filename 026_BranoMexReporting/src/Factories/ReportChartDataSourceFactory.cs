/*
 * Turns a list of report entries into chart rows by grouping them and handing each group's key and
 * count to a caller-supplied row factory. The public entry point sends pie charts to one branch
 * and every other chart type to a second branch. The pie branch counts per category only and
 * stamps every row with today's date. The other branch counts per calendar day and category, so
 * each day gets its own series points. Both branches append rows through the same delegate, so the
 * DataTable and the emptyDataRows list are shared across the calls it makes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Localization;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Reporting.Datasets;
using BranoMex.Reporting.Extensions;
using BranoMex.Reporting.Filter;
using DevExpress.Mvvm;
using DataTableExtensions = BranoMex.Reporting.Extensions.DataTableExtensions;

namespace BranoMex.Reporting.Factories
{
    public static class ReportChartDataSourceFactory
    {
        #region Public Methods

        /// <summary>
        /// Pie charts need one slice per category, while other chart types need a point per day, so
        /// the chart type alone picks the aggregation. reportOutputEntity is only used by the pie
        /// path, to localize slice labels.
        /// </summary>
        public static List<DataRow> GetChartDataSource<TChart, TGrid>(
            this DataTable result,
            List<ReportBasicEntity> items,
            GroupByColumn<TGrid> reportOutputEntity,
            ReportChartType reportChartType,
            ReportDateGroupType reportDateGroupType,
            ReportGroupBy groupBy,
            List<DataRow> emptyDataRows,
            DataTableExtensions.CreateNewRowDelegate<TChart> createNewRow)
            where TChart : ChartBasicEntity
            where TGrid : ReportBasicEntity
        {
            return reportChartType == ReportChartType.Pie
                ? GetChartDataSourceForPie(result, items, reportOutputEntity, reportDateGroupType, groupBy, emptyDataRows, createNewRow)
                : GetChartDataSourceForOthers(result, items, reportDateGroupType, groupBy, emptyDataRows, createNewRow);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// For ComputerName, IP and MalwareName, each entry is first projected into an anonymous
        /// object holding the label from GetGroupByValue. Otherwise the entries stay as they are.
        /// Then every group becomes one row whose count is the group size and whose date is
        /// DateTime.Now.Date. For example, RiskLevel values High, High and Low give two rows with
        /// counts 2 and 1, both dated today.
        /// </summary>
        private static List<DataRow> GetChartDataSourceForPie<TChart, TGrid>(
            this DataTable result,
            List<ReportBasicEntity> items,
            GroupByColumn<TGrid> reportOutputEntity,
            ReportDateGroupType reportDateGroupType,
            ReportGroupBy groupBy,
            List<DataRow> emptyDataRows,
            DataTableExtensions.CreateNewRowDelegate<TChart> createNewRow)
            where TChart : ChartBasicEntity
            where TGrid : ReportBasicEntity
        {
            // Starts as the raw items, so any groupBy value not changed by the switch below is
            // grouped straight from the entry properties.
            IEnumerable<object> blockedHosts = items;

            // There is no default branch here, so an unlisted groupBy value does not throw. It
            // falls through with blockedHosts still equal to items.
            switch (groupBy)
            {
                case ReportGroupBy.ComputerName:
                    // The top-name list is computed once, before the lazy Select, and each entry's
                    // name is then passed to GetGroupByValue with the literal "Others".
                    var computers = items.GetTopComputerNames();
                    blockedHosts = items.Select(r => new
                        {
                            GroupValue = ReportExtensions.GetGroupByValue(computers, r.ComputerName, "Others")
                        });
                    break;
                case ReportGroupBy.IP:
                    var IPs = items.GetTopComputerIPs();
                    blockedHosts = items.Select(r => new
                        {
                            GroupValue = ReportExtensions.GetGroupByValue(IPs, r.IP, "Others")
                        });
                    break;
                // Whatever GetTopDatesReportEntities returns is grouped by its Date property if it
                // is a ReportBasicEntity, and by GroupValue otherwise.
                case ReportGroupBy.Date:
                    blockedHosts = items.GetTopDatesReportEntities();
                    break;
                case ReportGroupBy.MalwareName:
                    var infections = items.Cast<IInfection>().GetTopInfectionsWithNames();
                    blockedHosts = items.Select(r => new
                        {
                            GroupValue = ReportExtensions.GetGroupByValue(infections, ((IInfection) r).Name, "Others")
                        });
                    break;
                // These categories need no projection; their key comes from the entry property of
                // the same name.
                case ReportGroupBy.IssueType:
                case ReportGroupBy.HostType:
                case ReportGroupBy.RiskLevel:
                case ReportGroupBy.Event:
                case ReportGroupBy.BehaviorBlockerType:
                case ReportGroupBy.Success:
                    break;
            }

            // Group key is read by reflection: from the entry's property named exactly like the
            // groupBy enum value, or from "GroupValue" of the ComputerName, IP and MalwareName
            // projections above.
            return blockedHosts.GroupBy(x => new { GroupValue = x.GetValueByPropertyName(x is ReportBasicEntity ? groupBy.ToString() : "GroupValue").CheckGroupByDate() })
                               .Select(g => createNewRow(result, emptyDataRows, reportDateGroupType, DateTime.Now.Date, g.Count(), reportOutputEntity.GetLocalizedString(g.Key.GroupValue))).ToList();
        }

        /// <summary>
        /// Every case groups on the pair (r.Date.Date, category), so time of day is dropped and one
        /// row is produced per day and category. For example, entries on one day with names A, A
        /// and B (both in the top list) yield rows counted 2 and 1 for that day. Each row's label
        /// is the raw category value, except for Success, which is localized.
        /// </summary>
        private static List<DataRow> GetChartDataSourceForOthers<T>(
            this DataTable result,
            List<ReportBasicEntity> items,
            ReportDateGroupType reportDateGroupType,
            ReportGroupBy groupBy,
            List<DataRow> emptyDataRows,
            DataTableExtensions.CreateNewRowDelegate<T> createNewRow)
            where T : ChartBasicEntity
        {
            // Several cases cast each entry to a specific interface. The items must implement the
            // interface matching groupBy, or enumeration throws InvalidCastException when the
            // ToList call runs.
            switch (groupBy)
            {
                case ReportGroupBy.ComputerName:
                    var computers = items.GetTopComputerNames();
                    return items.Select(r => new
                        {
                            r.Date.Date, ComputerName = ReportExtensions.GetGroupByValue(computers, r.ComputerName, "Others")
                        })
                                .GroupBy(l => new { l.Date, l.ComputerName })
                                .Select(g => createNewRow(result, emptyDataRows, reportDateGroupType, g.Key.Date, g.Count(), g.Key.ComputerName)).ToList();
                case ReportGroupBy.IP:
                    var IPs = items.GetTopComputerIPs();
                    return items.Select(r => new
                        {
                            r.Date.Date, IP = ReportExtensions.GetGroupByValue(IPs, r.IP, "Others")
                        })
                                .GroupBy(l => new { l.Date, l.IP })
                                .Select(g => createNewRow(result, emptyDataRows, reportDateGroupType, g.Key.Date, g.Count(), g.Key.IP)).ToList();
                // The date is both the grouping key and the row label, so each day becomes a
                // single row counted by its entries.
                case ReportGroupBy.Date:
                    return items.GetTopDatesReportEntities()
                                .GroupBy(l => new { l.Date.Date })
                                .Select(g => createNewRow(result, emptyDataRows, reportDateGroupType, g.Key.Date, g.Count(), g.Key.Date)).ToList();
                case ReportGroupBy.HostType:
                    return items.Select(r => new
                        {
                            r.Date.Date,
                            HostType = ((IBlockedHost) r).HostType
                        })
                                .GroupBy(l => new { l.Date, l.HostType })
                                .Select(g => createNewRow(result, emptyDataRows, reportDateGroupType, g.Key.Date, g.Count(), g.Key.HostType)).ToList();
                case ReportGroupBy.Event:
                    return items.Select(r => new
                        {
                            r.Date.Date,
                            Event = ((IBaseInfection) r).Event
                        })
                                .GroupBy(x => new { x.Date, x.Event })
                                .Select(g => createNewRow(result, emptyDataRows, reportDateGroupType, g.Key.Date, g.Count(), g.Key.Event)).ToList();
                case ReportGroupBy.BehaviorBlockerType:
                    return items.Select(r => new
                        {
                            r.Date.Date,
                            BehaviourBlockerType = ((IBehaviorBlocker) r).BehaviorBlockerType
                        })
                                .GroupBy(x => new { x.Date, x.BehaviourBlockerType })
                                .Select(g => createNewRow(result, emptyDataRows, reportDateGroupType, g.Key.Date, g.Count(), g.Key.BehaviourBlockerType)).ToList();
                case ReportGroupBy.MalwareName:
                    // Cast<IInfection> makes every item implement IInfection for the top-name
                    // lookup. It is evaluated before the per-entry projection.
                    var infections = items.Cast<IInfection>().GetTopInfectionsWithNames();
                    return items.Select(r => new
                        {
                            r.Date.Date, MalwareName = ReportExtensions.GetGroupByValue(infections, ((IInfection) r).Name, "Others")
                        })
                                .GroupBy(x => new { x.Date, x.MalwareName })
                                .Select(g => createNewRow(result, emptyDataRows, reportDateGroupType, g.Key.Date, g.Count(), g.Key.MalwareName)).ToList();
                case ReportGroupBy.RiskLevel:
                    return items.Select(r => new
                        {
                            r.Date.Date,
                            RiskLevel = ((IInfection) r).RiskLevel
                        })
                                .GroupBy(l => new { l.Date, l.RiskLevel })
                                .Select(g => createNewRow(result, emptyDataRows, reportDateGroupType, g.Key.Date, g.Count(), g.Key.RiskLevel)).ToList();
                case ReportGroupBy.IssueType:
                    return items.Select(r => new
                        {
                            r.Date.Date,
                            IssueType = ((IIssue) r).IssueType
                        })
                                .GroupBy(l => new { l.Date, l.IssueType })
                                .Select(g => createNewRow(result, emptyDataRows, reportDateGroupType, g.Key.Date, g.Count(), g.Key.IssueType)).ToList();
                // The localizer is resolved once from DevExpress's default ServiceContainer, not
                // per group. It turns the Success value into the row label.
                case ReportGroupBy.Success:
                    var reportLocalizer = ServiceContainer.Default.GetService<IReportLocalizer>();
                    return items.Select(r => new
                        {
                            r.Date.Date,
                            ((IUpdate) r).Success
                        })
                                .GroupBy(l => new { l.Date, l.Success })
                                .Select(g => createNewRow(result, emptyDataRows, reportDateGroupType, g.Key.Date, g.Count(), reportLocalizer.GetSuccessLocalizedString(g.Key.Success))).ToList();
                // Unlike the pie branch, an unhandled groupBy here is rejected rather than grouped
                // by reflection.
                default:
                    throw new ArgumentOutOfRangeException("groupBy");
            }
        }

        #endregion
    }
}
