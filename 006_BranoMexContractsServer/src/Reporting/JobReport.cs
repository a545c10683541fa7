using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Db;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.System;

namespace BranoMex.Contracts.Server.Reporting
{
    /// <summary>
    /// One job as the report mails show it: its operation, its host jobs with their computers and
    /// the log messages written for each host job (only host jobs that have messages get an entry).
    /// </summary>
    public class JobReport
    {
        public Job Job { get; }

        public Operation Operation { get; }

        public List<HostJob> HostJobs { get; }

        public Dictionary<HostJob, Computer> Computers { get; }

        public Dictionary<HostJob, List<LogMessage>> LogMessages { get; }

        protected IServerEnvironment Environment { get; }

        public JobReport(Job job, IServerEnvironment environment)
        {
            Job = job;
            Environment = environment;
            Operation = job.GetTask(environment).GetOperation(environment);
            HostJobs = environment.DalService.SystemDbExecutor.Execute(r => r.GetItemList<HostJob>(hj => hj.JobId == job.JobId).ToList());
            Computers = HostJobs.ToDictionary(hostJob => hostJob, hostJob => hostJob.GetComputer(environment));

            var hostJobTableId = DbTableTypeFactory.GetTableId(typeof(HostJob));
            LogMessages = new Dictionary<HostJob, List<LogMessage>>();
            foreach (var hostJob in HostJobs)
            {
                var hostJobId = hostJob.HostJobId;
                var messages = environment.DalService.LogDbExecutor.Execute(r => r.GetSortedItemList<LogMessage, DateTime>(
                    m => m.Owner == hostJobId && m.OwnerTableId == hostJobTableId, m => m.Time).ToList());
                if (messages.Count > 0)
                {
                    LogMessages.Add(hostJob, messages);
                }
            }
        }
    }
}
