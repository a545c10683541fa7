/*
 * Wraps an update service that runs on background threads and relays its progress events to its
 * own subscribers. Start and progress events pass through unchanged. Finished events are
 * reinterpreted: the file version of the downloaded installer is compared with the running
 * application's version to decide between no update and update ready. Error events are rebuilt
 * with the service's message, and other finished subtypes are only logged. The manager owns the
 * service, shares its settings objects with it, and detaches from it and disposes it when
 * disposed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using BranoMex.Autoupdate.Service;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Localization;

namespace BranoMex.Autoupdate.Manager
{
    public sealed class UpdateManager : IUpdateManager, IDisposable
    {
        private readonly IApplicationTools _tools;
        private readonly IUpdateService _updateService;
        private bool _disposed;

        public event EventHandler<UpdateProgressArgs> ProgressChanged;

        public IUpdateSettings Settings { get; }
        public IProxySettings ProxySettings { get; }

        public UpdateManager(IApplicationTools tools, IUpdateSettings settings, IProxySettings proxySettings, ISkinProvider skinProvider)
        {
            _tools = tools;
            Settings = settings;
            ProxySettings = proxySettings;

            // The service receives the same settings objects exposed by Settings and
            // ProxySettings, so values written later through UpdateSettings are seen by the
            // service the next time it reads them.
            _updateService = new UpdateService(tools, settings, proxySettings, skinProvider);
            _updateService.ProgressChanged += UpdateServiceProgressChanged;
        }

        /// <summary>
        /// Runs on whatever thread the service raises its event from, so subscribers to
        /// ProgressChanged are called on that thread too.
        /// </summary>
        private void UpdateServiceProgressChanged(object sender, UpdateProgressArgs e)
        {
            switch (e.UpdateType)
            {
                case UpdateProgressTypeArgs.Started:
                    OnProgressChanged(e);
                    break;
                case UpdateProgressTypeArgs.Finished:
                    switch (e.UpdateSubType)
                    {
                        case UpdateProgressSubTypeArgs.UpdateReady:
                            OnProgressChanged(TranslateUpdateArgs(e));
                            break;
                        case UpdateProgressSubTypeArgs.NoUpdates:
                            OnProgressChanged(TranslateUpdateArgs(e));
                            break;
                        case UpdateProgressSubTypeArgs.Error:
                            _tools.LogDebug($"UpdateManager[{Settings.ApplicationName}]: Result - {e.Result}");
                            // A fresh args object carrying the service's Result is raised, so
                            // subscribers get the localized message without other fields of the
                            // original event.
                            OnProgressChanged(new UpdateProgressArgs(UpdateProgressTypeArgs.Finished, UpdateProgressSubTypeArgs.Error, e.Result));
                            break;
                        // Any other finished subtype, such as FailureRemapKey, is written to the
                        // debug log and never reaches subscribers.
                        default:
                            _tools.LogDebug($"UpdateManager[{Settings.ApplicationName}]: UpdateProgressTypeArgs.Finished, Result - {e.Result ?? string.Empty}");
                            break;
                    }
                    break;
                case UpdateProgressTypeArgs.Progress:
                    OnProgressChanged(e);
                    break;
                default:
                    _tools.LogDebug($"UpdateManager[{Settings.ApplicationName}]: Type - {e.UpdateType}, SubType - {e.UpdateSubType}, Result = {e.Result ?? string.Empty}");
                    break;
            }
        }

        /// <summary>
        /// Returns an empty string when the installer path is blank or the file does not exist,
        /// which later makes the build-number parse fail.
        /// </summary>
        private string GetNewVersion()
        {
            string version = string.Empty;
            string path = _updateService.GetInstallerPath();

            _tools.LogDebug($"UpdateManager[{Settings.ApplicationName}]: Downloaded installer path - {path}");

            if (!string.IsNullOrWhiteSpace(path) && File.Exists(path))
            {
                version = FileVersionInfo.GetVersionInfo(path).FileVersion;
            }

            return version;
        }

        private UpdateProgressArgs TranslateUpdateArgs(UpdateProgressArgs e)
        {
            if (e.UpdateType != UpdateProgressTypeArgs.Finished)
            {
                return null;
            }

            Version currentVersion = ApplicationInfo.Version;
            string downloadedVersion = GetNewVersion();
            string buildNumber = downloadedVersion.Split(new[] {"."}, StringSplitOptions.RemoveEmptyEntries).LastOrDefault();

            _tools.LogDebug($"UpdateManager[{Settings.ApplicationName}]: " +
                            $"Current build version - {currentVersion}, Downloaded build version - {downloadedVersion}");

            int result;
            // With no numeric last part, for instance when no installer exists, a NoUpdates report
            // from the service is kept and any other report becomes Error.
            if (!int.TryParse(buildNumber, out result))
            {
                return new UpdateProgressArgs(UpdateProgressTypeArgs.Finished,
                                              e.UpdateSubType == UpdateProgressSubTypeArgs.NoUpdates
                                                  ? UpdateProgressSubTypeArgs.NoUpdates
                                                  : UpdateProgressSubTypeArgs.Error);
            }

            // MinorRevision is the low 16 bits of the Revision component, so only the last version
            // component is compared, not the full version.
            return currentVersion.MinorRevision == result
                       ? new UpdateProgressArgs(UpdateProgressTypeArgs.Finished, UpdateProgressSubTypeArgs.NoUpdates)
                       : new UpdateProgressArgs(UpdateProgressTypeArgs.Finished, UpdateProgressSubTypeArgs.UpdateReady, _updateService.GetInstallerPath());
        }

        /// <summary>
        /// A null argument is ignored, so a null result from TranslateUpdateArgs raises no event.
        /// </summary>
        private void OnProgressChanged(UpdateProgressArgs e)
        {
            if (e != null)
            {
                ProgressChanged?.Invoke(this, e);
            }
        }

        public void InitiateUpdate()
        {
            _updateService.InitiateUpdate();
        }

        /// <summary>
        /// /AUTOUPDATE is always passed. The silent flag prepends switches that suppress the
        /// installer's UI, restart and message boxes. The process is started and not waited on.
        /// </summary>
        public void StartUpdate(string fullInstallerPath, bool silentInsallation = false)
        {
            string arguments = $"/AUTOUPDATE";
            if (silentInsallation)
            {
                arguments = $"/VERYSILENT /NORESTART /SUPPRESSMSGBOXES /AUTOUPDATE";
            }

            _tools.LogDebug($"Start update: {fullInstallerPath} {arguments}");
            // The path is wrapped in quotes so that an installer path containing spaces is passed
            // as a single file name.
            Process.Start(new ProcessStartInfo
                          {FileName = $"\"{fullInstallerPath}\"",
                           Arguments = arguments});
        }

        /// <summary>
        /// Only updates the shared settings objects and starts no check; the new feed changes the
        /// installer name computed on the service's next GetInstallerPath call.
        /// </summary>
        public void UpdateSettings(string feed, bool useProxy, string proxyAddress, string proxyUser, string proxyPassword)
        {
            Settings.FeedName = feed;
            ProxySettings.UseProxy = useProxy;
            ProxySettings.ProxyAddress = proxyAddress;
            ProxySettings.UserName = proxyUser;
            ProxySettings.Password = proxyPassword;
        }

        #region IDisposable members

        private void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            if (disposing)
            {
                // The handler is detached before the service is disposed, so the service cannot
                // call back into this manager during or after its own disposal.
                _updateService.ProgressChanged -= UpdateServiceProgressChanged;
                _updateService.Dispose();
            }

            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }
}
