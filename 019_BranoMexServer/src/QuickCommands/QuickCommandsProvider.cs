/*
 * Tracks quick commands sent from the server to client computers and the answers that come back. A
 * command method looks up the computer's connection info, registers a job index in an in-memory
 * dictionary and sends a command message carrying that index. The client's answer arrives through
 * ProcessQuickCommandAnswer, which marks the matching job finished with its result code. Callers
 * then poll IsQuickCommandInProgress with the job index and collect the code once with
 * GetQuickCommandResult, which drops the entry. A computer has at most one registered job, because
 * registering a new one removes any older job for that computer, and license change answers are
 * also mapped to a ChangeLicenseResultEnum code, logged and used to refresh the stored license.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Messages;
using BranoMex.Messages.Structures.LicenseMessage;
using BranoMex.Messages.Structures.QuickCommandMessage;
using static BranoMex.Server.Context;
using BranoMex.Server.Localization;

namespace BranoMex.Server.QuickCommands
{
    /// <summary>
    /// Per-job state held in the cache: it starts unfinished with Result -1, and AddCommandResult
    /// fills it in when the client's answer is recorded.
    /// </summary>
    public class QuickCommandItem
    {
        public long ComputerId { get; }

        public bool Finished { get; set; }

        public int Result { get; set; }

        public QuickCommandItem(long computerId)
        {
            ComputerId = computerId;
            Finished = false;
            Result = -1;
        }
    }

    [ServiceIdAttribute(ServiceId.QuickCommandProvider)]
    public class QuickCommandsProvider : BaseServiceManager, IQuickCommandProvider, IQuickCommandService
    {
        /// <summary>
        /// Maps a job index to its job state; an entry lives from registration until
        /// GetQuickCommandResult reads it or a newer job for the same computer replaces it.
        /// </summary>
        private readonly Dictionary<long, QuickCommandItem> _quickCommandResults;

        /// <summary>
        /// The last job index handed out. It starts at 0, so the first job gets 1, and each later
        /// call adds one, so an index is never reused during this instance's lifetime.
        /// </summary>
        private long _currentUniqueQuickJobIndex;

        public QuickCommandsProvider(ServerTools tools)
            : base(tools)
        {
            _quickCommandResults = new Dictionary<long, QuickCommandItem>();
        }

        public long AddToJobIndexesCache(long computerId)
        {
            // Clearing older jobs first keeps at most one entry per computer, so a job from an
            // earlier command to the same computer stops existing, and polling it afterwards
            // throws.
            RemoveJobs(computerId);

            var jobIndex = GetNextAvailableJobIndex();
            _quickCommandResults.Add(jobIndex, new QuickCommandItem(computerId));

            return jobIndex;
        }

        private long GetNextAvailableJobIndex()
        {
            return ++_currentUniqueQuickJobIndex;
        }

        private void RemoveJobs(long computerId)
        {
            // ToList takes a snapshot of the matching entries so that entries can be removed while
            // looping; removing from a Dictionary during a live enumeration throws
            // InvalidOperationException.
            foreach (var item in _quickCommandResults.Where(kvp => kvp.Value.ComputerId == computerId).ToList())
            {
                _quickCommandResults.Remove(item.Key);
            }
        }

        /// <summary>
        /// For Ok and Error the status subtype is cast directly into the result enum, so the
        /// numeric values of the two enums must stay in step.
        /// </summary>
        private static ChangeLicenseResultEnum GetChangeLicenseResult(ChangeLicenseResult changeLicenseResult)
        {
            switch (changeLicenseResult.ResultType)
            {
                case ChangeLicenseResultType.Ok:
                case ChangeLicenseResultType.Error:
                    return (ChangeLicenseResultEnum)changeLicenseResult.StatusType;
                case ChangeLicenseResultType.Offline:
                    return ChangeLicenseResultEnum.Offline;
                case ChangeLicenseResultType.Unknown:
                default:
                    return ChangeLicenseResultEnum.UnknownError;
            }
        }
        /// <summary>
        /// Builds the QuickCommandAnswer for a license change, writes log entries that depend on
        /// the result type, and then asks the license provider to refresh the key. Offline and
        /// Unknown results are logged at trace level, with Tools.SkinProvider.EAMName as an
        /// argument.
        /// </summary>
        private QuickCommandAnswer ProcessChangeLisenceResults(ComputerInfo computerInfo,
            ChangeLicenseResult changeLicenseResult)
        {
            Tools.LogDebug(String.Format("'{0}': Change license answer:", computerInfo) +
                           String.Format(" key - {0},", changeLicenseResult.LicenseKey) +
                           String.Format(" type - {0},", changeLicenseResult.ResultType) +
                           String.Format(" subtype - {0} ", changeLicenseResult.StatusType));

            var commandAnswer = new QuickCommandAnswer
            {
                ServerJobId = changeLicenseResult.ServerJobId,
                CommandType = QuickCommandType.ChangeLicense,
                Result = (int)GetChangeLicenseResult(changeLicenseResult)
            };

            // Only an Ok result gets a subtype-specific warning; Error is not logged here.
            switch (changeLicenseResult.ResultType)
            {
                case ChangeLicenseResultType.Ok:
                    switch (changeLicenseResult.StatusType)
                    {
                        case LicenseInfoSubType.Expired:
                            Tools.LogWarning(ChangeLicenseTask.LicenseExpiredRemark, changeLicenseResult.ServerJobId, computerInfo.ComputerName);
                            break;
                        case LicenseInfoSubType.LicenseLimitExceeded:
                            Tools.LogWarning(ChangeLicenseTask.LicenseSeatsFullRemark, changeLicenseResult.ServerJobId, computerInfo.ComputerName);
                            break;
                        // WrongLevelNg, LicenseWrongProduct and WrongPlatformNg all share the
                        // LicenseInvalidRemark warning.
                        case LicenseInfoSubType.WrongLevelNg:
                            Tools.LogWarning(ChangeLicenseTask.LicenseInvalidRemark, changeLicenseResult.ServerJobId, computerInfo.ComputerName);
                            break;
                        case LicenseInfoSubType.LicenseWrongProduct:
                            Tools.LogWarning(ChangeLicenseTask.LicenseInvalidRemark, changeLicenseResult.ServerJobId, computerInfo.ComputerName);
                            break;
                        case LicenseInfoSubType.WrongPlatformNg:
                            Tools.LogWarning(ChangeLicenseTask.LicenseInvalidRemark, changeLicenseResult.ServerJobId, computerInfo.ComputerName);
                            break;
                        default:
                            Tools.LogDebug(string.Format("HostJob[{0}]: ChangeCurrentLicense: Unknown status: " + changeLicenseResult.ResultType, changeLicenseResult.ServerJobId));
                            break;
                    }

                    break;
                case ChangeLicenseResultType.Offline:
                    Tools.LogTrace(ChangeLicenseTask.LisenceChangeButOffline, changeLicenseResult.ServerJobId, Tools.SkinProvider.EAMName);
                    break;
                case ChangeLicenseResultType.Unknown:
                    Tools.LogTrace(ChangeLicenseTask.LicenseChangingUnkownError, changeLicenseResult.ServerJobId, Tools.SkinProvider.EAMName);
                    break;
            }

            // The key is passed for refresh after every result type, including Offline and
            // Unknown, once the logging above is done.
            LicenseProviderService.UpdateIfExistLicenseImmediatelly(changeLicenseResult.LicenseKey);

            return commandAnswer;
        }

        public void ProcessQuickCommandAnswer(ComputerInfo computerInfo, ContentTypes contentType, object content)
        {
            QuickCommandAnswer commandAnswer;
            // License change answers arrive as a ChangeLicenseResult and are turned into a
            // QuickCommandAnswer here. Every other content type must already be a
            // QuickCommandAnswer and is cast directly, so any other object type makes the cast
            // throw.
            if (contentType == ContentTypes.ChangeLicenseResult)
            {
                var changeLicenseResult = content as ChangeLicenseResult;
                commandAnswer = ProcessChangeLisenceResults(computerInfo, changeLicenseResult);
                ProcessAnswer<ChangeLicenseResult>(changeLicenseResult);
            }
            else
            {
                commandAnswer = (QuickCommandAnswer)content;
                Tools.LogDebug(String.Format("'{0}': QuickCommandsProvider -> QuickCommand answer type {1}, result {2} ", computerInfo, commandAnswer.CommandType, commandAnswer.Result));
            }

            // An answer whose job index is not in the cache is only logged and dropped. This
            // covers a job already collected by GetQuickCommandResult and one replaced by a newer
            // command to the same computer.
            if (IsJobExistInCache(commandAnswer.ServerJobId))
            {
                AddCommandResult(commandAnswer);
            }
            else
            {
                Tools.LogDebug(String.Format("'{0}': QuickCommandsProvider -> Job is not registered", computerInfo));
            }
        }

        /// <summary>
        /// Sends the command without waiting for a reply and returns the given job index, or -1 if
        /// sending threw. On failure, the job the caller registered stays in the cache, unfinished,
        /// until it is collected or replaced.
        /// </summary>
        private long SendQuickCommandMessage(ComputerInfo computerInfo, long jobId, object messageBody, string logName)
        {
            try
            {
                SendMessageWithoutResult(computerInfo, QuickCommandProvider.QuickCommandSend, MessageTypes.None, ContentTypes.QuickCommand, messageBody, jobId, computerInfo);
            }
            catch (ArgumentNullException exception)
                when (exception.ParamName.EqualsOrdinalIgnoreCase("computerInfo"))
            {
                // A missing connection, reported as an ArgumentNullException for the computerInfo
                // parameter, is logged at debug level rather than as an exception.
                Tools.LogDebug(String.Format("QuickCommand[{0}]: QuickCommandsProvider -> {1}: quick command can not be send because computerInfo is not found", computerInfo?.ComputerName, logName));
                jobId = -1;
            }
            catch (Exception exception)
            {
                Tools.LogException(exception);
                jobId = -1;
            }
            return jobId;
        }

        public bool IsJobExistInCache(long jobId)
        {
            return _quickCommandResults.ContainsKey(jobId);
        }

        public void AddCommandResult(QuickCommandAnswer commandAnswer)
        {
            if (commandAnswer == null)
            {
                throw new ArgumentNullException("commandAnswer");
            }

            // Direct callers get the same check ProcessQuickCommandAnswer makes, so an unknown job
            // index is ignored rather than added.
            if (!_quickCommandResults.ContainsKey(commandAnswer.ServerJobId))
            {
                return;
            }

            _quickCommandResults[commandAnswer.ServerJobId].Result = commandAnswer.Result;
            _quickCommandResults[commandAnswer.ServerJobId].Finished = true;
        }

        /// <summary>
        /// Returns true until an answer has been recorded for the job. An index that was never
        /// issued, or was already collected or replaced, throws ArgumentException.
        /// </summary>
        public bool IsQuickCommandInProgress(long jobId)
        {
            if (!_quickCommandResults.ContainsKey(jobId))
            {
                throw new ArgumentException(Tools.GetString(QuickCommandProvider.JobDoesNotExist, jobId));
            }

            return !(_quickCommandResults[jobId].Finished);
        }

        /// <summary>
        /// Reads the recorded result once and removes the job, so a second call with the same index
        /// throws. If this is called before the answer arrives, it returns the initial -1, and the
        /// later answer is then dropped as unregistered.
        /// </summary>
        public int GetQuickCommandResult(long jobId)
        {
            QuickCommandItem result;
            if (!_quickCommandResults.TryGetValue(jobId, out result))
            {
                throw new ArgumentException(Tools.GetString(QuickCommandProvider.JobDoesNotExist, jobId));
            }

            _quickCommandResults.Remove(jobId);

            return result.Result;
        }

        /// <summary>
        /// Like StartUpdate, DisconnectClientFromConsole and UninstallClientRemotely, this
        /// registers the job before sending without checking the connection info found for the
        /// computer. It asks the client to switch on behavior blocker, file guard and surf
        /// protection together.
        /// </summary>
        public long EnableProtectionComponents(Computer computer)
        {
            var computerInfo = SSLDaemonProviderService.GetComputerInfoByComputerId(computer.ComputerId);

            var jobIndex = AddToJobIndexesCache(computer.ComputerId);

            var command = new QuickCommandSettings
            {
                ServerJobId = jobIndex,
                CommandType = QuickCommandType.EnableProtection,
                Parameters = new EnableComponentParameters
                {
                    BehaviorBlocker = true,
                    FileGuard = true,
                    SurfProtection = true
                }
            };

            return SendQuickCommandMessage(computerInfo, jobIndex, command, "EnableProtectionComponents");
        }

        public long StartUpdate(Computer computer)
        {
            var computerInfo = SSLDaemonProviderService.GetComputerInfoByComputerId(computer.ComputerId);

            var jobIndex = AddToJobIndexesCache(computer.ComputerId);

            var command = new QuickCommandSettings
            {
                ServerJobId = jobIndex,
                CommandType = QuickCommandType.StartUpdate
            };

            return SendQuickCommandMessage(computerInfo, jobIndex, command, "StartUpdate");
        }

        public long DisconnectClientFromConsole(Computer computer)
        {
            var computerInfo = SSLDaemonProviderService.GetComputerInfoByComputerId(computer.ComputerId);

            var jobIndex = AddToJobIndexesCache(computer.ComputerId);

            var command = new QuickCommandSettings
            {
                ServerJobId = jobIndex,
                CommandType = QuickCommandType.DisconnectFromConsole
            };

            return SendQuickCommandMessage(computerInfo, jobIndex, command, "DisconnectAntiMalwareFromConsole");
        }

        public long UninstallClientRemotely(Computer computer)
        {
            var computerInfo = SSLDaemonProviderService.GetComputerInfoByComputerId(computer.ComputerId);

            var jobIndex = AddToJobIndexesCache(computer.ComputerId);

            var command = new QuickCommandSettings
            {
                ServerJobId = jobIndex,
                CommandType = QuickCommandType.UninstallEam
            };

            return SendQuickCommandMessage(computerInfo, jobIndex, command, "UninstallClientRemotely");
        }

        public long ResetClientSettingsToGroupPolicy(Computer computer)
        {
            var computerInfo = SSLDaemonProviderService.GetComputerInfoByComputerId(computer.ComputerId);
            // Unlike the other command methods, this one checks the connection info first and
            // returns -1 without registering a job when the computer has none.
            if (computerInfo != null)
            {
                // The job is registered under the ComputerId taken from the connection info rather
                // than the one on the passed Computer.
                var jobIndex = AddToJobIndexesCache(computerInfo.ComputerId);

                var command = new QuickCommandSettings
                {
                    ServerJobId = jobIndex,
                    CommandType = QuickCommandType.ResetEAMSettings
                };

                return SendQuickCommandMessage(computerInfo, jobIndex, command, "ResetClientSettings");
            }

            Tools.LogDebug(String.Format("QuickCommand[{0}]", computer.HostName));
            return -1;
        }

        public long ChangeClientsLicense(Computer computer, string licenseKey)
        {
            var computerInfo = SSLDaemonProviderService.GetComputerInfoByComputerId(computer.ComputerId);

            var jobIndex = AddToJobIndexesCache(computer.ComputerId);

            // This command goes through SendMessageAndGetResult, and failures are not turned into
            // -1. An InvalidOperationException is logged and rethrown, other exceptions pass
            // through, and only on success is the job index returned.
            try
            {
                var command = new StartChangeLicenseSettings
                {
                    ServerJobId = jobIndex,
                    LicenseKey = licenseKey
                };

                SendMessageAndGetResult<ChangeLicenseResult>(
                    computerInfo,
                    QuickCommandProvider.SendingChangeLicenseCommand, MessageTypes.None, ContentTypes.StartChangeLicenseSettings,
                    command,
                    jobIndex, computerInfo);
            }
            catch (InvalidOperationException ex)
            {
                Tools.LogException(ex);
                throw;
            }
            return jobIndex;
        }
    }
}
