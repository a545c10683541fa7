/*
 * Maps a report data set's concrete type to a delegate that loads its raw items. For most types it
 * asks ReportObjectsLoader for a delegate bound to the data set's start and end times; for clients
 * data sets it reads the computers held by the status grid. Types are tested in order and the
 * first match wins, and a type with no match returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenlaVio.Context;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Status;
using BranoMex.Client;
using BranoMex.Contracts;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Reports;
using BranoMex.Reporting;
using BranoMex.Reporting.Datasets.Issues;

namespace FenlaVio.Screens.Reports
{
    public static class ReportDataSetFactory
    {
        public static Func<object, IList<object>> GetReportDataItems(this IReportDataSet reportData)
        {
            Func<object, IList<object>> GetData = null;

            if (reportData is BranoMex.Reporting.Datasets.Infections.InfectionsDataSet)
            {
                // StartTime and EndTime are nullable, and .Value throws InvalidOperationException
                // when either is unset; this happens here, while the delegate is built, not later
                // when it runs.
                GetData = ReportObjectsLoader.GetInfectionsDataSetInfectionsList(reportData.StartTime.Value, reportData.EndTime.Value);
            }
            else if (reportData is BranoMex.Reporting.Datasets.Malware.MalwareDataSet)
            {
                GetData = ReportObjectsLoader.GetMalwareDataSetInfectionsList(reportData.StartTime.Value, reportData.EndTime.Value);
            }
            else if (reportData is BranoMex.Reporting.Datasets.Quarantine.QuarantineDataSet)
            {
                GetData = ReportObjectsLoader.GetQuarantineDataSetInfectionsList(reportData.StartTime.Value, reportData.EndTime.Value);
            }
            else if (reportData is BranoMex.Reporting.Datasets.Updates.UpdatesDataSet)
            {
                GetData = ReportObjectsLoader.GetUpdatesDataSetEamUpdatesList(reportData.StartTime.Value, reportData.EndTime.Value);
            }
            else if (reportData is BranoMex.Reporting.Datasets.BlockedHosts.BlockedHostsDataSet)
            {
                GetData = ReportObjectsLoader.GetBlockedHostsDataSetList(reportData.StartTime.Value, reportData.EndTime.Value);
            }
            else if (reportData is BranoMex.Reporting.Datasets.BehaviorBlockers.BehaviorBlockersDataSet)
            {
                GetData = ReportObjectsLoader.GetBehaviorBlockersDataSetList(reportData.StartTime.Value, reportData.EndTime.Value);
            }
            else if (reportData is IssuesDataSet)
            {

                GetData = ReportObjectsLoader.GetPrioritazedIssues(reportData.StartTime.Value, reportData.EndTime.Value);
            }
            else if (reportData is BranoMex.Reporting.Datasets.Clients.ClientsDataSet)
            {
                // The clients delegate ignores its context argument and the report's time range,
                // and reads the status grid's computer list again on each call.
                GetData = context => StatusGridControl.Instance.GetComputersList().Select(c => (object)c).ToList();
            }

            return GetData;
        }
    }
}
