/*
 * Polls the server's synchronization state on a Windows Forms timer and passes each result to the
 * callback given at construction. The constructor polls once at once, then starts the timer. Each
 * tick replaces _state with the server's answer, resets the interval (3 seconds while Processing,
 * 10 otherwise) and then calls the callback. Failures while polling or while starting a
 * synchronization are logged through the context and not rethrown. Dispose releases the timer.
 */
using BranoMex.Common.Tasks;
using System;
using System.Windows.Forms;

namespace FenlaVio.Context
{
    internal sealed class UpdateController : IDisposable
    {
        private readonly IGuiContext _context;
        private readonly Action<TaskState> _onObserverTick;
        private readonly Timer _timer;
        private bool disposed;
        private TaskState _state;

        public UpdateController(IGuiContext context, Action<TaskState> onObserverTick)
        {
            _context = context;
            _onObserverTick = onObserverTick;
            _state = new TaskState(SyncJobState.Idle);
            _timer = new Timer
            {
                Interval = GetInterval(_state)
            };
            _timer.Tick += OnTimerTick;
            // When this first poll succeeds, ProcessTaskState already starts the timer through
            // UpdateInterval. The Start below covers the case where the poll failed.
            OnTimerTick(null, EventArgs.Empty);
            _timer.Start();
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            try
            {
                // If this throws, the old _state stays, and neither the interval nor the callback
                // is touched, so polling goes on at the previous rate.
                _state = _context.Proxy.Executor.Execute(s => s.GetSyncServiceState());
                ProcessTaskState();
            }
            catch (Exception ex)
            {
                _context.TryLogException(ex);
            }
        }

        public void StartSynchronization()
        {
            try
            {
                _context.Proxy.Executor.Execute(service => service.StartSynchronization());
            }
            catch (Exception e)
            {
                _context.TryLogException(e);
            }
            // Reports Processing even if the start call failed. The next poll then replaces this with
            // the real state.
            _onObserverTick(new TaskState(SyncJobState.Processing));
        }

        private void UpdateInterval(TaskState state)
        {
            // Stopping before the interval changes restarts the countdown, so the next tick comes
            // one full interval after this poll.
            _timer.Stop();
            _timer.Interval = GetInterval(state);
            _timer.Start();
        }

        private void ProcessTaskState()
        {
            UpdateInterval(_state);
            _onObserverTick(_state);
        }

        private static int GetInterval(TaskState state)
        {
            // For example, Processing gives 3000 ms, while Idle or any other state falls through
            // to 10000 ms.
            switch (state.JobState)
            {
                case SyncJobState.Processing:
                    return (int) new TimeSpan(hours: 0, minutes: 0, seconds: 3).TotalMilliseconds;
            }
            return (int) new TimeSpan(hours: 0, minutes: 0, seconds: 10).TotalMilliseconds;
        }

        #region IDisposable implementation
        private void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            if (disposing)
            {
                _timer?.Dispose();
            }
            disposed = true;
        }

        public void Dispose()
        {
            Dispose(disposing: true);
        }
        #endregion
    }
}
