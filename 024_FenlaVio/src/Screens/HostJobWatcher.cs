/*
 * Polls a host job's progress once a second on a System.Threading.Timer and raises ProgressChanged
 * with each reading. StartWatch starts the timer and queues a worker that blocks on a manual-reset
 * event, then disposes the timer once that event is set. The event is set by StopWatch, by a
 * reading whose result is no longer Unknown, or by an exception while reading progress, which is
 * logged first.
 */
using System;
using System.Threading;
using FenlaVio.Context;
using BranoMex.Entities.Db.System;

namespace FenlaVio.Screens
{
    internal sealed class HostJobWatcher
    {
        private const int PERIOD = 1000;

        private readonly IGuiContext _context;

        private readonly ManualResetEvent _manualResetEvent;

        public HostJob HostJob { get; }

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        public HostJobWatcher(IGuiContext guiContext, HostJob hostJob)
        {
            HostJob = hostJob;
            _context = guiContext;
            _manualResetEvent = new ManualResetEvent(false);
        }

        private void OnProgressChanged(ProgressChangedEventArgs args)
        {
            // A known result ends the watch before handlers run, so this final reading is still
            // delivered.
            if (args.Progress.Result != JobResult.Unknown)
            {
                StopWatch();
            }

            ProgressChanged?.Invoke(this, args);
        }

        private void Watch()
        {
            TimerCallback timerCallback = _ =>
            {
                try
                {
                    OnProgressChanged(new ProgressChangedEventArgs(HostJob.GetProgress(_context)));
                }
                catch (Exception e)
                {
                    _context.Tools.LogException(e);
                    _manualResetEvent.Set();
                }
            };

            // A due time of 0 fires the first poll at once, then again every PERIOD milliseconds.
            var timer = new Timer(timerCallback, null, 0, PERIOD);
            _context.Tools.QueueThread(_ =>
            {
                // The event is never reset, so once it has been set this wait returns immediately.
                WaitHandle.WaitAll(new WaitHandle[] { _manualResetEvent });
                timer.Dispose();
            },
            null);
        }

        public void StartWatch() => Watch();

        public void StopWatch() => _manualResetEvent.Set();
    }
}
