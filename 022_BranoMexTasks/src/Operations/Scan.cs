/*
 * Defines the scan operation's four steps on top of InteropScanProcess. The table only maps each
 * step to its delegates; the order in which steps run is chosen by the caller of
 * ExecuteOperationStep. WaitScanMessages is the only step with an abort delegate, so it is the
 * only one OperationDefinition.Abort acts on.
 */
namespace BranoMex.Tasks.Operations
{
    using System;
    using System.Collections.Generic;
    using BranoMex.Entities;
    using BranoMex.Entities.Db.System;
    using BranoMex.Log;
    using BranoMex.Tasks.Localization;

    internal sealed class Scan : InteropScanProcess
    {
        public Scan()
            : base(GetStepDefinitions())
        { }

        #region Definintion

        private static Dictionary<OperationStep, OperationStepDefinition> GetStepDefinitions()
        {
            var steps = new Dictionary<OperationStep, OperationStepDefinition>
                {
                    {
                        OperationStep.Scan.StartOperation, 
                        new OperationStepDefinition(StartOperation)
                    },
                    {
                        OperationStep.Scan.SendScanMessage, 
                        new OperationStepDefinition(SendScanMessage)
                    },
                    {
                        OperationStep.Scan.WaitScanMessages, 
                        new OperationStepDefinition(WaitScanMessages, AbortScan)
                    },
                    {
                        OperationStep.Scan.SendEAMInfoRequest,
                        new OperationStepDefinition( SendEamInfoRequest )
                    }
                };

            return steps;
        }


        /// <summary>
        /// Sends the cancel command through CancelScanJob, then replaces its outcome with an
        /// Aborted result. The result's text is the localized ScanAborted line followed by the
        /// cancel result's message, or "Aborted" when that message is null. Example: a failed
        /// cancel yields the abort line plus the ScanCancelFailed text, still marked Aborted.
        /// </summary>
        private static OperationStepResult AbortScan(HostJobExecutionContext context)
        {
            OperationStepResult cmdResult = CancelScanJob(context);

            var computer = context.Computer;
            string jobError = context.Environment.ApplicationTools.GetString(ScanTask.ScanAborted, context.HostJob.HostJobId, computer );
            context.Environment.Log(context.HostJob, LogEntryType.Warning, ScanTask.ScanAborted, context.HostJob.HostJobId, computer);
            cmdResult = new OperationStepResult(String.Join(Environment.NewLine, new String[] { jobError, cmdResult.Message != null ? cmdResult.Message : "Aborted" }), JobResult.Aborted);

            return cmdResult;
        }

        #endregion
    }
}
