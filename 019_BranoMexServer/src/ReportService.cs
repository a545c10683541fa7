/*
 * Builds infection activity reports for clients. Each public method runs a data-service query
 * through the environment's tools, keeping records whose ActionTime lies in the filter's range
 * with both ends included. It then narrows the list in place by risk and type and wraps it,
 * together with the filter, in an InfectionActivityReport. The three reports differ only in their
 * query: the quarantine report forces extra listing options, the file guard report also drops
 * records with one fixed UID, and the infections report uses the filter's options as given.
 */
using BranoMex.Entities.Db.System;
using System.Collections.Generic;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Reports;
using BranoMex.Interop;
using BranoMex.Entities;

namespace BranoMex.Server
{
    /// <summary>
    /// Registered under ServiceId.Report and declared to depend on the Environment service, which
    /// the static Environment property looks up through the dispatcher on every access.
    /// </summary>
    [ServiceId(ServiceId.Report), Dependency(ServiceId.Environment)]
    internal sealed class ReportService : ServerService
    {
        private static IServerEnvironment Environment
        {
            get { return ServiceDispatcher.GetService<IServerEnvironment>(); }
        }

        public ReportService(ServerTools tools)
            : base(tools)
        {
        }

        /// <summary>
        /// Adds the ExcludeLogs and Quarantined flags to the caller's options, so a filter without
        /// state options lists the quarantined infections only. Both ends of the time range are
        /// inclusive.
        /// </summary>
        public static InfectionActivityReport GetQuarantineReport(InfectionReportFilter filter)
        {
            InfectionListOptions infectionListOptions = filter.InfectionListOptions | InfectionListOptions.ExcludeLogs | InfectionListOptions.Quarantined;

            List<Infection> infections = Environment.Tools.Execute(() =>
            {
                List<Infection> items = Environment.DalService.GetInfections(infectionListOptions, i => i.ActionTime >= filter.StartTime && i.ActionTime <= filter.EndTime);
                ApplyFilter(items, filter);
                return items;
            });

            return new InfectionActivityReport { Filter = filter, Infections = infections };
        }

        public static InfectionActivityReport GetFileGuardActivityReport(InfectionReportFilter filter)
        {
            InfectionListOptions infectionListOptions = filter.InfectionListOptions;

            List<Infection> infections = Environment.Tools.Execute(() =>
            {
                // On top of the time range, this drops every record whose UID is exactly the
                // literal "Malware ID".
                List<Infection> items = Environment.DalService.GetInfections(infectionListOptions, i => i.ActionTime >= filter.StartTime && i.ActionTime <= filter.EndTime && i.UID != "Malware ID");
                ApplyFilter(items, filter);
                return items;
            });

            return new InfectionActivityReport { Filter = filter, Infections = infections };
        }

        public static InfectionActivityReport GetInfectionsReport(InfectionReportFilter filter)
        {
            InfectionListOptions infectionListOptions = filter.InfectionListOptions;

            List<Infection> infections = Environment.Tools.Execute(() =>
            {
                List<Infection> items = Environment.DalService.GetInfections(infectionListOptions, i => i.ActionTime >= filter.StartTime && i.ActionTime <= filter.EndTime);
                ApplyFilter(items, filter);
                return items;
            });

            return new InfectionActivityReport { Filter = filter, Infections = infections };
        }

        /// <summary>
        /// Edits the query result in place, and the risk and type checks combine with AND. When the
        /// filter lists no risks, or no types, that axis is left alone. Otherwise a record stays
        /// only if its numeric Risk, or Type, equals the int value of some listed entry; for
        /// example, risks with values 2 and 3 remove a record whose Risk is 1.
        /// </summary>
        private static void ApplyFilter(List<Infection> infections, InfectionReportFilter filter)
        {
            if (!filter.Risks.IsNullOrEmpty())
            {
                infections.RemoveAll(i => !filter.Risks.Exists(risk => (int)risk == i.Risk));
            }

            if (!filter.InfectionTypes.IsNullOrEmpty())
            {
                infections.RemoveAll(i => !filter.InfectionTypes.Exists(infectionType => (int)infectionType == i.Type));
            }
        }
    }
}
