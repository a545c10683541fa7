/*
 * Collects, for each computer the base report exposes in Computers, the infections, blocked hosts
 * and behavior blockers that belong to the reported job. Each record's HostJobId is looked up in
 * the system database, one query per record. A record is kept only when that host job exists and
 * its JobId equals the report job's JobId. All of this runs in the constructor, after the base
 * constructor has filled Computers and Environment.
 */
using System.Collections.Generic;
using System.Linq;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Contracts.Server.Reporting;
using BranoMex.Contracts.Server.Services;

namespace BranoMex.Contracts.Server.Reporting
{
    public sealed class ScanJobReport : JobReport
    {
        public Dictionary<Computer, List<Infection>> Infections { get; }

        public Dictionary<Computer, List<BlockedHost>> BlockedHosts { get; }

        public Dictionary<Computer, List<BehaviorBlocker>> BehaviorBlockers { get; }

        public ScanJobReport(Job job, IServerEnvironment environment)
            : base(job, environment)
        {
            Infections = new Dictionary<Computer, List<Infection>>();
            BlockedHosts = new Dictionary<Computer, List<BlockedHost>>();
            BehaviorBlockers = new Dictionary<Computer, List<BehaviorBlocker>>();
            // Only the dictionary value is used. If two entries held the same Computer, the Add
            // calls below would throw ArgumentException on the second one.
            foreach (var pair in Computers)
            {
                var computer = pair.Value;
                var infections = Environment.DalService.GetInfections(computer, InfectionListOptions.All);
                var blockedHosts = Environment.DalService.GetBlockedHosts(computer);
                var blokers = Environment.DalService.GetBehaviorBlockers(computer);

                var systemDbExecutor = Environment.DalService.SystemDbExecutor;

                // Pairs each infection with its host job, dropping infections whose host job row
                // is missing or belongs to another job. The query is lazy, so the lookups run at
                // ToList below. A computer with 40 infections makes 40 separate database calls.
                var infectionHosts = infections
                    .Select(infection => new
                    {
                        infection, 
                        hostJob = systemDbExecutor.Execute(r => r.FirstOrDefault<HostJob>(hj => hj.HostJobId == infection.HostJobId))
                    })
                    .Where(r => r.hostJob != null && r.hostJob.JobId == job.JobId)
                    .Select(r => r.infection);

                var blockedHostHosts = blockedHosts
                    .Select(blockedHost => new
                    {
                        blockedHost, 
                        hostJob = systemDbExecutor.Execute(r => r.FirstOrDefault<HostJob>(hj => hj.HostJobId == blockedHost.HostJobId))
                    })
                .Where(r => r.hostJob != null && r.hostJob.JobId == job.JobId)
                .Select(r => r.blockedHost);

                var blokerss = blokers.Select(behaviorBlocker => new
                {
                    behaviorBlocker,
                    hostJob = systemDbExecutor.Execute(r => r.FirstOrDefault<HostJob>(hj => hj.HostJobId == behaviorBlocker.HostJobId))
                })
                        .Where(r => r.hostJob != null && r.hostJob.JobId == job.JobId)
                        .Select(r => r.behaviorBlocker);

                // ToList forces the three deferred queries. Every computer gets an entry, even an
                // empty list, so lookups by any computer in Computers succeed.
                Infections.Add(computer, infectionHosts.ToList());
                BlockedHosts.Add(computer, blockedHostHosts.ToList());
                BehaviorBlockers.Add(computer, blokerss.ToList());
            }
        }
    }
}
