using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BranoMex.Entities;
using BranoMex.Entities.Db;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.System;
using BranoMex.Log;
using GarnoTro.Localization;

namespace GarnoTro.Commands
{
    /// <summary>
    /// Follows the job given by ID until it ends: prints each computer's progress when it changes
    /// and, with the Log flag j, passes the job's and its host jobs' logs on to the log outputs.
    /// </summary>
    internal sealed class JobCommand : BaseCommand
    {
        private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(1);

        /// <summary>
        /// Keyed by "table:id" of the entity; holds the highest log message id already passed on.
        /// </summary>
        private readonly Dictionary<string, long> _lastLogIds = new Dictionary<string, long>();
        /// <summary>
        /// Keyed by host job id; holds the last line printed, so a line repeats only when it
        /// changes.
        /// </summary>
        private readonly Dictionary<long, string> _lastProgress = new Dictionary<long, string>();

        public JobCommand(CommandContext context)
            : base(context)
        {
        }

        protected override void OnExecute()
        {
            var executor = CmdContext.Proxy.Executor;

            long jobId;
            // A missing or non-numeric ID fails TryParse and is reported as an invalid argument.
            if (!long.TryParse(Arguments[ArgumentName.Id]?.Value, out jobId))
            {
                throw new CommandException(Command.InvalidArgument, CommandArgument.GetName(ArgumentName.Id));
            }

            var job = executor.Execute(s => s.GetJob(jobId));
            if (job == null)
            {
                CmdContext.Tools.LogError(Localization.JobCommand.JobNotFound, jobId);
                return;
            }

            while (true)
            {
                // The lambda captures this copy, not the job variable that is reassigned below.
                var current = job;
                var hostJobs = executor.Execute(s => s.GetHostJobs(current)) ?? new List<HostJob>();
                foreach (var hostJob in hostJobs)
                {
                    var progress = executor.Execute(s => s.GetHostJobProgress(hostJob));
                    var line = Describe(hostJob, progress);
                    string last;
                    if (!_lastProgress.TryGetValue(hostJob.HostJobId, out last) || last != line)
                    {
                        _lastProgress[hostJob.HostJobId] = line;
                        Console.WriteLine(line);
                    }
                }

                if (Context.LogJobs)
                {
                    WriteLogs(job);
                    foreach (var hostJob in hostJobs)
                    {
                        WriteLogs(hostJob);
                    }
                }

                // The end check comes after printing, so the last progress lines and logs are
                // still written.
                if (job.IsActive == JobActiveness.Inactive || job.State == JobState.Finished || job.State == JobState.Closed)
                {
                    break;
                }

                Thread.Sleep(PollInterval);
                // If the re-read returns null, the previous job is kept and polling goes on.
                job = executor.Execute(s => s.GetJob(jobId)) ?? job;
            }

            Console.WriteLine("{0}: {1} {2}", job, job.State, job.Result);
        }

        private static string Describe(HostJob hostJob, HostJobProgress progress)
        {
            // Without progress, the computer is unknown and the host job id names the line.
            var name = (object)progress?.Computer ?? string.Format("HostJob[{0}]", hostJob.HostJobId);
            if (progress == null)
            {
                return string.Format("{0}: {1} {2}", name, hostJob.State, hostJob.Result);
            }

            // The step appears only when StepCount is positive, and the percent only when it is
            // not negative, giving e.g. " 2/5 40%". TrimEnd drops trailing spaces left by empty
            // parts.
            var step = progress.StepCount > 0 ? string.Format(" {0}/{1}", progress.StepNumber, progress.StepCount) : string.Empty;
            var percent = progress.StepProgress >= 0 ? string.Format(" {0}%", progress.StepProgress) : string.Empty;
            return string.Format("{0}: {1}{2}{3} {4} {5} {6}", name, progress.StepName, step, percent,
                                 progress.State, progress.Result, progress.Message).TrimEnd();
        }

        /// <summary>
        /// The first call asks for the latest entries (-1, newest first), later calls for those
        /// after the last one written.
        /// </summary>
        private void WriteLogs(Entity entity)
        {
            var key = entity.GetTableId() + ":" + entity.GetId();
            long lastId;
            if (!_lastLogIds.TryGetValue(key, out lastId))
            {
                lastId = -1;
            }

            var messages = CmdContext.Proxy.Executor.Execute(s => s.GetEntityLogs(entity.GetId(), entity.GetTableId(), lastId));
            if (messages == null || messages.Count == 0)
            {
                return;
            }

            // Entries are sorted by id before they are passed on, because the first reply comes
            // newest first.
            foreach (var message in messages.OrderBy(m => m.MessageId))
            {
                CmdContext.Tools.Logger.LogOutputDispatcher.Log(new LogEntry
                {
                    Id = message.MessageId,
                    Time = message.Time,
                    Type = message.LogType,
                    Message = message.Message,
                    Details = message.Details,
                    Source = message.Source,
                    Owner = message.Owner,
                    OwnerType = message.OwnerTableId
                });
            }
            // After an empty reply the stored id stays as it was, so the next poll asks from the
            // same point.
            _lastLogIds[key] = messages.Max(m => m.MessageId);
        }
    }
}
