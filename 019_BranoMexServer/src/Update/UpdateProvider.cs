/*
 * On start, creates an update manager from client update settings and listens to its progress
 * events. When a Finished event with subtype UpdateReady arrives and no client is connected, it
 * starts the installer whose path is in the event result, silently. A Win32Exception from starting
 * is only logged. OnStop unsubscribes and disposes the manager, which exists only once OnStart has
 * run.
 */
using System.ComponentModel;
using BranoMex.Autoupdate.Manager;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using static BranoMex.Server.Context;

namespace BranoMex.Server.Update
{
    [ServiceId(ServiceId.UpdateProvider)]
    public class UpdateProvider : PublicService, IUpdateProvider
    {
        private const string UP = "UpdateProvider:";

        private IUpdateManager _updateManager;

        public UpdateProvider(ServerTools tools)
            : base(tools)
        {
        }

        protected override void OnStart()
        {
            var updateSettings = new DbUpdateSettings(Tools, ApplicationShortName.Client);
            _updateManager = new UpdateManager(Tools, updateSettings, updateSettings, Tools);

            _updateManager.ProgressChanged += UpdateManager_ProgressChanged;
        }

        private void UpdateManager_ProgressChanged(object sender, UpdateProgressArgs e)
        {
            // Every progress event except a finished, ready update is ignored.
            if (e.UpdateType != UpdateProgressTypeArgs.Finished ||
                e.UpdateSubType != UpdateProgressSubTypeArgs.UpdateReady)
                return;

            Tools.LogDebug($"{UP} Update new update is available for installation");

            // With any client connected, the ready update is skipped and only logged; nothing here
            // retries it.
            if (ClientConnectionPoolService.IsAnyClientConnected())
            {
                Tools.LogDebug($"{UP} There's at least one client connected. Update can't be started.");
                return;
            }

            try
            {
                Tools.LogDebug($"{UP} Start installer " + (string)e.Result);
                _updateManager.StartUpdate((string)e.Result, silentInsallation: true);
            }
            catch (Win32Exception win32Ex)
            {
                Tools.LogDebug($"{UP} Win32Exception " + win32Ex.Message);
                return;
            }
        }

        protected override void OnStop()
        {
            base.OnStop();

            _updateManager.ProgressChanged -= UpdateManager_ProgressChanged;
            _updateManager.Dispose();
        }
    }
}
