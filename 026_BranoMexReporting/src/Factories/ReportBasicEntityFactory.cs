/*
 * Converts database report records into the binding-list entities used by report grids, attaching
 * each record's computer name and IP from the supplied computer list. The branch is chosen by
 * TSource, except for the clients report, which is chosen by TDestination and built from the
 * computer list alone. Records whose computer is missing from the list are skipped. After
 * conversion the caller's computer list is replaced with only the computers that appear in the
 * result, which is why it is passed by ref.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BranoMex.Contracts.Localization;
using BranoMex.Entities.Db.System;
using BranoMex.Reporting.Datasets.BehaviorBlockers;
using BranoMex.Reporting.Datasets.BlockedHosts;
using BranoMex.Reporting.Datasets.Clients;
using BranoMex.Reporting.Datasets.Infections;
using BranoMex.Reporting.Datasets.Issues;
using BranoMex.Reporting.Datasets.Malware;
using BranoMex.Reporting.Datasets.Quarantine;
using BranoMex.Reporting.Datasets.Updates;
using DevExpress.Mvvm;

namespace BranoMex.Reporting.Factories
{
    public static class ReportBasicEntityFactory
    {
        /// <summary>
        /// Branch order matters: BehaviorBlocker and BlockedHost sources are tested before the
        /// clients check, and the clients check comes before Infection, so a clients destination
        /// with an Infection source takes the clients branch. A TSource that matches no branch
        /// yields an empty list and then also empties reportComputers. Each branch expects
        /// TDestination to be the entity type it builds, since the as cast gives null for any other
        /// type.
        /// </summary>
        public static BindingList<TDestination> GetBindingList<TSource, TDestination>(this IEnumerable<TSource> items, ref List<ReportGridComputer> reportComputers) where TSource : ReportEntity where TDestination : ReportBasicEntity
        {
            var result = new BindingList<TDestination>();

            // Resolved once from the DevExpress default service container and used for every
            // localized string below without a null check, so an IReportLocalizer must be
            // registered before this runs.
            var localizer = ServiceContainer.Default.GetService<IReportLocalizer>();

            if (typeof(TSource) == typeof(BehaviorBlocker))
            {
                foreach (BehaviorBlocker bb in items.Cast<BehaviorBlocker>())
                {
                    // Computers are matched by ID and the first hit wins, so duplicate IDs in
                    // reportComputers resolve to the earliest entry.
                    var reportComputer = reportComputers.FirstOrDefault(r => r.ID == bb.ComputerId);
                    if (reportComputer != null)
                    {
                        // BehaviorBlockerTypeString and Event are localized from the record's Type
                        // and Event values, while FileLocation takes the raw Data field.
                        result.Add(new BehaviorBlockersBasicEntity
                        {
                            Id = bb.BehaviorBlockerId,
                            ComputerId = bb.ComputerId,
                            ComputerName = reportComputer.Name,
                            IP = reportComputer.IP,
                            Date = bb.ActionTimeValue,
                            BehaviorBlockerType = bb.BehaviorBlockerType,
                            BehaviorBlockerTypeString = localizer.GetLocalizedBehaviorBlockerType(bb.Type),
                            FileLocation = bb.Data,
                            Event = localizer.GetLocalizedMalwareEvent(bb.Event)
                        } as TDestination);
                    }
                }
            }
            else if (typeof(TSource) == typeof(BlockedHost))
            {
                foreach (BlockedHost bh in items.Cast<BlockedHost>())
                {
                    var reportComputer = reportComputers.FirstOrDefault(r => r.ID == bh.ComputerId);
                    if (reportComputer != null)
                    {
                        // Follows the behavior blocker mapping, except that Data goes into
                        // Application instead of FileLocation and Name is carried over.
                        result.Add(new BlockedHostsBasicEntity
                        {
                            Id = bh.BlockedHostId,
                            ComputerId = bh.ComputerId,
                            ComputerName = reportComputer.Name,
                            IP = reportComputer.IP,
                            Date = bh.ActionTimeValue,
                            HostType = bh.BlockedHostType,
                            HostTypeString = localizer.GetLocalizedBlockedHostType(bh.Type),
                            Application = bh.Data,
                            Event = localizer.GetLocalizedMalwareEvent(bh.Event),
                            Name = bh.Name
                        } as TDestination);
                    }
                }
            }
            else if (typeof(TDestination) == typeof(ClientsBasicEntity))
            {
                // items is not read here: one entity is produced per computer with every status
                // field copied straight across, so the computer list alone defines the clients
                // report and the trimming at the end keeps each computer.
                foreach (var reportComputer in reportComputers)
                {
                    result.Add(new ClientsBasicEntity
                    {
                        ComputerId = reportComputer.ID,
                        ComputerName = reportComputer.Name,
                        IP = reportComputer.IP,
                        Domain = reportComputer.Domain,
                        OperationSystem = reportComputer.OperationSystem,
                        ConnectionStatus = reportComputer.ConnectionStatus,
                        Version = reportComputer.Version,
                        License = reportComputer.License,
                        Protection = reportComputer.Protection,
                        SurfProtection = reportComputer.SurfProtection,
                        FileGuard = reportComputer.FileGuard,
                        BehaviorBlocker = reportComputer.BehaviorBlocker,
                        LastConnected = reportComputer.LastConnected,
                        LastUpdate = reportComputer.LastUpdate,
                        LastScan = reportComputer.LastScan,
                        LastMalwareDetection = reportComputer.LastMalwareDetection,
                        MemberOfGroup = reportComputer.MemberOfGroup,
                        LastUser = reportComputer.LastUser,
                        LastUserGroup = reportComputer.LastUserGroup,
                        StatusText = reportComputer.StatusText,
                        Issues = reportComputer.Issues,
                        EditedSettings = reportComputer.EditedSettings,
                        InfectionsLastDay = reportComputer.InfectionsLastDay,
                        InfectionsLastWeek = reportComputer.InfectionsLastWeek,
                        InfectionsLastMonth = reportComputer.InfectionsLastMonth
                    } as TDestination);
                }
            }
            else if (typeof(TSource) == typeof(Infection))
            {
                // Like the other branches, infection rows whose computer is not in
                // reportComputers are skipped.
                var infections = items.Cast<Infection>();
                
                // The three infection destinations share one source. MalwareBasicEntity takes
                // every infection, QuarantineBasicEntity takes only those deleted or quarantined,
                // and InfectionsBasicEntity takes every infection but gets no Type. Any other
                // destination with an Infection source adds nothing.
                if (typeof(TDestination) == typeof(MalwareBasicEntity))
                {
                    foreach (Infection inf in infections)
                    {
                        // Find runs again for the name and IP below and returns the same first
                        // matching computer, so passing this check keeps those lookups from
                        // returning null.
                        if (reportComputers.Find(x => inf.ComputerId == x.ID) == null) continue;
                        result.Add(new MalwareBasicEntity
                        {
                            Id = inf.InfectionId,
                            ComputerId = inf.ComputerId,
                            ComputerName = reportComputers.Find(x => inf.ComputerId == x.ID).Name,
                            IP = reportComputers.Find(x => inf.ComputerId == x.ID).IP,
                            Date = inf.ActionTimeValue,
                            Name = inf.Name,
                            FileLocation = inf.Data,
                            RiskLevel = inf.RiskLevel,
                            RiskLevelString = localizer.GetLocalizedRiskLevel(inf.Risk),
                            Type = inf.InfectionType.ToString(),
                            IsDeleted = inf.IsDeleted,
                            IsQuarantined = inf.IsQuarantined,
                            Event = localizer.GetLocalizedString(inf.IsDeleted, inf.IsQuarantined)
                        } as TDestination);
                    }

                }
                else if (typeof(TDestination) == typeof(QuarantineBasicEntity))
                {
                    foreach (Infection inf in infections)
                    {
                        if (reportComputers.Find(x => inf.ComputerId == x.ID) == null) continue;
                        // Either flag is enough to qualify, and Event is localized from the same
                        // two flags.
                        if (inf.IsDeleted || inf.IsQuarantined)
                        {
                            result.Add(new QuarantineBasicEntity
                            {
                                Id = inf.InfectionId,
                                ComputerId = inf.ComputerId,
                                ComputerName = reportComputers.Find(x => inf.ComputerId == x.ID).Name,
                                IP = reportComputers.Find(x => inf.ComputerId == x.ID).IP,
                                Date = inf.ActionTimeValue,
                                Name = inf.Name,
                                FileLocation = inf.Data,
                                RiskLevel = inf.RiskLevel,
                                RiskLevelString = localizer.GetLocalizedRiskLevel(inf.Risk),
                                Type = inf.InfectionType.ToString(),
                                IsDeleted = inf.IsDeleted,
                                IsQuarantined = inf.IsQuarantined,
                                Event = localizer.GetLocalizedString(inf.IsDeleted, inf.IsQuarantined)
                            } as TDestination);
                        }
                    }
                }
                else if (typeof(TDestination) == typeof(InfectionsBasicEntity))
                {
                    foreach (Infection inf in infections)
                    {
                        if (reportComputers.Find(x => inf.ComputerId == x.ID) == null) continue;
                        result.Add(new InfectionsBasicEntity
                        {
                            Id = inf.InfectionId,
                            ComputerId = inf.ComputerId,
                            ComputerName = reportComputers.Find(x => inf.ComputerId == x.ID).Name,
                            IP = reportComputers.Find(x => inf.ComputerId == x.ID).IP,
                            Date = inf.ActionTimeValue,
                            Name = inf.Name,
                            FileLocation = inf.Data,
                            RiskLevel = inf.RiskLevel,
                            RiskLevelString = localizer.GetLocalizedRiskLevel(inf.Risk),
                            IsDeleted = inf.IsDeleted,
                            IsQuarantined = inf.IsQuarantined,
                            Event = localizer.GetLocalizedString(inf.IsDeleted, inf.IsQuarantined)
                        } as TDestination);
                    }
                }

            }
            else if (typeof(TSource) == typeof(EamUpdateInfo))
            {
                foreach (EamUpdateInfo u in items.Cast<EamUpdateInfo>())
                {
                    var reportComputer = reportComputers.FirstOrDefault(r => r.ID == u.ComputerId);
                    if (reportComputer != null)
                    {
                        // Success is compared with true, so only a true value counts as success.
                        // UpdateResult is localized from that same comparison, keeping the flag
                        // and its text in agreement.
                        result.Add(new UpdatesBasicEntity
                        {
                            Id = u.EamUpdateId,
                            ComputerId = u.ComputerId,
                            ComputerName = reportComputer.Name,
                            IP = reportComputer.IP,
                            Date = u.ActionTimeValue,
                            Success = u.Success == true,
                            UpdateResult = localizer.GetSuccessLocalizedString((u.Success == true))
                        } as TDestination);
                    }
                }
            }
            else if (typeof(TSource) == typeof(Issue))
            {
                foreach (Issue issue in items.Cast<Issue>())
                {
                    var reportComputer = reportComputers.FirstOrDefault(r => r.ID == issue.ComputerId);
                    if (reportComputer != null)
                    {
                        // IssueCodes feeds both the raw IssueType and its localized text, through
                        // a GetLocalizedString call that receives only the codes.
                        result.Add(new IssuesBasicEntity
                        {
                            Id = issue.IssueId,
                            ComputerId = issue.ComputerId,
                            ComputerName = reportComputer.Name,
                            IP = reportComputer.IP,
                            IssueType = issue.IssueCodes,
                            IssueTypeString = localizer.GetLocalizedString(issue.IssueCodes),
                            Date = issue.ActionTimeValue
                        } as TDestination);
                    }
                }
            }

            // Keeps only the computers referenced by at least one result entity and assigns the
            // filtered list back through ref. With three computers and infections on two of them,
            // the caller is left with those two. Each Contains call scans the ID list, so the cost
            // grows with the number of computers times the number of results.
            var computersId = result.Select(i => i.ComputerId).ToList();
            reportComputers = reportComputers.Where(c => computersId.Contains(c.ID)).ToList();

            return result;
        }
    }
}
