/*
 * Loads report items for a time range from the service and turns them into report grid rows. Each
 * Get...List method returns a delegate that captures the start and end times; when called with an
 * IGuiContext, it makes one service call through the proxy's executor and boxes each result to
 * object. GetReportGridComputersList gets such a loader from ReportDataSetFactory and runs it
 * through LoadItemsListData, which also returns the computer ids, then loads those computers as
 * grid rows. Clients data sets skip the service and use the status grid's computers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenlaVio.Context;
using FenlaVio.Screens.Status;
using BranoMex.Client;
using BranoMex.Contracts;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Reports;
using BranoMex.Reporting;
using BranoMex.Reporting.Datasets.BehaviorBlockers;
using BranoMex.Reporting.Datasets.BlockedHosts;
using BranoMex.Reporting.Datasets.Clients;
using BranoMex.Reporting.Datasets.Infections;
using BranoMex.Reporting.Datasets.Issues;
using BranoMex.Reporting.Datasets.Malware;
using BranoMex.Reporting.Datasets.Quarantine;
using BranoMex.Reporting.Datasets.Updates;

namespace FenlaVio.Screens.Reports
{
    public static class ReportObjectsLoader
    {
        public static List<ReportGridComputer> GetReportGridComputersList(this IGuiContext context, IReportDataSet reportDataSet,
                                                                          out List<object> dataItems)
        {
            List<ReportGridComputer> computers;

            if (reportDataSet is ClientsDataSet)
            {
                // For clients data sets dataItems is null, so callers must handle a null item
                // list.
                dataItems = null;
                computers = StatusGridControl.Instance.GetComputersList().ToReportGridComputersList();
            }
            else
            {
                IEnumerable<long> computerIds;

                // An unmatched data set type gives a null loader, which is passed on as it is; the
                // cast throws InvalidCastException unless the returned list is actually a
                // List<object>.
                dataItems =
                        (List<object>)context.LoadItemsListData(ReportDataSetFactory.GetReportDataItems(reportDataSet), out computerIds);

                // GetReportComputers returns a function of the context, which is applied right
                // away.
                computers = Extensions.GetReportComputers(computerIds)(context).ToReportGridComputersList();
            }
            return computers;
        }

        public static Func<object, IList<object>> GetInfectionsDataSetInfectionsList(DateTime startTime, DateTime endTime)
        {
            // The delegate takes its context as object and casts it to IGuiContext, so any other
            // argument throws InvalidCastException.
            return context => ((IGuiContext) context).Proxy.Executor.Execute(
                service =>
                    {
                        var itemList = service.GetInfectionsReport(new InfectionReportFilter
                                                                       {
                                                                           StartTime = startTime,
                                                                           EndTime = endTime,
                                                                           InfectionListOptions = InfectionListOptions.FileGuardActivity | InfectionListOptions.OnDemandActivity | InfectionListOptions.BehaviorBlockerActivity
                                                                       }).Infections;
                        return itemList.Select(infection => (object) infection).ToList();
                    });
        }

        public static Func<object, IList<object>> GetMalwareDataSetInfectionsList(DateTime startTime, DateTime endTime)
        {
            return context => ((IGuiContext) context).Proxy.Executor.Execute(
                service =>
                    {
                        // Unlike the infections report, this request leaves out the behavior
                        // blocker flag.
                        var itemList = service.GetFileGuardActivityReport(new InfectionReportFilter
                                                                              {
                                                                                  StartTime = startTime,
                                                                                  EndTime = endTime,
                                                                                  InfectionListOptions = InfectionListOptions.FileGuardActivity | InfectionListOptions.OnDemandActivity
                                                                              }).Infections;
                        // Entries that IsBehaviorBlockerInfection flags are removed even if the
                        // service returns them, so the malware report never lists behavior blocker
                        // results.
                        return itemList.FindAll(i => !i.IsBehaviorBlockerInfection()).Select(infection => (object)infection).ToList();
                    });
        }

        public static Func<object, IList<object>> GetQuarantineDataSetInfectionsList(DateTime startTime, DateTime endTime)
        {
            return context => ((IGuiContext) context).Proxy.Executor.Execute(
                itemList =>
                    {
                        // No InfectionListOptions are set here, so the filter keeps that
                        // property's default value.
                        List<Infection> items = itemList.GetQuarantineReport(new InfectionReportFilter
                            {
                                StartTime = startTime,
                                EndTime = endTime
                            }).Infections;
                        return items.Select(item => (object) item).ToList();
                    });
        }

        public static Func<object, IList<object>> GetUpdatesDataSetEamUpdatesList(DateTime startTime, DateTime endTime)
        {
            return context => ((IGuiContext)context).Proxy.Executor.Execute(itemList => itemList.GetEAMUpdates(startTime, endTime).Select(item => (object)item).ToList());
        }

        public static Func<object, IList<object>> GetBlockedHostsDataSetList(DateTime startTime, DateTime endTime)
        {
            return context => ((IGuiContext)context).Proxy.Executor.Execute(itemList => itemList.GetBlockedHosts(startTime, endTime).Select(item => (object)item).ToList());
        }

        public static Func<object, IList<object>> GetBehaviorBlockersDataSetList(DateTime startTime, DateTime endTime)
        {
            return context => ((IGuiContext)context).Proxy.Executor.Execute(itemList => itemList.GetBehaviorBlockers(startTime, endTime).Select(item => (object)item).ToList());
        }

        public static Func<object, IList<object>> GetPrioritazedIssues(DateTime startTime, DateTime endTime)
        {
            return context => ((IGuiContext)context).Proxy.Executor.Execute(
                itemList => itemList.GetPrioritazedIssues(startTime, endTime).Where(i => i.IssueCodes != BranoMex.Entities.FriendlyProperties.IssueType.None).Select(item => (object)item).ToList());
        }
    }
}
