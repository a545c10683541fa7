/*
 * Tracks quick commands sent to computers and the result each one returns, keyed by a job id the
 * server generates. Queuing a command for a computer first drops that computer's earlier jobs, so
 * each computer has at most one tracked job. Answers are matched back to a job by ServerJobId.
 * Callers poll CommandInProgress and then read GetCommandResult, and both throw for ids that are
 * not tracked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Contracts;
using BranoMex.Entities.Db.System;
using BranoMex.Messages.Structures;

namespace BranoMex.Server.QuickCommands
{
    public class QuickCommandManager : IQuickCommandManager
    {
        /// <summary>
        /// The counter starts at 0 and is incremented before use, so the first job id is 1. Ids are
        /// never reused, even after jobs are removed.
        /// </summary>
        private long _currentUniqueQuickJobIndex;
        private readonly Dictionary<long, QuickCommandItem> _quickCommandResults = new Dictionary<long, QuickCommandItem>();
        private readonly Contracts.Server.ServerTools _tools;

        public QuickCommandManager(Contracts.Server.ServerTools tools)
        {
            if (tools == null)
            {
                throw new ArgumentNullException("tools");
            }

            _tools = tools;
        }

        public long AddToCacheEnableProtection(Computer computer)
        {
            if (computer == null)
            {
                throw new ArgumentNullException("computer");
            }
            // A job replaced here is no longer known: an answer for its id is ignored, and
            // querying that id throws.
            RemoveJobs(computer);
            var index = GetNextAvailableJobIndex();
            _quickCommandResults.Add(index, new QuickCommandItem(computer.ComputerId));

            return index;
        }

        public long AddToCacheStartUpdate(Computer computer)
        {
            if (computer == null)
            {
                throw new ArgumentNullException("computer");
            }
            RemoveJobs(computer);
            var index = GetNextAvailableJobIndex();
            _quickCommandResults.Add(index, new QuickCommandItem(computer.ComputerId));

            return index;
        }

        public bool IsJobExistInCache(long jobId)
        {
            return _quickCommandResults.ContainsKey(jobId);
        }

        public void AddCommandResult(QuickCommandMessage.QuickCommandAnswer commandAnswer)
        {
            if (commandAnswer == null)
            {
                throw new ArgumentNullException("commandAnswer");
            }

            // Answers for unknown or replaced job ids are ignored without any error.
            if (_quickCommandResults.ContainsKey(commandAnswer.ServerJobId))
            {
                _quickCommandResults[commandAnswer.ServerJobId].Result = commandAnswer.Result;
                _quickCommandResults[commandAnswer.ServerJobId].Finished = true;
            }
        }

        public bool CommandInProgress(long jobId)
        {
            if (!_quickCommandResults.ContainsKey(jobId))
                throw new ArgumentException(_tools.GetString(Localization.QuickCommandManager.JobDoesNotExist, jobId));

            return !_quickCommandResults[jobId].Finished;
        }

        public int GetCommandResult(long jobId)
        {
            if (!_quickCommandResults.ContainsKey(jobId))
                throw new ArgumentException(_tools.GetString(Localization.QuickCommandManager.JobDoesNotExist, jobId));

            // The result stays -1 until an answer arrives, so check CommandInProgress first to
            // tell "no answer yet" apart from a real result.
            return _quickCommandResults[jobId].Result;
        }

        private long GetNextAvailableJobIndex()
        {
            return ++_currentUniqueQuickJobIndex;
        }

        private void RemoveJobs(Computer computer)
        {
            if (computer == null)
            {
                throw new ArgumentNullException("computer");
            }

            // ToList takes a snapshot first, because removing entries from a Dictionary while
            // enumerating it throws InvalidOperationException.
            foreach (var jobId in _quickCommandResults.Where(kvp => kvp.Value.ComputerId == computer.ComputerId).ToList())
            {
                _quickCommandResults.Remove(jobId.Key);
            }
        }

        private class QuickCommandItem
        {
            public long ComputerId
            {
                get; private set;
            }

            public bool Finished { get; set; }
            public int Result { get; set; }

            public QuickCommandItem(long computerId)
            {
                ComputerId = computerId;
                Finished = false;
                Result = -1;
            }
        }
    }
}
