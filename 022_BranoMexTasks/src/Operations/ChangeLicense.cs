/*
 * Runs a license change on one computer as four ordered steps. StartOperation reads the license
 * key from the task arguments and stores it in context.Data, together with a new unsignaled stop
 * event. CheckComputerConnected fails the step unless ChangeLicenseChannel reports the computer as
 * connected. ChangeCurrentLicense registers a result handler, sends the command, and waits for a
 * reply, the stop event or a three-minute limit. FinishOperation clears the stored values and
 * requests fresh client and EAM info. Abort is attached only to the change step and sets the
 * shared stop event, so every later step relies on StartOperation having run first.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Threading;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Dal;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Db.System;
using BranoMex.Log;
using BranoMex.Messages.Structures;
using LicenseMessage = BranoMex.Messages.Structures.LicenseMessage;
using SubTypes=BranoMex.Entities.Db.System.LicenseInfoSubType;

using SysJob = BranoMex.Entities.Db.System.Job;

using BranoMex.Tasks.Localization;

#endregion

namespace BranoMex.Server.Tasks.Operations {
   /// <summary>
   /// The class keeps no instance state; every method is static, and per-job values travel through
   /// context.Data under the two keys below.
   /// </summary>
   internal sealed class ChangeLicense : OperationDefinition {

      #region Fields

      /// <summary>
      /// StartOperation stores the validated license key under this key, ChangeCurrentLicense reads
      /// it and FinishOperation clears it.
      /// </summary>
      private const string LicenseKey="LicenseKey";
      /// <summary>
      /// This key holds the ManualResetEvent shared by the wait loop in ChangeCurrentLicense and by
      /// Abort.
      /// </summary>
      private const string StopEventKey="StopEventKey";

      #endregion

      #region Constructors

      /// <summary>
      /// Hands the step table to the base OperationDefinition.
      /// </summary>
      public ChangeLicense() : base(GetStepDefinitions()) {}

      #endregion

      #region Helper methods

      /// <summary>
      /// Maps each step to its action. Only ChangeCurrentLicense gets a second action, Abort,
      /// because it is the one step that blocks while waiting for the client.
      /// </summary>
      private static Dictionary<OperationStep,OperationStepDefinition> GetStepDefinitions() {
         var operationSteps=new Dictionary<OperationStep,OperationStepDefinition> {
            // Handles start operation step.
            {
               OperationStep.ChangeLicense.StartOperation,
               new OperationStepDefinition(new OperationStepAction(StartOperation))
            },
            // Handles checking of client connections.
            {
               OperationStep.ChangeLicense.CheckComputerConnected,
               new OperationStepDefinition(new OperationStepAction(CheckComputerConnected))
            },
            // Handles changing of the license key on the client.
            {
               OperationStep.ChangeLicense.ChangeCurrentLicense,
               new OperationStepDefinition(new OperationStepAction(ChangeCurrentLicense),new OperationStepAction(Abort))
            },
            // Handles finishing operation.
            {
               OperationStep.ChangeLicense.FinishOperation,
               new OperationStepDefinition(new OperationStepAction(FinishOperation))
            }
         };

         return operationSteps;
      }

      private static OperationStepResult StartOperation(HostJobExecutionContext context) {
         var result=OperationStepResult.Completed();
         
         try {
            IServerEnvironment env=context.Environment;
            Task task=context.Job.GetTask(context.Environment);

            var arguments=env.DalService.GetTaskArguments(task);
            // Any exception from reading the arguments, like one from anywhere else in this block,
            // is logged and reported as InitializeError.
            var licenseKey=arguments[OperationArgument.ChangeLicense.LicenseKey.OperationArgumentId].Value;

            // Blank or whitespace-only keys fail the step before anything is stored, so later
            // steps never see an empty key.
            if (String.IsNullOrWhiteSpace(licenseKey)) {
               result=context.GetStepError(ChangeLicenseTask.LicenseKeyEmpty,context.HostJob.HostJobId);
               return result;
            }

            context.Data.SetData(LicenseKey,licenseKey);            

            // The event is created unsignaled here, before any waiting step runs, so Abort and
            // ChangeCurrentLicense both get the same instance from context.Data.
            var stopEvent=new ManualResetEvent(false);
            context.Data.SetData(StopEventKey,stopEvent);
         } catch (Exception e) {
            context.Environment.Tools.LogException(context.HostJob,e,ChangeLicenseTask.InitializeError,context.HostJob.HostJobId);
            return context.GetStepError(ChangeLicenseTask.InitializeError,context.HostJob.HostJobId);
         }

         return result;
      }

      private static OperationStepResult CheckComputerConnected(HostJobExecutionContext context) {
         var result=OperationStepResult.Completed();

         try {
            Computer computer=context.Computer;
            context.Environment.Tools.LogDebug(ChangeLicenseTask.CheckingEamConnection,context.HostJob.HostJobId,context.Computer.HostName);
            // A disconnected computer becomes an EamIsNotConnected step error and does not throw.
            bool isConnected=ChangeLicenseChannel.IsComputerConnected(context.Computer.ComputerId);

            if (isConnected)
               context.Environment.Tools.LogDebug(ChangeLicenseTask.EamConnectionSuccessed,context.HostJob.HostJobId,context.Computer.HostName);
            else
               result=context.GetStepError(ChangeLicenseTask.EamIsNotConnected,context.HostJob.HostJobId,computer);
         } catch (Exception e) {
            context.Environment.Tools.LogException(e);
            // Unexpected exceptions become a plain error that carries the host job id, for example
            // "HostJob[42]: <message>".
            return OperationStepResult.Error(String.Format("HostJob[{0}]: {1}",context.HostJob.HostJobId,e.Message));
         }

         return result;
      }

      private static OperationStepResult ChangeCurrentLicense(HostJobExecutionContext context) {
         // The result starts out as the timeout error. Only the handler or the abort check further
         // down replaces it, so if no reply arrives before the hard limit, the step reports a
         // timeout.
         var result=context.GetStepError(ChangeLicenseTask.ChangeLicenseTimeOutError,context.HostJob.HostJobId,context.Computer);

         try {
            var completeEvent=new ManualResetEvent(false);

            var licenseKey=context.Data.GetData<string>(LicenseKey);

            // The channel invokes this handler when the client replies. It writes to the captured
            // result variable, which this method returns after the wait.
            Action<LicenseMessage.ChangeLicenseResult> changeLicenseResultHandler=
               (LicenseMessage.ChangeLicenseResult changeResult) => {
                  try {
                     // Every Ok status completes the step, including expired, seats-full and
                     // invalid licenses; the non-valid ones only add a warning. Offline also
                     // completes, and only ResultType Unknown produces a step error.
                     switch (changeResult.ResultType) {
                        case LicenseMessage.ChangeLicenseResultType.Ok:                           
                           switch (changeResult.StatusType) {

                              // The license has been changed.
                              case SubTypes.Valid:
                                 result=OperationStepResult.Completed();
                                 break;

                              // The new license has expired.
                              case SubTypes.Expired:
                                 context.Environment.Tools.LogWarning(
                                    context.HostJob,
                                    ChangeLicenseTask.LicenseExpiredRemark,
                                    context.HostJob.HostJobId,
                                    context.Computer.HostName
                                 );
                                 result=OperationStepResult.Completed();
                                 break;

                              // The new license could not be added because new computer exceeds maximum rights.
                              case SubTypes.LicenseLimitExceeded:
                                 context.Environment.Tools.LogWarning(
                                    context.HostJob,
                                    ChangeLicenseTask.LicenseSeatsFullRemark,
                                    context.HostJob.HostJobId,
                                    context.Computer.HostName
                                 );
                                 result=OperationStepResult.Completed();
                                 break;

                              // The key exchanges were bad.
                              case SubTypes.LicenseKeyFailure:
                                 context.Environment.Tools.LogWarning(
                                    context.HostJob,
                                    ChangeLicenseTask.LicenseInvalidRemark,
                                    context.HostJob.HostJobId,
                                    context.Computer.HostName
                                 );
                                 result=OperationStepResult.Completed();
                                 break;

                              // An invalid statement was received.
                              case SubTypes.LicenseInvalid:
                                 context.Environment.Tools.LogWarning(
                                    context.HostJob,
                                    ChangeLicenseTask.LicenseInvalidRemark,
                                    context.HostJob.HostJobId,
                                    context.Computer.HostName
                                 );
                                 result=OperationStepResult.Completed();
                                 break;

                              // Invalid license.
                              case SubTypes.LicenseValidationFailure:
                                 context.Environment.Tools.LogWarning(
                                    context.HostJob,
                                    ChangeLicenseTask.LicenseInvalidRemark,
                                    context.HostJob.HostJobId,
                                    context.Computer.HostName
                                 );
                                 result=OperationStepResult.Completed();
                                 break;
                              default:
                                 // Statuses not listed above are logged at debug level and still
                                 // count as completed.
                                 context.Environment.Tools.LogDebug(String.Format("HostJob[{0}]: ChangeCurrentLicense: Unknown status: "+ changeResult.StatusType,context.HostJob.HostJobId));
                                 result=OperationStepResult.Completed();
                                 break;
                           }
                           break;

                        // The license was changed while in offline mode.
                        case LicenseMessage.ChangeLicenseResultType.Offline:
                           context.Environment.Tools.LogTrace(
                              context.HostJob,
                              ChangeLicenseTask.LisenceChangeButOffline,
                              context.HostJob.HostJobId,
                              context.Computer.HostName
                           );
                           result=OperationStepResult.Completed();
                           break;

                        // Something unexpected occurred.
                        case LicenseMessage.ChangeLicenseResultType.Unknown:
                           result=context.GetStepError(ChangeLicenseTask.LicenseChangingUnkownError,context.HostJob.HostJobId);
                           break;
                     }
                  } finally {
                     // Unregistering in finally removes the handler even if the logging above
                     // throws. completeEvent is set only after that, so the waiter wakes once
                     // cleanup is done.
                     ChangeLicenseChannel.RemoveChangeLicenseResultHandler(context.Computer);

                     // Signals that the result has been handled.
                     completeEvent.Set();
                  }
               };

            // If the handler cannot be registered, no command is sent and the step fails with
            // SendChangeLisenceCommandError.
            bool isAdded=ChangeLicenseChannel.AddChangeLicenseResultHandler(context.Computer,changeLicenseResultHandler);
            if (isAdded) {
               bool isSended=ChangeLicenseChannel.SendChangeLicenseCommand(context.Computer,context.HostJob.HostJobId,licenseKey);

               if (isSended) {
                  // Puts a hard time limit for all this to occur.
                  DateTime hardTimeLimit=DateTime.Now.AddMinutes(3);

                  // Short time out for inner operations to occur.
                  var shortTimeOutForOperations=new TimeSpan(0,0,0,5); // 5 seconds.

                  // Wait for action to complete.
                  var stopEvent=context.Data.GetData<ManualResetEvent>(StopEventKey);
                  // WaitAny wakes on abort or on completion, whichever comes first. The 5-second
                  // timeout lets the loop check the hard limit; with no reply, it exits on the
                  // first timeout at or after three minutes, which is about 36 passes.
                  var events=new WaitHandle[] { stopEvent,completeEvent };

                  // The task had has to finish before the timeout
                  while (WaitHandle.WaitAny(events,shortTimeOutForOperations)==WaitHandle.WaitTimeout) {
                     // Time limit has been reached.
                     if (DateTime.Now>=hardTimeLimit) {
                        // Leaving the loop here keeps the timeout error unless the handler has
                        // already set a result.
                        break;
                     }
                  }

                  // The zero-timeout check lets an abort override whatever the handler set. For
                  // example, a reply that arrives after Abort still ends as ChangeLicenseAborted.
                  if (stopEvent.WaitOne(0)) {
                     result=context.GetStepError(ChangeLicenseTask.ChangeLicenseAborted,context.HostJob.HostJobId);
                  }
               } else {
                  // Registration succeeded but the command could not be sent. The registered
                  // handler is not removed on this path.
                  result=context.GetStepError(ChangeLicenseTask.SendChangeLisenceCommandError,context.HostJob.HostJobId);
               }
            } else {
               result=context.GetStepError(ChangeLicenseTask.SendChangeLisenceCommandError,context.HostJob.HostJobId);
            }
         } catch (Exception e) {
            context.Environment.Tools.LogException(e);
            // Exceptions are logged and returned as an error tagged with the host job id,
            // replacing any result the handler may have set.
            result=OperationStepResult.Error(String.Format("HostJob[{0}]: {1}",context.HostJob.HostJobId,e.Message));
         }

         return result;
      }

      private static OperationStepResult FinishOperation(HostJobExecutionContext context) {
         var result=OperationStepResult.Completed();

         try {
            // Clears both stored values so the key and the event do not remain in the job data
            // after the operation.
            context.Data.GetAndClearData<string>(LicenseKey);
            context.Data.GetAndClearData<ManualResetEvent>(StopEventKey);

            // After the change, asks the computer to send its client info and its EAM info again.
            ChangeLicenseChannel.SendClientInfoRequest(context.Computer);
            ChangeLicenseChannel.SendEAMInfoRequest(context.Computer);
         } catch (Exception e) {
            context.Environment.Tools.LogException(e);
            // Unlike the other steps, this error message carries only the exception text, without
            // the host job id.
            result=OperationStepResult.Error(e.Message);
         }

         return result;
      }

      /// <summary>
      /// Relies on StartOperation having stored the event. Setting it ends the wait loop in
      /// ChangeCurrentLicense, which then also reports ChangeLicenseAborted.
      /// </summary>
      private static OperationStepResult Abort(HostJobExecutionContext context) {
         // Abort the operation.
         var stopEvent=context.Data.GetData<ManualResetEvent>(StopEventKey);
         stopEvent.Set();

         return context.GetStepError(ChangeLicenseTask.ChangeLicenseAborted,context.HostJob.HostJobId);
      }

      #endregion
   }
}
