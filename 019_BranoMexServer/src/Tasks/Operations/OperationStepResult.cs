/*
 * Immutable outcome of one operation step: a JobResult plus an optional message. Error and
 * Completed are shortcuts, and other outcomes such as Aborted use the constructor.
 */
using BranoMex.Entities.Db.System;

namespace BranoMex.Server.Tasks.Operations
{
    public sealed class OperationStepResult
    {
        public JobResult Result { get; }

        public string Message { get; }

        public OperationStepResult(string message, JobResult result)
        {
            Message = message;
            Result = result;
        }

        public static OperationStepResult Error(string message)
        {
            return new OperationStepResult(message, JobResult.Failed);
        }

        /// <summary>
        /// The message defaults to null; callers such as AbortScan substitute their own text with
        /// ??.
        /// </summary>
        public static OperationStepResult Completed(string message = null)
        {
            return new OperationStepResult(message, JobResult.Completed);
        }
    }
}
