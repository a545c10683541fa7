using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BranoMex.Contracts;
using BranoMex.Contracts.Dal;

namespace BranoMex.Server.EAMSettingsManagement.New
{
    /// <summary>
    /// Collects the groups whose settings changed and, once per delay period, sends the new
    /// settings of every group marked so far to the computers that are online. Several changes to
    /// one group within a period are therefore sent once.
    /// </summary>
    public abstract class AutoUpdaterGroup
    {
        private readonly TimeSpan _delayUpdateTime;
        private readonly ManualResetEvent _stopEvent = new ManualResetEvent(false);
        private Thread _thread;

        /// <summary>
        /// Group id to the time it was last marked.
        /// </summary>
        protected ConcurrentDictionary<long, DateTime> UpdatedRecentlyGroups { get; } = new ConcurrentDictionary<long, DateTime>();

        protected WaitHandle StopEvent => _stopEvent;

        protected IApplicationTools Tools { get; }

        protected IClientProvider ClientSettingsProvider { get; }

        protected IDbManagerExecutor DbManager { get; }

        protected AutoUpdaterGroup(IClientProvider clientSettingsProvider, IApplicationTools tools, IDbManagerExecutor dbManager, TimeSpan delayUpdateTime)
        {
            ClientSettingsProvider = clientSettingsProvider;
            Tools = tools;
            DbManager = dbManager;
            _delayUpdateTime = delayUpdateTime;
        }

        /// <summary>
        /// Marks the group and the groups that inherit from it as changed.
        /// </summary>
        public abstract void MarkGroupTree(long groupId);

        protected abstract void SendSettingToOnline(List<long> groupsIds);

        /// <summary>
        /// Starts the sending loop on a background thread; a second call does nothing.
        /// </summary>
        public void Start()
        {
            lock (_stopEvent)
            {
                if (_thread != null)
                {
                    return;
                }
                _stopEvent.Reset();
                _thread = new Thread(Run) { IsBackground = true, Name = GetType().Name };
                _thread.Start();
            }
        }

        public void Stop()
        {
            Thread thread;
            lock (_stopEvent)
            {
                thread = _thread;
                _thread = null;
                _stopEvent.Set();
            }
            thread?.Join(TimeSpan.FromSeconds(5));
        }

        /// <summary>
        /// Sends the groups marked so far at once instead of at the end of the period.
        /// </summary>
        public void SendSettingsImmediately()
        {
            var groupsIds = new List<long>();
            foreach (var groupId in UpdatedRecentlyGroups.Keys.ToArray())
            {
                DateTime marked;
                if (UpdatedRecentlyGroups.TryRemove(groupId, out marked))
                {
                    groupsIds.Add(groupId);
                }
            }

            if (groupsIds.Count > 0)
            {
                SendSettingToOnline(groupsIds);
            }
        }

        private void Run()
        {
            var waitHandles = new[] { Tools.ShutdownHandle, _stopEvent };
            // Wakes once per period until shutdown or Stop.
            while (WaitHandle.WaitAny(waitHandles, _delayUpdateTime) == WaitHandle.WaitTimeout)
            {
                try
                {
                    SendSettingsImmediately();
                }
                catch (Exception ex)
                {
                    Tools.LogException(ex);
                }
            }
        }
    }
}
