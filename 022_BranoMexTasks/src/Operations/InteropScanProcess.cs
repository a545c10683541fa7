/*
 * Provides the scan steps shared by scan operations. StartOperation parses the task's arguments
 * and stores them, together with a ScanHandlers object, in the job's context data. SendScanMessage
 * reads them back and sends the scan command to the client computer. WaitScanMessages then listens
 * for that job's messages and blocks until the client reports completion or cancellation, or stops
 * being online. The steps share state only through context.Data keys and the context's
 * ScanFinishedHandleObject event, so StartOperation must run before the other two.
 */
namespace BranoMex.Tasks.Operations
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Threading;
    using BranoMex.Common;
    using BranoMex.Common.Extensions;
    using BranoMex.Contracts.Server;
    using BranoMex.Entities;
    using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
    using BranoMex.Entities.Db.System;
    using BranoMex.Interop.Scan;
    using BranoMex.Log;
    using BranoMex.Messages.Structures;
    using BranoMex.Tasks.Localization;
    using BranoMex.Entities.FriendlyProperties;

    internal abstract class InteropScanProcess : InteropProcess
    {
        /// <summary>
        /// Keys naming context.Data slots: StartOperation fills the scan ones and the later steps
        /// read them, so renaming a key must change both sides.
        /// </summary>
        public const string Handlers = "Handlers";
        public const string ScanProcessId = "ScanProcessId";
        public const string SystemFolderId = "SystemFolderId";
        public const string Timer = "Timer";
        public const string ScanSettingsKey = "ScanSettings";
        public const string ScanPresetKey = "ScanPreset";
        public const string ScanInfectionActionKey = "ScanInfectionAction";
        public const string ScanShutdownComputerKey = "ScanShutdownComputer";
        public const string InfectionDelegateInteropKey = "InfectionDelegateInterop";

        /// <summary>
        /// Exact message texts from the client that end the wait in WaitScanMessages. The ==
        /// comparison is ordinal and case-sensitive, so "Completed" would not end it.
        /// </summary>
        private const string CompletedScanMessage = "COMPLETED";
        private const string CanceledScanMessage = "CANCELED";

        protected InteropScanProcess(Dictionary<OperationStep, OperationStepDefinition> steps)
            : base(steps)
        { }

        /// <summary>
        /// Runs first. It turns the task's stored argument strings into typed scan values and keeps
        /// them in context.Data for SendScanMessage. It also creates the ScanHandlers that
        /// WaitScanMessages calls later. Any exception thrown inside the try becomes an
        /// InitializeError step result instead of propagating.
        /// </summary>
        protected static OperationStepResult StartOperation(HostJobExecutionContext context)
        {
            Contract.NotNull(() => context);

            var serverEnvironment = context.Environment;
            try
            {
                // Get job
                var task = context.Job.GetTask(context.Environment);

                // Get scan arguments
                var arguments = serverEnvironment.DalService.GetTaskArguments(task);

                // The raw strings are logged before any parsing, so a value that fails to parse
                // still shows in the debug log.
                serverEnvironment.ApplicationTools.LogDebug(string.Format("HostJob[{0}]: ScanPreset: {1}", context.HostJob.JobId, arguments[OperationArgument.Scan.ScanPreset.OperationArgumentId].Value));
                serverEnvironment.ApplicationTools.LogDebug(string.Format("HostJob[{0}]: Infect Scan Action: {1}", context.HostJob.JobId, arguments[OperationArgument.Scan.InfectScanAction.OperationArgumentId].Value ));
                serverEnvironment.ApplicationTools.LogDebug(string.Format("HostJob[{0}]: Shutdown computer: {1}", context.HostJob.JobId, arguments[OperationArgument.Scan.ShutdownComputer.OperationArgumentId].Value));
                serverEnvironment.ApplicationTools.LogDebug(string.Format("HostJob[{0}]: Serialized scan parameters: {1}", context.HostJob.JobId, arguments[OperationArgument.Scan.ScanSettings.OperationArgumentId].Value));

                // Enum.Parse accepts a member name (case-sensitive here) or a numeric string and
                // throws on anything else. bool.Parse accepts only "True" or "False" in any letter
                // case. Either failure lands in the general catch below.
                var scanPreset = (ScanPreset)Enum.Parse(typeof(ScanPreset), arguments[OperationArgument.Scan.ScanPreset.OperationArgumentId].Value);
                var infectScanAction = (InfectScanAction)Enum.Parse( typeof( InfectScanAction ), arguments[OperationArgument.Scan.InfectScanAction.OperationArgumentId].Value);
                bool shutdownAfterScanCompleted = bool.Parse(arguments[OperationArgument.Scan.ShutdownComputer.OperationArgumentId].Value);
                var settings = ScanParameters.FromXml(arguments[OperationArgument.Scan.ScanSettings.OperationArgumentId].Value);

                context.Data.SetData(ScanPresetKey, scanPreset);
                context.Data.SetData(ScanInfectionActionKey, infectScanAction);
                context.Data.SetData(ScanShutdownComputerKey, shutdownAfterScanCompleted);
                context.Data.SetData(ScanSettingsKey, settings);

                // WaitScanMessages looks this object up on every infection, blocked-host or
                // behavior-blocker message.
                context.Data.SetData(Handlers, new ScanHandlers(context));
            }
            catch (System.Reflection.ReflectionTypeLoadException exc)
            {
                // A type-load failure keeps its real causes in LoaderExceptions. Each cause's
                // message is collected, plus the assembly binding log when the cause is a
                // FileNotFoundException that carries one, with a blank line between causes. This
                // catch must stay ahead of the general one.
                StringBuilder sb = new StringBuilder();
                foreach (Exception exSub in exc.LoaderExceptions)
                {
                    sb.AppendLine(exSub.Message);
                    var exFileNotFound = exSub as System.IO.FileNotFoundException;
                    if (exFileNotFound != null)
                    {
                        if (!string.IsNullOrEmpty(exFileNotFound.FusionLog))
                        {
                            sb.AppendLine("Fusion Log:");
                            sb.AppendLine(exFileNotFound.FusionLog);
                        }
                    }
                    sb.AppendLine();
                }
                string errorMessage = sb.ToString();

                serverEnvironment.ApplicationTools.LogDebug(string.Format("HostJob[{0}]: ReflectionTypeLoadException details: {1}", context.HostJob.JobId, errorMessage));
                // The collected details go only to the debug log; the job log and the step result
                // carry the same InitializeError as any other failure.
                serverEnvironment.LogException(context.HostJob, exc, ScanTask.InitializeError, context.HostJob.HostJobId);
                return context.GetStepError(ScanTask.InitializeError, context.HostJob.HostJobId);
            }
            catch (Exception exception)
            {
                serverEnvironment.LogException(context.HostJob, exception, ScanTask.InitializeError, context.HostJob.HostJobId);
                return context.GetStepError(ScanTask.InitializeError, context.HostJob.HostJobId);
            }

            return OperationStepResult.Completed();
        }

        /// <summary>
        /// Sends the scan command built from the values StartOperation stored. A false reply and
        /// any exception both yield SendScanTaskError; an exception is logged first.
        /// </summary>
        protected static OperationStepResult SendScanMessage(HostJobExecutionContext context)
        {
            OperationStepResult ret;

            try
            {
                ScanParameters settings = context.Data.GetData<ScanParameters>(ScanSettingsKey);
                ScanPreset scanPreset = context.Data.GetData<ScanPreset>(ScanPresetKey);
                InfectScanAction actionIfInfected = context.Data.GetData<InfectScanAction>(ScanInfectionActionKey);
                bool shutdownAfterScanCompleted = context.Data.GetData<bool>(ScanShutdownComputerKey);

                var eamResult = context.Environment.SSLDaemonService.SendScanCommand(context.Computer, context.HostJob.HostJobId, scanPreset, actionIfInfected, shutdownAfterScanCompleted, settings);
                ret = eamResult == true ? OperationStepResult.Completed() : context.GetStepError(ScanTask.SendScanTaskError, context.HostJob.HostJobId);
            }
            catch (Exception ex)
            {
                context.Environment.ApplicationTools.LogException(ex);
                ret = context.GetStepError( ScanTask.SendScanTaskError, context.HostJob.HostJobId );
            }
            return ret;
        }

        /// <summary>
        /// Asks the client for its EAM info. This step has no try/catch, so an exception from the
        /// send reaches the caller of the step.
        /// </summary>
        protected static OperationStepResult SendEamInfoRequest( HostJobExecutionContext context )
        {
            bool ret = context.Environment.SSLDaemonService.SendEAMInfoRequest( context.Computer );

            if (ret == true)
            {
                return OperationStepResult.Completed();
            }

            else return context.GetStepError(ScanTask.SendEAMInfoRequestError, context.HostJob.HostJobId);

        }

        /// <summary>
        /// Blocks until the client's scan for this host job ends. A handler registered for the
        /// computer watches the client's messages, and a one-second polling loop checks that the
        /// client is still online; either one sets the shared ManualResetEvent to end the wait. The
        /// result is a Warning with ScanTimeOutError if the client went offline, a Warning with
        /// ScanAbortedonEAMSide if the client sent CANCELED, and otherwise Completed.
        /// </summary>
        protected static OperationStepResult WaitScanMessages(HostJobExecutionContext context)
        {
            context.Environment.Log(context.HostJob, LogEntryType.Information, ScanTask.WaitScanMessages, context.HostJob.HostJobId);

            // Created unsignaled so the wait starts blocked, and stored on the context so it is
            // reachable there as well as here.
            context.ScanFinishedHandleObject = new ManualResetEvent( false );
            // Both flags are captured by the handler and the loop, and are read only after the
            // wait ends.
            bool scanAbortedFromClient = false;
            bool scanTimedOut = false;
            Func<LogInfo, long, long> messageHandler = ( logInfo, jobId ) =>
             {
                 // The handler is registered per computer, so messages for other host jobs on the
                 // same computer are ignored.
                 if ( jobId == context.HostJob.HostJobId)
                 {
                     switch( logInfo.LogType )
                     {
                         case BranoMexAntivirusLogs.Infection:
                             // Attached info of any other type is dropped silently. The infection
                             // handler gets 0 for its first two arguments and the infection fields
                             // in order; the two branches below follow the same pattern.
                             InfectionInfo infectionInfo = logInfo.AttachedInfo as InfectionInfo;
                             if( infectionInfo != null )
                             {
                                 var handlers = context.Data.GetData<ScanHandlers>( Handlers );
                                 if( handlers.InfectionHandler != null )
                                 {
                                     handlers.InfectionHandler(0,
                                        0,
                                        infectionInfo.ObjectName,
                                        infectionInfo.Type,
                                        infectionInfo.Name,
                                        infectionInfo.Risk,
                                        infectionInfo.IsDeleted,
                                        infectionInfo.IsQuarantined,
                                        infectionInfo.FoundTime,
                                        infectionInfo.UID);
                                 }
                             }
                             break;
                         case BranoMexAntivirusLogs.BlockedHost:
                             BlockedHostInfo hostInfo = logInfo.AttachedInfo as BlockedHostInfo;
                             if( hostInfo != null )
                             {
                                 var handlers = context.Data.GetData<ScanHandlers>( Handlers );
                                 if( handlers.BlockedHostHandler != null )
                                 {
                                     handlers.BlockedHostHandler(0,
                                        hostInfo.HostName,
                                        hostInfo.Type,
                                        hostInfo.ObjectName,
                                        hostInfo.Event,
                                        hostInfo.FoundTime);
                                 }
                             }
                             break;
                         case BranoMexAntivirusLogs.BehaviorBlockerLog:
                             BehaviorBlockerInfo info = logInfo.AttachedInfo as BehaviorBlockerInfo;
                             if( info != null )
                             {
                                 var handlers = context.Data.GetData<ScanHandlers>( Handlers );
                                 if( handlers.BehaviorBlockerHandler != null )
                                 {
                                     handlers.BehaviorBlockerHandler(0,
                                        info.Type,
                                        info.ObjectName,
                                        info.Event,
                                        info.FoundTime);
                                 }
                             }
                             break;
                         default:
                             // Any other log type is treated as progress text: it is kept in
                             // context.Data under "Location" and written to the job log.
                             context.Data.SetData("Location", logInfo.Message);
                             context.Environment.Log(context.HostJob, LogEntryType.Information, ScanTask.Message, context.HostJob.HostJobId, logInfo.Message);
                             break;
                     }

                     // Checked after the switch for every log type, so a COMPLETED or CANCELED
                     // message is both logged as progress and ends the wait. Example: a CANCELED
                     // message sets scanAbortedFromClient, signals the event and clears
                     // "Location", and the step then returns a Warning.
                     if( logInfo.Message == CompletedScanMessage || logInfo.Message == CanceledScanMessage )
                     {
                         if (logInfo.Message == CanceledScanMessage) scanAbortedFromClient = true;
                         if( context.ScanFinishedHandleObject != null )
                         {
                             var manualEventHandle = context.ScanFinishedHandleObject as ManualResetEvent;
                             if( manualEventHandle != null ) manualEventHandle.Set();
                         }
                         context.Data.GetAndClearData<string>( "Location" );
                     }
                 }

                 return 0; // zero means return OK
             };
            // Must be registered before the loop below, because the loop itself signals the event
            // only when the client drops offline.
            context.Environment.SSLDaemonService.AddScanHandler( context.Computer.ComputerId, messageHandler );

            var handles = new WaitHandle[] { (ManualResetEvent)context.ScanFinishedHandleObject };

            // 258 is WaitHandle.WaitTimeout. The body runs once per second while the event is
            // unset, and the loop stops as soon as WaitAny returns index 0.
            while (WaitHandle.WaitAny(handles, 1000) == 258) // Handle timed out
            {
                var eamInfo = context.Environment.ComputerInfoProvider.GetEAMInfo(context.Computer);
                // A missing EAM info record, or any status other than Online, ends the wait as a
                // timeout. Setting the event makes the next WaitAny return 0, which leaves the
                // loop.
                if (eamInfo == null || eamInfo.StatusFriendly != ConnectionStatus.Online)
                {
                    scanTimedOut = true;
                    ((ManualResetEvent)context.ScanFinishedHandleObject).Set();
                }
            }

            // The timeout is checked before the client cancel, so if both happened the
            // client-offline warning wins.
            if (scanTimedOut)
            {
                string jobError = context.Environment.ApplicationTools.GetString( ScanTask.ScanTimeOutError, context.HostJob.HostJobId, context.Computer.HostName );
                return new OperationStepResult(String.Join(Environment.NewLine, new String[] {jobError}), JobResult.Warning);
            }
            else if( scanAbortedFromClient ) {
                string jobError = context.Environment.ApplicationTools.GetString(ScanTask.ScanAbortedonEAMSide, context.HostJob.HostJobId, context.Computer.HostName);
                return new OperationStepResult(String.Join(Environment.NewLine, new String[] { jobError }), JobResult.Warning);
            }

            return OperationStepResult.Completed();
        }

        /// <summary>
        /// With no computer on the context there is nothing to cancel, and the call counts as
        /// success. A false reply to the cancel command gives an Error result carrying the
        /// localized ScanCancelFailed text.
        /// </summary>
        protected static OperationStepResult CancelScanJob(HostJobExecutionContext context)
        {
            bool cmdResult = true;
            if(context.Computer != null)
                cmdResult = context.Environment.SSLDaemonService.SendCancelScanCommnad(context.Computer, context.HostJob.HostJobId);
            return cmdResult ? OperationStepResult.Completed() : OperationStepResult.Error(context.Environment.ApplicationTools.GetString(ScanTask.ScanCancelFailed, context.HostJob.HostJobId));
        }
    }
}
