/*
 * Runs a background polling loop that, about once a minute, works out each computer's current
 * issue flags from its agent info and connection status, and stores them when they differ from the
 * last stored record. Start queues UpdateComputerIssue on a worker through _tools. Stop or the
 * application shutdown handle ends the loop, and both handles are also checked between computers.
 * GetLiveIssues builds a combined IssueType flag value, and GetTheMostCriticalIssueType reduces
 * such a value to the flag that comes first in _orderedIssueTypes.
 */
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Server.Aspect;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Settings = BranoMex.Entities.SettingsExtensions;
using BranoMex.Entities;

namespace BranoMex.Server
{
    public class IssueService
    {
        #region Private

            private readonly Contracts.IApplicationTools _tools;
            private readonly ManualResetEvent stopEvent;
            private readonly ComputerInfoProvider _computerProvider;

            /// <summary>
            /// Priority order for GetTheMostCriticalIssueType: the earliest entry whose flag is set
            /// wins, so reordering this list changes which issue is reported for a computer with
            /// several.
            /// </summary>
            private readonly List<IssueType> _orderedIssueTypes = new List<IssueType>
            {
                IssueType.NotManaged,
                IssueType.ExpiredLicense,
                IssueType.MapReachedLicense,
                IssueType.InvalidLicense,
                IssueType.TrialLicense,
                IssueType.UserDisabledPolicy,
                IssueType.PolicyDisabled,
                IssueType.InitialScanRequired,
                IssueType.InitialUpdateRequired,
            };

            /// <summary>
            /// GetLiveIssues treats any LastUpdate at or before this value as meaning the agent has
            /// not yet updated.
            /// </summary>
            private readonly System.DateTime _defaultEamNullTime = new System.DateTime(2000, 1, 1);

            /// <summary>
            /// Poll interval: a pass over the computers starts only after a full wait of this
            /// length ends without either handle being signaled.
            /// </summary>
            private readonly System.TimeSpan checkIssueSessionTimeout = System.TimeSpan.FromMinutes(1);

            private readonly System.TimeSpan defaultStopTimeout = System.TimeSpan.FromSeconds(2);

        #endregion

        #region -- Constructor --

            public IssueService(ComputerInfoProvider computerProvider, Contracts.IApplicationTools tools)
            {
                _computerProvider = computerProvider;
                _tools = tools;

                stopEvent = new ManualResetEvent(false);
            }

        #endregion

        #region -- Public --

            public void Start()
            {
                // The loop runs on a thread queued through _tools, so Start returns at once, and
                // each call queues another loop.
                _tools.QueueThread((state) => { UpdateComputerIssue(); }, null);
            }

            public void Stop()
            {
                // Signaling stopEvent makes the loop's WaitAny return 1 instead of timing out, and
                // it makes the per-computer check break out of the current pass.
                stopEvent.Set();
                stopEvent.WaitOne(defaultStopTimeout);
            }

            private void UpdateComputerIssue()
            {
                // Index 0 is the application shutdown handle and index 1 is the stop event;
                // WaitAny returns the index of whichever is signaled.
                var waitHandles = new[] { _tools.ShutdownHandle, stopEvent };
                
                _tools.LogDebug("IssueService -> Checking loop was started");

                // wait for shutdown, or new run command
                while (WaitHandle.WaitAny(waitHandles, checkIssueSessionTimeout) == 0x102)
                {
                    // A pass runs only when WaitAny returned 0x102, the WaitHandle.WaitTimeout
                    // value, meaning a full interval passed with neither handle signaled; any
                    // signal ends the while loop instead.
                    try
                    {
                        // Computers and agent info are fetched once per pass, and the agent info
                        // is then matched to each computer in memory by ComputerId.
                        var computers = _computerProvider.GetComputers(null);
                        var eamList = _computerProvider.GetEAMInfoList();

                        foreach (var computer in computers)
                        {
                            // Zero-timeout checks let a stop or shutdown end the pass between
                            // computers; breaking leaves the foreach, and the next WaitAny sees
                            // the signaled handle and exits the loop.
                            if (_tools.ShutdownHandle.WaitOne(0) || stopEvent.WaitOne(0))
                            {
                                break;
                            }


                            var connectionStatus = Context.ComputerInfoProviderService.GetConnectionStatus(computer);

                            // A computer with no matching agent info gets null here, so
                            // GetLiveIssues returns null and nothing is stored for it.
                            var eamInfo = eamList.FirstOrDefault(ei => ei.ComputerId == computer.ComputerId);
                            var liveIssues = GetLiveIssues(eamInfo, null, computer.ComputerGroupId, connectionStatus);
                            var lastStoredIssue = _computerProvider.GetLastIssue(computer);

                            // A null result (connected, no agent info, a status other than
                            // NeverConnected or Online, or Online with nothing found) writes
                            // nothing and leaves the last stored record as it was.
                            if (liveIssues.HasValue)
                            {
                                // Skips the write when the stored flag value equals the live one,
                                // so a new record is added only when the issues change.
                                if (lastStoredIssue != null && lastStoredIssue.IssueCodes == liveIssues)
                                {
                                    continue;
                                }

                                _tools.LogDebug($"IssueService->[{computer.HostName}] Number of issues where changed, previous issues: {lastStoredIssue}, updated issues: {liveIssues}");

                                _computerProvider.AddIssue(computer, liveIssues.Value);
                            }
                        }
                    }
                    catch (System.Exception x)
                    {
                        // An exception ends the current pass, including the computers not yet
                        // visited, but the loop continues and retries after the next timeout.
                        _tools.LogException(x);
                    }

                }

                _tools.LogDebug("IssueService -> Checking loop was stoped");
            }

            /// <summary>
            /// Builds a combined flag value. When computerGroup is null, the group is loaded by
            /// computerComputerGroupId, and only if the protection check needs it. Example: an
            /// Online computer with an expired license, ScanRequired set, all three protections on
            /// and a recent update returns ExpiredLicense | InitialScanRequired.
            /// </summary>
            private IssueType? GetLiveIssues(EAMInfo eamInfo, ComputerGroup computerGroup, long computerComputerGroupId, ConnectionStatus connectionStatus)
            {
                IssueType? ret = null;

                if (eamInfo == null || connectionStatus == ConnectionStatus.Connected)
                {
                    return ret; // no issues in this case
                }

                // Only NeverConnected and Online produce issues; every other status returns null.
                switch (connectionStatus)
                {
                    case ConnectionStatus.NeverConnected:
                        ret = IssueType.NotManaged;
                        break;

                    case ConnectionStatus.Online:
                        switch (eamInfo.LastLicenseUpdateStatus)
                        {
                            case Entities.Db.System.LicenseInfoSubType.Expired:
                                ret = IssueType.ExpiredLicense;
                                break;

                            case Entities.Db.System.LicenseInfoSubType.Limited:
                                ret = IssueType.MapReachedLicense;
                                break;

                            // Trial maps to MapReachedLicense here, not to TrialLicense, so
                            // the Trial priority entry is never produced by this method.
                            case Entities.Db.System.LicenseInfoSubType.Trial:
                                ret = IssueType.MapReachedLicense;
                                break;
                        }

                        // If any one of the three protections is off locally, the group policy is
                        // loaded, and it decides whether the policy or the user is held
                        // responsible.
                        if (!eamInfo.BehaviorBlocker || !eamInfo.SurfProtection || !eamInfo.FileGuard)
                        {
                            computerGroup = computerGroup ?? _computerProvider.GetComputerGroupById(computerComputerGroupId);
                            var dataEntry = _computerProvider.GetComputerGroupFilledDataEntrySerialized(computerGroup).DeserializeSettings<SettingsDataEntryInternal>();

                            // The policy counts as disabling only when one of its three Active
                            // settings is explicitly false; an unset value does not count. The
                            // match is not made per component: FileGuard off locally with
                            // BehaviorBlockerActive false in the policy still yields
                            // PolicyDisabled.
                            if ((dataEntry.BehaviorBlocker.BehaviorBlockerActive.HasValue &&
                                !dataEntry.BehaviorBlocker.BehaviorBlockerActive.Value) ||
                                (dataEntry.SurfProtection.SurfProtectionActive.HasValue &&
                                !dataEntry.SurfProtection.SurfProtectionActive.Value) ||
                                (dataEntry.FileGuard.FileGuardActive.HasValue &&
                                !dataEntry.FileGuard.FileGuardActive.Value))
                            {
                                // ret ?? 0 starts from no flags when no license issue was found,
                                // and this flag is then ORed in.
                                ret = (ret ?? 0) | IssueType.PolicyDisabled;
                            }
                            else
                            {
                                ret = (ret ?? 0) | IssueType.UserDisabledPolicy;
                            }
                        }

                        if (eamInfo.ScanRequired)
                        {
                            ret = (ret ?? 0) | IssueType.InitialScanRequired;
                        }

                        // Compare returns 1 only when LastUpdate is later than
                        // _defaultEamNullTime; an equal or earlier time marks the initial update
                        // as still required.
                        if (System.DateTime.Compare(eamInfo.LastUpdate, _defaultEamNullTime) != 1)
                        {
                            ret = (ret ?? 0) | IssueType.InitialUpdateRequired;
                        }
                        break;
                }

                return ret;
            }

            /// <summary>
            /// Walks _orderedIssueTypes and returns the first flag contained in currentIssues.
            /// Example: ExpiredLicense | InitialScanRequired returns ExpiredLicense because it is
            /// listed earlier; a value with no listed flag returns None.
            /// </summary>
            public IssueType GetTheMostCriticalIssueType(IssueType currentIssues)
            {
                var ret = IssueType.None;

                foreach (var issueType in _orderedIssueTypes)
                {
                    if (currentIssues.HasFlag(issueType))
                    {
                        ret = issueType;
                        break;
                    }
                }
                return ret;
            }

            /// <summary>
            /// Passes 0 as the group id, so the computerGroup argument is what the protection check
            /// uses; if that argument is null, the group is looked up by id 0. A null from
            /// GetLiveIssues is returned unchanged.
            /// </summary>
            public IssueType? GetTheMostCriticalIssueType(EAMInfo eamInfo, ComputerGroup computerGroup, ConnectionStatus connectionStatus)
            {
                var issues = GetLiveIssues(eamInfo, computerGroup, 0, connectionStatus);

                if (issues != null)
                {
                    issues = GetTheMostCriticalIssueType(issues.Value);
                }

                return issues;
            }

        #endregion
    }

}
