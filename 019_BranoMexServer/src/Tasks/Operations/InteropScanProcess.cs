/*
 * Runs a remote scan job as static step actions that derived operations place in their step
 * tables. StartOperation reads the task's stored arguments, parses the preset, infection action,
 * shutdown flag and scan parameters, and puts them with a ScanHandlers instance into context.Data
 * under the key constants. SendScanMessage reads those same keys, so it has to run after
 * StartOperation. WaitScanMessages registers a callback with the SSL daemon that sends this job's
 * client messages to the handlers. It also signals a ManualResetEvent when the client reports
 * completion or cancellation, and checks the connection once a second while it waits.
 * CancelScanJob asks the client to stop the scan.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Entities.Db;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Messages;
using BranoMex.Messages.Structures;
using BranoMex.Messages.Structures.AttachedInfo;
using BranoMex.Server.Communications;
using BranoMex.Server.EAMSettingsManagement;
using BranoMex.Server.Localization;
using BranoMex.Contracts.Server;
using ConnectionStatus = BranoMex.Entities.FriendlyProperties.ConnectionStatus;
using BranoMex.Contracts.Server.Services;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Interop.Scan;
using BranoMex.Log;


namespace BranoMex.Server.Tasks.Operations
{
    internal abstract class InteropScanProcess : InteropProcess
    {
        /// <summary>
        /// Keys into context.Data shared by StartOperation, SendScanMessage and the scan callback;
        /// a writer and its reader must use the same key or the later step reads the wrong entry.
        /// </summary>
        private const string HANDLERS = "Handlers";
        private const string SCAN_SETTINGS_KEY = "ScanSettings";
        private const string SCAN_PRESET_KEY = "ScanPreset";
        private const string SCAN_INFECTION_ACTION_KEY = "ScanInfectionAction";
        private const string SCAN_SHUTDOWN_COMPUTER_KEY = "ScanShutdownComputer";
        /// <summary>
        /// Message texts from the client that end the wait; only CANCELED also marks the scan as
        /// aborted on the client side.
        /// </summary>
        private const string COMPLETED_SCAN_MESSAGE = "COMPLETED";
        private const string CANCELED_SCAN_MESSAGE = "CANCELED";


        protected InteropScanProcess(Dictionary<OperationStep, OperationStepDefinition> steps)
            : base(steps)
        {
        }

        /// <summary>
        /// Turns every exception during argument loading into an InitializeError step result. This
        /// includes a missing argument id, which throws from the dictionary indexer, and a
        /// malformed enum or boolean value, which throws from Enum.Parse or Boolean.Parse.
        /// </summary>
        protected static OperationStepResult StartOperation(HostJobExecutionContext context)
        {
            Contract.NotNull(new { context });

            var serverEnvironment = context.Environment;
            try
            {
                Task task = context.Job.GetTask(context.Environment);

                // Keyed by OperationArgumentId, so each lookup below uses the matching
                // OperationArgument's id.
                Dictionary<long, OperationArgumentValue> currentValues = serverEnvironment.DalService.GetTaskArguments(task);
                // The raw values are logged before any parsing, so they appear in the debug log
                // even when a later parse fails.
                serverEnvironment.Tools.LogDebug(string.Format("HostJob[{0}]: ScanPreset: {1}", context.HostJob.JobId, currentValues[OperationArgument.Scan.ScanPreset.OperationArgumentId].Value));
                serverEnvironment.Tools.LogDebug(string.Format("HostJob[{0}]: Infect Scan Action: {1}", context.HostJob.JobId, currentValues[OperationArgument.Scan.InfectScanAction.OperationArgumentId].Value));
                serverEnvironment.Tools.LogDebug(string.Format("HostJob[{0}]: Shutdown computer: {1}", context.HostJob.JobId, currentValues[OperationArgument.Scan.ShutdownComputer.OperationArgumentId].Value));
                serverEnvironment.Tools.LogDebug(string.Format("HostJob[{0}]: Serialized scan parameters: {1}", context.HostJob.JobId, currentValues[OperationArgument.Scan.ScanSettings.OperationArgumentId].Value));

                // This Enum.Parse overload is case-sensitive: the stored value must match a member
                // name or a numeric value exactly.
                ScanPreset scanPreset = (ScanPreset)Enum.Parse(typeof(ScanPreset), currentValues[OperationArgument.Scan.ScanPreset.OperationArgumentId].Value);
                InfectScanAction infectScanAction = (InfectScanAction)Enum.Parse(typeof(InfectScanAction), currentValues[OperationArgument.Scan.InfectScanAction.OperationArgumentId].Value);
                bool shutdownComputer = Boolean.Parse(currentValues[OperationArgument.Scan.ShutdownComputer.OperationArgumentId].Value);
                ScanParameters scanParameters = currentValues[OperationArgument.Scan.ScanSettings.OperationArgumentId].Value.Deserialize<ScanParameters>(true);

                context.Data.SetData(SCAN_PRESET_KEY, scanPreset);
                context.Data.SetData(SCAN_INFECTION_ACTION_KEY, infectScanAction);
                context.Data.SetData(SCAN_SHUTDOWN_COMPUTER_KEY, shutdownComputer);
                context.Data.SetData(SCAN_SETTINGS_KEY, scanParameters);

                // The scan callback in WaitScanMessages fetches the handlers from this key for
                // each incoming message, so this entry must exist before that step runs.
                context.Data.SetData(HANDLERS, new ScanHandlers(context));
            }
            catch (ReflectionTypeLoadException ex)
            {
                StringBuilder sb = new StringBuilder();
                foreach (Exception exSub in ex.LoaderExceptions)
                {
                    sb.AppendLine(exSub.Message);
                    FileNotFoundException exFileNotFound = exSub as FileNotFoundException;
                    // The null-conditional makes this false for loader exceptions that are not
                    // FileNotFoundException, so only those get a fusion log section.
                    if (!string.IsNullOrEmpty(exFileNotFound?.FusionLog))
                    {
                        sb.AppendLine("Fusion Log:");
                        sb.AppendLine(exFileNotFound.FusionLog);
                    }
                    sb.AppendLine();
                }
                string errorMessage = sb.ToString();

                serverEnvironment.Tools.LogDebug(string.Format("HostJob[{0}]: ReflectionTypeLoadException details: {1}", context.HostJob.JobId, errorMessage));
                // The collected details go only to the debug log; the returned step error carries
                // just the generic InitializeError text.
                serverEnvironment.Tools.LogException(context.HostJob, ex, ScanTask.InitializeError, context.HostJob.HostJobId);
                return context.GetStepError(ScanTask.InitializeError, context.HostJob.HostJobId);
            }
            catch (Exception ex)
            {
                serverEnvironment.Tools.LogException(context.HostJob, ex, ScanTask.InitializeError, context.HostJob.HostJobId);
                return context.GetStepError(ScanTask.InitializeError, context.HostJob.HostJobId);
            }

            return OperationStepResult.Completed();
        }

        /// <summary>
        /// Sends the scan command with the four values stored by StartOperation. The step completes
        /// only when SendScanCommand returns true. A false return and any exception both become
        /// SendScanTaskError.
        /// </summary>
        protected static OperationStepResult SendScanMessage(HostJobExecutionContext context)
        {
            OperationStepResult result;
            try
            {
                ScanParameters scanSettings = context.Data.GetData<ScanParameters>(SCAN_SETTINGS_KEY);
                ScanPreset scanPreset = context.Data.GetData<ScanPreset>(SCAN_PRESET_KEY);
                InfectScanAction infectScanAction = context.Data.GetData<InfectScanAction>(SCAN_INFECTION_ACTION_KEY);
                bool shutdownComputer = context.Data.GetData<bool>(SCAN_SHUTDOWN_COMPUTER_KEY);
                var clientProvider = ServiceDispatcher.GetService<IClientProvider>();
                result = clientProvider.SendScanCommand(context.Computer, context.HostJob.HostJobId, scanPreset, infectScanAction, shutdownComputer, scanSettings)
                    ? OperationStepResult.Completed()
                    : context.GetStepError(ScanTask.SendScanTaskError, context.HostJob.HostJobId);
            }
            catch (Exception e)
            {
                context.Environment.Tools.LogException(e);
                result = context.GetStepError(ScanTask.SendScanTaskError, context.HostJob.HostJobId);
            }
            return result;
        }

        /// <summary>
        /// Has no try/catch, so an exception from the client provider propagates to the caller; a
        /// false return becomes an error that includes the EAM name from the skin provider.
        /// </summary>
        protected static OperationStepResult SendEamInfoRequest(HostJobExecutionContext context)
        {
            var clientProvider = ServiceDispatcher.GetService<IClientProvider>();
            if (clientProvider.SendEAMInfoRequest(context.Computer))
            {
                return OperationStepResult.Completed();
            }

            return context.GetStepError(ScanTask.SendEAMInfoRequestError, context.HostJob.HostJobId, context.Environment.Tools.SkinProvider.EAMName);
        }

        /// <summary>
        /// Blocks until the client reports COMPLETED or CANCELED or the computer stops being
        /// Connected. It then returns Failed for a disconnect or a client-side cancel, and
        /// Completed otherwise.
        /// </summary>
        protected static OperationStepResult WaitScanMessages(HostJobExecutionContext context)
        {
            context.Environment.Tools.Log(context.HostJob, LogEntryType.Info, ScanTask.WaitScanMessages, context.HostJob.HostJobId, context.Environment.Tools.SkinProvider.EAMName);
            // Created unsignaled and stored on the context, where the callback and the polling
            // loop below both reach it to end the wait.
            context.ScanFinishedHandleObject = new System.Threading.ManualResetEvent(false);
            
            // Set by the callback or the polling loop and read only after the loop exits, to
            // choose the step result.
            bool scanAbortedFromClient = false;
            bool clientDisconnected = false;

            // The handler is registered per computer, so it drops messages whose jobId is not this
            // host job's id. It returns 0 in all paths.
            var scanHandler = new Func<LogInfo, long, long>((logInfo, jobId) =>
            {
                if (jobId == context.HostJob.HostJobId)
                {
                    switch (logInfo.LogType)
                    {
                        // AttachedInfo must be of the matching info type; if the cast yields null
                        // the message is dropped without logging.
                        case (int)LogInfoTypes.Infection:
                            InfectionInfo infoInfect = logInfo.AttachedInfo as InfectionInfo;
                            if (infoInfect != null)
                            {
                                var eventHandler = context.Data.GetData<ScanHandlers>(HANDLERS).InfectionHandler;
                                eventHandler?.Invoke(0, 0, infoInfect.ObjectName, infoInfect.Type, infoInfect.Name, infoInfect.Risk, infoInfect.IsDeleted, infoInfect.IsQuarantined, infoInfect.FoundTime, infoInfect.UID);
                            }
                            break;

                        case (int)LogInfoTypes.BlockedHostInfo:
                            BlockedHostInfo infoBlockedHost = logInfo.AttachedInfo as BlockedHostInfo;
                            if (infoBlockedHost != null)
                            {
                                var eventHandler = context.Data.GetData<ScanHandlers>(HANDLERS).BlockedHostHandler;
                                eventHandler?.Invoke(0, infoBlockedHost.HostName, infoBlockedHost.Type, infoBlockedHost.ObjectName, infoBlockedHost.Event, infoBlockedHost.FoundTime);
                            }
                            break;

                        case (int) LogInfoTypes.BehaviorBlockerInfo:
                            BehaviorBlockerInfo infoBehaviorBlocker = logInfo.AttachedInfo as BehaviorBlockerInfo;
                            if (infoBehaviorBlocker != null)
                            {
                                var eventHandler = context.Data.GetData<ScanHandlers>(HANDLERS).BehaviorBlockerHandler;
                                eventHandler?.Invoke(0, infoBehaviorBlocker.Type, infoBehaviorBlocker.ObjectName, infoBehaviorBlocker.Event, infoBehaviorBlocker.FoundTime);
                            }
                            break;

                        // Any other log type is treated as progress text: it becomes the current
                        // "Location" and is written to the job log.
                        default:
                            context.Data.SetData("Location", logInfo.Message);
                            context.Environment.Tools.Log(context.HostJob, LogEntryType.Info, ScanTask.Message, context.HostJob.HostJobId, logInfo.Message);
                            break;
                    }

                    // Checked after the switch, so a COMPLETED or CANCELED text of a default-case
                    // type is first logged and stored as Location, then the event is set.
                    if (logInfo.Message == COMPLETED_SCAN_MESSAGE || logInfo.Message == CANCELED_SCAN_MESSAGE)
                    {
                        if (logInfo.Message == CANCELED_SCAN_MESSAGE)
                        {
                            scanAbortedFromClient = true;
                        }

                        (context.ScanFinishedHandleObject as System.Threading.ManualResetEvent)?.Set();
                        // Clears the progress text so a finished scan leaves no stale "Location"
                        // entry behind.
                        context.Data.GetAndClearData<string>("Location");
                    }
                }
                return 0;
            });

            var daemon = ServiceDispatcher.GetService<ISSLDaemonProvider>();

            daemon.AddScanHandler(context.Computer.ComputerId, scanHandler);
            System.Threading.WaitHandle[] scanFinishedHandleObject = { (System.Threading.ManualResetEvent)context.ScanFinishedHandleObject };

            // The 1000 ms timeout makes the loop wake once a second to check the connection. The
            // loop ends as soon as the event is set, either by the callback or by the disconnect
            // branch.
            while (System.Threading.WaitHandle.WaitAny(scanFinishedHandleObject, 1000) == System.Threading.WaitHandle.WaitTimeout)
            {
                if (Context.ComputerInfoProviderService.GetConnectionStatus(context.Computer) != ConnectionStatus.Connected)
                {
                    // Setting the event makes the next WaitAny return at once, which ends the loop
                    // after this iteration.
                    clientDisconnected = true;
                    ((System.Threading.ManualResetEvent)context.ScanFinishedHandleObject).Set();
                }
            }

            // The disconnect check comes first, so if both flags are set the timeout/disconnect
            // message is reported rather than the client-abort one.
            if (clientDisconnected)
            {
                string errorMessage = context.Environment.Tools.GetString(ScanTask.ScanTimeOutError, context.HostJob.HostJobId, context.Environment.Tools.SkinProvider.EAMName, context.Computer);
                // Joining a one-element array yields just errorMessage; the result is Failed, not
                // Error's default path, but with the same JobResult.
                return new OperationStepResult(string.Join(Environment.NewLine, new[] { errorMessage }), JobResult.Failed);
            }

            if (scanAbortedFromClient)
            {
                string errorMessage = context.Environment.Tools.GetString(ScanTask.ScanAbortedonEAMSide, context.HostJob.HostJobId, context.Environment.Tools.SkinProvider.EAMName, context.Computer);
                return new OperationStepResult(string.Join(Environment.NewLine, new[] { errorMessage }), JobResult.Failed);
            }

            return OperationStepResult.Completed();
        }

        /// <summary>
        /// With no Computer no cancel command is sent and the step counts as completed. It fails
        /// with ScanCancelFailed only when the client provider returns false.
        /// </summary>
        protected static OperationStepResult CancelScanJob(HostJobExecutionContext context)
        {
            bool cancelScanJob = true;
            if (context.Computer != null)
            {
                var clientProvider = ServiceDispatcher.GetService<IClientProvider>();
                cancelScanJob = clientProvider.SendCancelScanCommnad(context.Computer, context.HostJob.HostJobId);
            }

            if (!cancelScanJob)
            {
                return OperationStepResult.Error(context.Environment.Tools.GetString(ScanTask.ScanCancelFailed, context.HostJob.HostJobId));
            }

            return OperationStepResult.Completed();
        }
    }
}
