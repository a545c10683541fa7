/*
 * Runs a background thread that downloads a timestamp string from the configured update-version
 * URL, then repeats every three hours. If the string differs from the stored
 * EnterpriseVersionAvailableTimestamp entry and parses in the yyMMdd-hhmmss format, the thread
 * stores and saves it. OnStart resets the shared stop event and starts the thread. OnStop sets the
 * event, waits up to ten seconds for the thread to finish, and aborts it otherwise. The same event
 * ends the three-hour wait and is also passed to each download call.
 */
using System;
using System.Globalization;
using System.Threading;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.Server.Localization;

namespace BranoMex.Server.Update
{
    [ServiceId(ServiceId.CheckNewEntrerpriseVersionService)]
    [Dependency(ServiceId.CustomerConfigurationService)]
    [Dependency(ServiceId.DatabaseProviderService)]
    internal class CheckNewEntrerpriseVersionService : BaseServerService
    {
        /// <summary>
        /// Created unsignaled. It is reset on every start and set on stop, so one instance serves
        /// repeated start/stop cycles.
        /// </summary>
        private readonly ManualResetEvent _stopEvent;
        private Thread _processingTask;
        private readonly TimeSpan _waitStopTimeSpan = new TimeSpan(hours: 0, minutes: 0, seconds: 10);
        private readonly TimeSpan _sleepTimeSpan = new TimeSpan(hours: 3, minutes: 0, seconds: 0);

        internal CheckNewEntrerpriseVersionService(ServerTools tools) : base(tools)
        {
            _stopEvent = new ManualResetEvent(false);
        }

        protected override void OnStart()
        {
            base.OnStart();

            _stopEvent.Reset();

            _processingTask = new Thread(CheckOnlineVersion);
            _processingTask.IsBackground = true;
            _processingTask.Start();
        }

        protected override void OnStop()
        {
            base.OnStop();
            // The event is set before Join so that the loop's WaitAny returns at once. Without
            // that, Join would time out during a three-hour wait and the thread would be aborted.
            _stopEvent.Set();
            if (_processingTask != null && !_processingTask.Join(_waitStopTimeSpan))
            {
                Tools.LogDebug(Tools.GetString(Localization.LogDebugString.CheckOnlineVersionHasNotBeenStoppedCorrectly));
                _processingTask.Abort();
            }
        }

        private void CheckOnlineVersion()
        {
            var configurationProvider = Context.ConfigurationProviderService;

            var configuration = configurationProvider.GetApplicationConfiguration();
            var updateVersionUrl = new Uri(configuration[ApplicationConfigEntry.System.UpdateVersionUrl].Value);

            var waitHandles = new[] {_stopEvent};

            // An empty stored value is seeded with the application's own build timestamp, so the
            // first download is compared against it. The seed only changes this in-memory
            // configuration and is saved only if a newer value is later accepted.
            if (string.IsNullOrEmpty(configuration[ApplicationConfigEntry.System.EnterpriseVersionAvailableTimestamp].Value))
            {
                DateTime appTimeStamp = ApplicationInfo.TimeStamp;
                configuration[ApplicationConfigEntry.System.EnterpriseVersionAvailableTimestamp].Value = appTimeStamp.ToString("yyMMdd-hhmmss");
            }

            // WaitAny returns the index of the signaled handle, or WaitTimeout when three hours
            // pass. The loop ends only when index 0, the stop event, is returned, so a timeout
            // starts the next check.
            do
            {
                try
                {
                    var dbUpdateSettings = new DbUpdateSettings(Tools, ApplicationShortName.Client);

                    var result = WebHelper.DownloadString(updateVersionUrl, dbUpdateSettings, _stopEvent);
                    DateTime resultDateTime;
                    // A result equal to the stored value, or one that fails to parse, is ignored.
                    // For example, stored "240101-101500" and downloaded "240305-093000" leads to
                    // the new value being stored and saved.
                    if (configuration[ApplicationConfigEntry.System.EnterpriseVersionAvailableTimestamp].Value != result &&
                        DateTime.TryParseExact(result, "yyMMdd-hhmmss", CultureInfo.CurrentCulture, DateTimeStyles.None, out resultDateTime))
                    {
                        configuration[ApplicationConfigEntry.System.EnterpriseVersionAvailableTimestamp].Value = result;
                        this.SaveApplicationConfiguration(configuration[ApplicationConfigEntry.System.EnterpriseVersionAvailableTimestamp].GetEntity(), result);
                    }
                }
                catch (ThreadAbortException)
                {
                    break;
                }
                catch (Exception ex)
                {
                    Tools.LogDebug(ex);
                }
            } while (WaitHandle.WaitAny(waitHandles, _sleepTimeSpan) != Array.IndexOf(waitHandles, _stopEvent));
        }

        /// <summary>
        /// Reads the application configuration again from the provider, sets the given entry, and
        /// persists the changes through SaveApplicationConfigurationChanges.
        /// </summary>
        public void SaveApplicationConfiguration(ApplicationConfigEntry entry, string value)
        {
            Configuration<ApplicationConfigEntry> configuration = Context.ConfigurationProviderService.GetApplicationConfiguration();
            configuration[entry].Value = value;
            Context.ConfigurationProviderService.SaveApplicationConfigurationChanges(configuration);
        }
    }
}
