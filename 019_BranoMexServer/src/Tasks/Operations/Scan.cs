/*
 * Defines the scan operation by binding the four scan step identifiers to the shared actions from
 * InteropScanProcess. Only the wait step can be aborted. Steps are looked up by identifier, so the
 * order of this dictionary does not set the order they run in.
 */
using System;
using System.Collections.Generic;
using BranoMex.Common.Extensions;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Interop.Scan;
using BranoMex.Server.Tasks;
using BranoMex.Server.Tasks.Operations;
using BranoMex.Server.Localization;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Log;

namespace BranoMex.Server.Tasks.Operations
{
    internal sealed class Scan : InteropScanProcess
    {
        public Scan() : base(GetStepDefinitions())
        {
        }

        private static Dictionary<OperationStep, OperationStepDefinition> GetStepDefinitions()
        {
            return new Dictionary<OperationStep, OperationStepDefinition>()
            {
                {   OperationStep.Scan.StartOperation, new OperationStepDefinition(StartOperation) },
                {   OperationStep.Scan.SendScanMessage, new OperationStepDefinition(SendScanMessage) },
                {   OperationStep.Scan.WaitScanMessages, new OperationStepDefinition(WaitScanMessages, AbortScan) },
                {   OperationStep.Scan.SendEAMInfoRequest, new OperationStepDefinition(SendEamInfoRequest) }
            };
        }

        /// <summary>
        /// Sends the cancel first and logs ScanAborted, then always returns Aborted, even when the
        /// cancel failed.
        /// </summary>
        private static OperationStepResult AbortScan(HostJobExecutionContext context)
        {
            OperationStepResult actionResult = CancelScanJob(context);

            Computer computer = context.Computer;
            var errorMessage = context.Environment.Tools.GetString(ScanTask.ScanAborted, context.HostJob.HostJobId, computer);
            context.Environment.Tools.Log(context.HostJob, LogEntryType.Error, ScanTask.ScanAborted, context.HostJob.HostJobId, computer);
            // Appends the cancel's error text on a second line; a successful cancel has a null
            // message, so "Aborted" is appended instead.
            actionResult = new OperationStepResult(string.Join(Environment.NewLine, errorMessage, actionResult.Message ?? "Aborted"), JobResult.Aborted);
            return actionResult;
        }
    }
}
