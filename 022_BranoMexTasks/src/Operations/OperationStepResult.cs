/*
 * Holds one operation step's outcome as an immutable pair of a JobResult and a message, with
 * factory methods for the error, unknown and success cases.
 */
using BranoMex.Entities.Db.System;

namespace BranoMex.Tasks.Operations
{
    internal sealed class OperationStepResult
    {
        private readonly JobResult _result;

        private readonly string _message;

        public OperationStepResult(string message, JobResult result)
        {
            _message = message;
            _result = result;
        }

        public static OperationStepResult Error(string message)
        {
            return new OperationStepResult(message, JobResult.Error);
        }

        /// <summary>
        /// Unknown stores an empty message, not null.
        /// </summary>
        public static OperationStepResult Unknown()
        {
            return new OperationStepResult(string.Empty, JobResult.Unknown);
        }

        public static OperationStepResult Completed(string message)
        {
            return new OperationStepResult(message, JobResult.Success);
        }

        /// <summary>
        /// Delegates with a null message, so Message returns null here, unlike Unknown.
        /// </summary>
        public static OperationStepResult Completed()
        {
            return Completed(null);
        }

        public JobResult Result { get { return _result; } }

        public string Message { get { return _message; } }
    }
}
