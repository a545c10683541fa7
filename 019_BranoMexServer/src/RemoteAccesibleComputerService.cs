/*
 * Finds computers in the system database that have no live connection and uses a pool of
 * background tasks to check whether each one answers on the network. Start launches
 * ProcessStatuses on one long-running task. Every _checkComputersOnlinePeriod milliseconds it puts
 * the unconnected computers into a shared concurrent queue, and it rebuilds the pool of
 * CheckComputerAccessibility tasks when the number of such computers changes. The checking tasks
 * take computers from the queue, probe each host and report Disconnected or Offline through the
 * injected callback, unless the computer connected in the meantime. Two manual-reset events
 * coordinate shutdown: one ends everything, the other ends only the checking tasks so the pool can
 * be replaced.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BranoMex.Common.Utility;
using BranoMex.Contracts;
using BranoMex.Contracts.Server.Dal;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Server.Localization;

namespace BranoMex.Server
{
    /// <summary>
    /// Service to check availability of computers
    /// </summary>
    internal class RemoteAccesibleComputerService : IRemoteAccesibleComputerService
    {
        /// <summary>
        /// Milliseconds to wait for the checking tasks or the processing task to finish before a
        /// debug message is logged. The wait does not abort them; it only stops waiting.
        /// </summary>
        private const int MAX_TIMEOUT_TO_RELEASE_RESOURCES = 10000;
        /// <summary>
        /// Milliseconds a checking task waits on the stop events between queue polls, so an idle
        /// task retries the empty queue at this pace.
        /// </summary>
        private const int CHECK_NEW_TASK_TIME = 2000;
        /// <summary>
        /// Set by Stop. It ends the processing loop and every checking task.
        /// </summary>
        private readonly ManualResetEvent _stopServiceEvent = new ManualResetEvent(false);
        /// <summary>
        /// Stops only the checking tasks, when the pool is resized or no computers are left. It
        /// must be reset before a new pool is created, because a checking task exits as soon as
        /// either event is signalled.
        /// </summary>
        private readonly ManualResetEvent _stopServiceChildsEvent = new ManualResetEvent(false);
        private readonly object _serverStateLockOjbect = new object();
        private readonly int _checkComputersOnlinePeriod;
        /// <summary>
        /// Read and changed only by the processing task, except in Start, which clears it before
        /// that task exists.
        /// </summary>
        private readonly List<Task> _checkingTasks = new List<Task>();
        /// <summary>
        /// Filled by ProcessStatuses and drained by the checking tasks. While it is not empty, the
        /// processing loop skips a pass, so a computer is not queued again before the previous
        /// batch is taken.
        /// </summary>
        private readonly ConcurrentQueue<Computer> _availableForCheckingComputers = new ConcurrentQueue<Computer>();

        /// <summary>
        /// Number of unconnected computers at the last pool rebuild. 0 means no pool is counted,
        /// and any change of this number triggers a recount of the needed tasks.
        /// </summary>
        private int _previousNumberOfComputers;

        private readonly Context _context;
        /// <summary>
        /// Receives the status found by a probe and the id of the probed computer.
        /// </summary>
        private readonly Action<ConnectionStatus, long> _updateStatusAction;

        private Task _processingTask;

        /// <summary>
        /// With the default period of 60000 ms, the database is read at most once a minute.
        /// </summary>
        public RemoteAccesibleComputerService(Context context, Action<ConnectionStatus, long> updateStatusAction, int checkComputersOnlinePeriod = 60000)
        {
            _context = context;

            _checkComputersOnlinePeriod = checkComputersOnlinePeriod;
            _updateStatusAction = updateStatusAction;
        }

        /// <summary>
        /// Read and written only under _serverStateLockOjbect, so repeated Start or Stop calls
        /// return without effect.
        /// </summary>
        private bool isStarted;

        /// <summary>
        /// Processing statuses
        /// </summary>
        private void ProcessStatuses()
        {
            // A continue inside this do-while jumps to the while condition, so a skipped pass
            // still waits the full period, or ends when stop is signalled.
            do
            {
                try
                {
                    if (!_availableForCheckingComputers.IsEmpty)
                    {
                        continue;
                    }

                    var allComputers = Context.DalManagerService.DalService.SystemDbExecutor
                        .Execute<IQueryable<Computer>>(db => db.GetItemList<Computer>())
                        .ToList();
                    var connectedList = Context.ComputersManagerService.GetConnectedComputersIDsList();
                    // Computers with a live connection are left out; only the rest are probed.
                    var computerList = allComputers.Where(r => !connectedList.Contains(r.ComputerId)).ToList();

                    if (!computerList.Any())
                    {
                        // The pool is torn down once, when the list first becomes empty. The child
                        // event stays set until a new pool is built.
                        if (_previousNumberOfComputers != 0)
                        {
                            _stopServiceChildsEvent.Set();
                            if (!Task.WaitAll(_checkingTasks.ToArray(), MAX_TIMEOUT_TO_RELEASE_RESOURCES))
                            {
                                _context.Tools.LogDebug(_context.Tools.GetString(LogDebugString.RemoteAccesibleComputerServiceChildsAreNotCorrectlyStopped));
                            }
                            _checkingTasks.Clear();

                            _previousNumberOfComputers = 0;
                        }
                        continue;
                    }

                    int tasksCount = computerList.Count;
                    // The task count is recomputed only when the computer count changes. For
                    // example, going from 6 to 7 computers keeps 2 tasks, because ln 6 ≈ 1.79 and
                    // ln 7 ≈ 1.95 both round to 2, so the running pool is kept.
                    if (_previousNumberOfComputers != tasksCount)
                    {
                        int numberOfCheckingTasks = GetNumberOfCheckingTasks(tasksCount);

                        if (_checkingTasks.Count != numberOfCheckingTasks)
                        {
                            // The old tasks are signalled and waited for before the event is
                            // reset. Resetting first would let them keep running beside the new
                            // pool.
                            _stopServiceChildsEvent.Set();
                            if (!Task.WaitAll(_checkingTasks.ToArray(), MAX_TIMEOUT_TO_RELEASE_RESOURCES))
                            {
                                _context.Tools.LogDebug(_context.Tools.GetString(LogDebugString.RemoteAccesibleComputerServiceChildsAreNotCorrectlyStopped));
                            }
                            _checkingTasks.Clear();
                            _stopServiceChildsEvent.Reset();

                            // create tasks
                            for (var i = 0; i < numberOfCheckingTasks; i++)
                            {
                                // LongRunning because each task loops until one of the events is
                                // set, rather than doing one short job.
                                var t = new Task(() => CheckComputerAccessibility(CHECK_NEW_TASK_TIME), TaskCreationOptions.LongRunning);
                                _checkingTasks.Add(t);
                                t.Start();
                            }
                        }

                        _previousNumberOfComputers = tasksCount;
                    }

                    // fill up pool, actually do men who wants to process it
                    foreach (Computer computer in computerList)
                    {
                        // Every unconnected computer is queued on each pass that reaches this
                        // point, and any checking task may take any computer.
                        _availableForCheckingComputers.Enqueue(computer);
                    }
                }
                catch (Exception e)
                {
                    // A failing pass is logged and the loop goes on to the next period.
                    _context.Tools.LogException(e);
                }
            } while (!_stopServiceEvent.WaitOne(_checkComputersOnlinePeriod));

            // After the loop ends, the checking tasks are signalled as well. The wait bounds
            // shutdown to MAX_TIMEOUT_TO_RELEASE_RESOURCES.
            _stopServiceChildsEvent.Set();
            if (!Task.WaitAll(_checkingTasks.ToArray(), MAX_TIMEOUT_TO_RELEASE_RESOURCES))
            {
                _context.Tools.LogDebug(_context.Tools.GetString(LogDebugString.RemoteAccesibleComputerServiceProcessStatusesDoesNotReleaseResourcesCorrectlyWhileStopping));
            }
        }

        /// <summary>
        /// Returns 1 for up to 5 computers; otherwise it returns the natural logarithm, rounded.
        /// For example, 6 → 1.79 → 2, 20 → 3.00 → 3 and 100 → 4.61 → 5, so the pool grows slowly
        /// with the number of computers.
        /// </summary>
        private static int GetNumberOfCheckingTasks(int availableComputersCount)
        {
            int numberOfCheckingTasks = 1;
            if (availableComputersCount > 5)
            {
                numberOfCheckingTasks = (int)Math.Round(Math.Log(availableComputersCount));
            }
            return numberOfCheckingTasks;
        }

        private void CheckComputerAccessibility(int checkNewTaskTime)
        {
            // Loops while neither event is signalled. WaitAny returns WaitTimeout only after
            // checkNewTaskTime passes with no signal, so each turn costs one wait even when work
            // is queued.
            var waiters = new[] { _stopServiceEvent, _stopServiceChildsEvent };
            while (WaitHandle.WaitAny(waiters, checkNewTaskTime) == WaitHandle.WaitTimeout)
            {
                try
                {
                    Computer checkingComputer;
                    if (!_availableForCheckingComputers.TryDequeue(out checkingComputer))
                    {
                        continue;
                    }

                    // event can be cought during fetching new item
                    if (WaitHandle.WaitAny(waiters, 0) != WaitHandle.WaitTimeout)
                    {
                        break;
                    }

                    ConnectionStatus status;

                    // Probes with a 5000 ms limit. A reachable host that has no connection is
                    // reported as Disconnected, and an unreachable one as Offline.
                    if (NetworkUtility.IsMachineOnline(checkingComputer.HostName, 5000))
                    {
                        status = ConnectionStatus.Disconnected;
                    }
                    else
                    {
                        status = ConnectionStatus.Offline;
                    }

                    // the same as task, because we already know about cheking computer as connecting
                    var connectedIds = Context.ComputersManagerService.GetConnectedComputersIDsList();
                    if (WaitHandle.WaitAny(waiters, 0) != WaitHandle.WaitTimeout)
                    {
                        break;
                    }
                    // The status is reported only if the computer did not connect while it was
                    // being probed, so the status of a live connection is not overwritten.
                    if (connectedIds.All(entry => entry != checkingComputer.ComputerId))
                    {
                        _updateStatusAction(status, checkingComputer.ComputerId);
                    }
                }
                catch (Exception e)
                {
                    _context.Tools.LogException(e);
                }
            }
        }

        public void Start()
        {
            lock (_serverStateLockOjbect)
            {
                if (isStarted)
                {
                    return;
                }

                // Clears what a previous run left: both events, the task list, the counter and the
                // queue. A restart therefore begins with no pool and an empty queue.
                _stopServiceEvent.Reset();
                _stopServiceChildsEvent.Reset();
                _checkingTasks.Clear();
                _previousNumberOfComputers = 0;
                Computer queuedComputer;
                while (_availableForCheckingComputers.TryDequeue(out queuedComputer))
                {
                }

                _processingTask = new Task(ProcessStatuses, TaskCreationOptions.LongRunning);
                _processingTask.Start();

                isStarted = true;
            }
        }

        public void Stop()
        {
            lock (_serverStateLockOjbect)
            {
                if (!isStarted)
                {
                    return;
                }

                // Signalling first lets ProcessStatuses leave its wait at once; it then stops the
                // checking tasks itself.
                _stopServiceEvent.Set();

                isStarted = false;

                // Waits up to 10 seconds while holding the lock, so a concurrent Start blocks
                // until this returns.
                if (!_processingTask.Wait(MAX_TIMEOUT_TO_RELEASE_RESOURCES))
                {
                    _context.Tools.LogDebug(_context.Tools.GetString(LogDebugString.RemoteAccesibleComputerServiceDoesNotReleaseResourcesCorrectlyWhileStopping));
                }
            }
        }
    }
}
