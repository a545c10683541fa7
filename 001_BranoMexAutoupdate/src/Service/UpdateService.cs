/*
 * Drives the update check and download cycle against the A2Update library on threads queued
 * through the application tools. Construction queues InitConnection, which registers two callbacks
 * with the library and then queues CheckUpdates. CheckUpdates is a loop that wakes hourly or when
 * InitiateUpdate sets the immediate-update event, and ends when the shutdown handle is signaled.
 * When a check is due, it queues either CreateKey or DoUpdate, depending on whether a license key
 * is set. DoUpdate calls the library synchronously while the library calls ExecuteUpdateHandler,
 * which records the server status and byte counts in fields that DoUpdate reads afterwards.
 * Results reach subscribers through ProgressChanged as Started, Progress and Finished events.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using BranoMex.Autoupdate.Interop;
using BranoMex.Autoupdate.Interop.Enums;
using BranoMex.Autoupdate.Manager;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Localization;
using LocUpdateService = BranoMex.Autoupdate.Localization.UpdateService;
using Paths = BranoMex.Common.Paths;

namespace BranoMex.Autoupdate.Service
{
    public sealed partial class UpdateService : IUpdateService, IDisposable
    {
        private readonly IApplicationTools _tools;
        private readonly IUpdateSettings _settings;
        private readonly IProxySettings _proxySettings;
        private readonly ISkinProvider _skinProvider;

        /// <summary>
        /// Both folders are derived from the application name once, so a change of ApplicationName
        /// after construction is not picked up.
        /// </summary>
        private readonly string _installerFolder;
        private readonly string _downloadingPath;

        /// <summary>
        /// Created unsignaled; InitiateUpdate sets it to force a check, and the check loop resets
        /// it when it consumes the request.
        /// </summary>
        private readonly ManualResetEvent _immediateUpdateEvent;
        /// <summary>
        /// The check loop wakes at least once an hour even without an explicit request.
        /// </summary>
        private readonly TimeSpan _checkUpdateTimeout = new TimeSpan(1, 0, 0);
        /// <summary>
        /// Holds the GUIDs of the latest download, key creation and key remap requests; each
        /// request overwrites its own GUID.
        /// </summary>
        private readonly UpdateProcessResult _updateProcessingResult = new UpdateProcessResult();

        private bool _disposed;
        /// <summary>
        /// Written by ExecuteUpdateHandler while a library call runs and read by DoUpdate once the
        /// call returns; DoUpdate treats 1 as success and 12 or 13 as needing a key remap.
        /// </summary>
        private int _requestStatus;
        private long _bytesTransferred;
        private long _bytesToTransfer;
        private bool _inProgress;
        /// <summary>
        /// The delegates handed to the library are kept in fields so the garbage collector does not
        /// collect them while the library may still call them; they are released only in Dispose.
        /// </summary>
        private UpdateHandler _updateHandler;
        private UpdaterActionCallback _updateActionCallback;

        public event EventHandler<UpdateProgressArgs> ProgressChanged;

        public UpdateService(IApplicationTools tools, IUpdateSettings settings, IProxySettings proxySettings, ISkinProvider skinProvider)
        {
            _tools = tools;
            _settings = settings;
            _proxySettings = proxySettings;
            _skinProvider = skinProvider;
            _installerFolder = Paths.GetShareFolder(_settings.ApplicationName);
            _downloadingPath = Paths.GetDownloadFolder(_settings.ApplicationName);

            _immediateUpdateEvent = new ManualResetEvent(false);
            // Registration runs on a queued thread, so the constructor returns before callbacks
            // are registered and before any check starts.
            _tools.QueueThread(_ => { InitConnection(); } );
        }

        /// <summary>
        ///     Gives the full path of the installer
        /// </summary>
        public string GetInstallerPath()
        {
            string feedName = _settings.FeedName;
            string fileName = _skinProvider.SkinProvider.GetString("filename", "RalnetroEnterpriseConsole");

            // The "stable" feed, compared case-insensitively, gives "<name>Setup.exe"; a feed
            // named "beta" gives "<name>Setup_UF_beta.exe" in the shared installer folder.
            string installerName = $"{fileName}Setup.exe";
            if (!"stable".EqualsInvariantCultureIgnoreCase(feedName))
            {
                installerName = $"{fileName}Setup_UF_{feedName}.exe";
            }

            string installerPath = Paths.Combine(_installerFolder, installerName);

            _tools.LogDebug($"UpdateService[{_settings.ApplicationName}]: " +
                            $"Update feed - {feedName}, File name - {fileName}, " +
                            $"Installer name - {installerName}" +
                            $"Full installer path - {installerPath}");

            return installerPath;
        }

        public bool IsBusy()
        {
            return _inProgress;
        }

        /// <summary>
        /// Only signals the event. The check loop is woken from its wait, and on the next pass the
        /// signal lets a check run even when the period is Never.
        /// </summary>
        public void InitiateUpdate()
        {
            _immediateUpdateEvent.Set();
        }

        /// <summary>
        ///     Registering callbacks functions and initialize object's connection
        /// </summary>
        private void InitConnection()
        {
            _tools.LogDebug($"UpdateService[{_settings.ApplicationName}]->Registering UpdaterActionCallback ... ");
            // Assigning the field first keeps the delegate reachable for as long as the library
            // holds it.
            _updateActionCallback = ExecuteUpdaterCallback;

            bool registered;
            try
            {
                registered = A2Update.SetUpdaterActionCallback(_updateActionCallback);
            }
            catch (DllNotFoundException)
            {
                // a2update.dll exists on Windows only; where it is missing the callback cannot be registered.
                registered = false;
            }

            // When registration fails, including when the native library cannot be loaded,
            // CheckUpdates is never queued, so this instance performs no checks at all.
            if (!registered)
            {
                _tools.LogDebug($"UpdateService[{_settings.ApplicationName}]: Registering UpdaterActionCallback was failed, checking for updates of LORDEMEX was stopped... ");
                return;
            }

            _tools.LogDebug($"UpdateService[{_settings.ApplicationName}]: Registering UpdateHandler ... ");
            _updateHandler = ExecuteUpdateHandler;

            if (!A2Update.SetUpdateHandler(_updateHandler))
            {
                _tools.LogDebug($"UpdateService[{_settings.ApplicationName}]: Registering UpdateHandler was failed, checking for updates of LORDEMEX was stopped... ");
                return;
            }

            // Checking starts only after both callbacks are registered, because DoUpdate depends
            // on ExecuteUpdateHandler to report the server status.
            _tools.QueueThread(_ => { CheckUpdates(); } );
        }

        /// <summary>
        /// Called by the library with a type code and a '|'-separated text. The fields set here are
        /// read by DoUpdate once the synchronous library call returns. The return value is always
        /// 0.
        /// </summary>
        private int ExecuteUpdateHandler(int type, [MarshalAs(UnmanagedType.LPWStr)] string text)
        {
            string[] args = text.Split('|');

            switch ((UpdateProgressType) type)
            {
                case UpdateProgressType.UpdateLicense:
                    _requestStatus = 1;
                    // On a parse failure TryParse stores 0 in _requestStatus, which DoUpdate
                    // treats as a failed request.
                    int.TryParse(args[0], out _requestStatus);
                    break;

                case UpdateProgressType.Onwork:
                    long.TryParse(args[0], out _bytesTransferred);
                    long.TryParse(args[2], out _bytesToTransfer);
                    // The first and third fields are bytes done and bytes total. Example: 512 of
                    // 2048 gives 100 * 512 / 2048 = 25 percent. A total of 0 reports 0 and avoids
                    // division by zero.
                    long bytesDownloaded = _bytesToTransfer > 0 ? 100 * _bytesTransferred / _bytesToTransfer : 0;

                    _tools.LogDebug($"UpdateService[{_settings.ApplicationName}]: Progress: {bytesDownloaded}%");
                    OnProgressChanged(new UpdateProgressArgs(UpdateProgressTypeArgs.Progress, UpdateProgressSubTypeArgs.Unkown, bytesDownloaded));
                    break;

                case UpdateProgressType.DownloadFileStart:
                    _tools.LogDebug($"UpdateService[{_settings.ApplicationName}]: Download of files are started");
                    break;

                default:
                    break;
            }

            return 0;
        }

        /// <summary>
        /// Clears the status and byte counters so values from a previous attempt cannot leak into
        /// this result, then returns the library's result code.
        /// </summary>
        private int DownloadUpdates()
        {
            _requestStatus = 0;
            _bytesTransferred = 0;
            _bytesToTransfer = 0;
            _updateProcessingResult.UpdateGuid = StringExtensions.GenerateGuid();

            return (int) A2Update.DoUpdaterAction(UpdaterActionType.DoSimpleUpdate, _updateProcessingResult.UpdateGuid, 0, string.Empty);
        }

        /// <summary>
        /// The whole attempt runs on the calling thread, and _inProgress is set for its duration so
        /// the check loop skips new checks meanwhile. After a successful remap the download is
        /// retried once.
        /// </summary>
        private void DoUpdate()
        {
            _requestStatus = 0;
            _inProgress = true;
            _tools.LogDebug($"UpdateService[{_settings.ApplicationName}]: Start downloading...");

            OnProgressChanged(new UpdateProgressArgs(UpdateProgressTypeArgs.Started));

            int result = DownloadUpdates();
            // When the remap fails, FailureRemapKey is raised and the first download's result and
            // status still go through the final check below.
            if (_requestStatus == 12 || _requestStatus == 13)
            {
                _tools.LogDebug($"UpdateService[{_settings.ApplicationName}]: License remap required, in progress...");

                if (RemapKey())
                {
                    _tools.LogDebug($"UpdateService[{_settings.ApplicationName}]: Downloading...");
                    result = DownloadUpdates();
                }
                else
                {
                    _tools.LogDebug($"UpdateService[{_settings.ApplicationName}]: FAILURE to remap key");
                    OnProgressChanged(new UpdateProgressArgs(UpdateProgressTypeArgs.Finished, UpdateProgressSubTypeArgs.FailureRemapKey));
                }
            }

            _inProgress = false;

            // Success requires both a non-negative result code and server status 1. A result of 0
            // means nothing was downloaded, and any positive value reports the installer as ready.
            if (result >= 0 && _requestStatus == 1)
            {
                if (result == 0)
                {
                    _tools.LogDebug($"UpdateService[{_settings.ApplicationName}]: No files to download");

                    OnProgressChanged(new UpdateProgressArgs(UpdateProgressTypeArgs.Finished, UpdateProgressSubTypeArgs.NoUpdates));
                }
                else
                {
                    _tools.LogDebug($"UpdateService[{_settings.ApplicationName}]: Finished successfully");
                    OnProgressChanged(new UpdateProgressArgs(UpdateProgressTypeArgs.Finished, UpdateProgressSubTypeArgs.UpdateReady, GetInstallerPath()));
                }
            }
            else
            {
                _tools.LogDebug($"UpdateService[{_settings.ApplicationName}]: Error: Operation failed with code {result}; Server status = {_requestStatus}");
                // The localized message is formatted with the server status, so subscribers see
                // the numeric status even though the library's result code only goes to the log.
                var eventArgs = new UpdateProgressArgs(UpdateProgressTypeArgs.Finished, UpdateProgressSubTypeArgs.Error, _tools.GetString(LocUpdateService.UpdateServerUnavailable, _requestStatus));
                OnProgressChanged(eventArgs);
            }
        }

        /// <summary>
        /// Creates a product key under a new GUID; when consecutiveUpdate is true, a download is
        /// queued right after, whatever the library returned.
        /// </summary>
        private void CreateKey(bool consecutiveUpdate)
        {
            _tools.LogDebug($"UpdateService[{_settings.ApplicationName}]: Creating key ...");
            _updateProcessingResult.KeyGuid = StringExtensions.GenerateGuid();

            A2Update.DoUpdaterAction(UpdaterActionType.CreateProductKey, _updateProcessingResult.KeyGuid, 0, string.Empty);

            if (consecutiveUpdate)
            {
                _tools.QueueThread(_ => { DoUpdate(); } );
            }
        }

        private bool RemapKey()
        {
            _tools.LogDebug($"UpdateService[{_settings.ApplicationName}]: Remapping key ...");

            _updateProcessingResult.RemapGuid = StringExtensions.GenerateGuid();
            // Only a library return value of exactly 1 counts as success.
            return A2Update.DoUpdaterAction(UpdaterActionType.RemapProductKey, _updateProcessingResult.RemapGuid, 0, string.Empty) == 1;
        }

        private void CheckUpdates()
        {
            // Each pass runs a check, then waits up to an hour on the shutdown handle and the
            // immediate-update event. WaitAny returns 0 for shutdown, which ends the loop, 1 for
            // an explicit request, and WaitHandle.WaitTimeout on timeout, which both start another
            // pass.
            do
            {
                _tools.LogDebug($"UpdateService[{_settings.ApplicationName}]: Start checking for the updates");

                if (!_inProgress)
                {
                    // A zero timeout only polls the event without blocking, to find out whether
                    // this pass was requested through InitiateUpdate.
                    bool b = _immediateUpdateEvent.WaitOne(0);
                    if (b || _settings.CheckPeriodDays != CheckUpdatePeriodType.Never)
                    {
                        _immediateUpdateEvent.Reset();

                        // While the last check plus the period lies in the future, the server is
                        // not contacted; an installer already on disk is reported as ready only
                        // when its file version differs from the running version string.
                        if (_settings.LastCheckTime.AddDays((int) _settings.CheckPeriodDays) > DateTime.Now)
                        {
                            string installerPath = GetInstallerPath();

                            if (!string.IsNullOrWhiteSpace(installerPath) && File.Exists(installerPath))
                            {
                                string version = FileVersionInfo.GetVersionInfo(installerPath).FileVersion;
                                if (!ApplicationInfo.Version.ToString().EqualsInvariantCultureIgnoreCase(version))
                                {
                                    OnProgressChanged(new UpdateProgressArgs(UpdateProgressTypeArgs.Finished, UpdateProgressSubTypeArgs.UpdateReady, GetInstallerPath()));
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                // Without a license key, a key is created first and CreateKey then
                                // queues the download itself.
                                if (string.IsNullOrWhiteSpace(_settings.LicenseKey))
                                {
                                    _tools.QueueThread(_ => { CreateKey(true); } );
                                }
                                else
                                {
                                    _tools.QueueThread(_ => { DoUpdate(); } );
                                }
                            }
                            catch (Exception ex)
                            {
                                _tools.LogException(ex);
                            }
                        }
                    }
                }
            } while (WaitHandle.WaitAny(new WaitHandle[] {_tools.ShutdownHandle, _immediateUpdateEvent}, _checkUpdateTimeout) != Array.IndexOf<WaitHandle>(new WaitHandle[] {_tools.ShutdownHandle, _immediateUpdateEvent},
                                                                                                                                               _tools.ShutdownHandle));
        }

        private void OnProgressChanged(UpdateProgressArgs e)
        {
            ProgressChanged?.Invoke(this, e);
        }

        #region IDisposable members

        /// <summary>
        /// The library is finalized on both the Dispose and the finalizer path, because it is
        /// native state that no other cleanup releases; the managed event is disposed only on the
        /// Dispose path.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            if (disposing)
            {
                _immediateUpdateEvent.Dispose();
            }

            try
            {
                A2Update.FinalizeUpdateLibrary(uint.MaxValue);
            }
            catch (DllNotFoundException)
            {
                // a2update.dll exists on Windows only; where it is missing nothing was initialized.
            }

            // Clearing the fields happens after the library is finalized, so the delegates are no
            // longer needed by then.
            _updateHandler = null;
            _updateActionCallback = null;

            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            // Dispose already released the native state, so the finalizer is suppressed to avoid a
            // second Dispose(false) pass.
            GC.SuppressFinalize(this);
        }

        ~UpdateService()
        {
            Dispose(false);
        }

        #endregion
    }
}
