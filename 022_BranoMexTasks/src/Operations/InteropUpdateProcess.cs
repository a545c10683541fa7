/*
 * Provides the update steps for operations that drive a client. LoadUpdateLibrary and RunUpdate
 * both raise a NotImplementedException inside their try block. Each call therefore logs it through
 * Tools.LogException with its localized error and returns an Error result whose text is
 * "HostJob[id]: " followed by the exception message. StopUpdate throws the same exception straight
 * to its caller.
 */
namespace BranoMex.Server.Tasks.Operations
{
    using System;
    using System.Collections.Generic;
    using BranoMex.Entities.Db.System;
    using BranoMex.Server.Update;
    using BranoMex.Tasks.Localization;

    internal abstract class InteropUpdateProcess : InteropProcess
    {
        /// <summary>
        /// Key of the context.Data slot from which RunUpdate reads its arguments.
        /// </summary>
        protected const string UpdateOperationArguments = "UpdateOperationArguments";

        protected InteropUpdateProcess(IDictionary<OperationStep, OperationStepDefinition> steps)
            : base(steps)
        { }

        #region Update

        protected static OperationStepResult LoadUpdateLibrary(HostJobExecutionContext context)
        {
            try
            {
               throw new NotImplementedException("Remote client update is not supported");
            }
            catch (Exception exception)
            {
                context.Environment.Tools.LogException(context.HostJob, exception, UpdateTask.InitializeError, context.HostJob.HostJobId);
                return OperationStepResult.Error(String.Format("HostJob[{0}]: {1}", context.HostJob.HostJobId, exception.Message));
            }
        }

        protected static OperationStepResult RunUpdate(HostJobExecutionContext context)
        {
            // Read outside the try block, so a failure here is not turned into an Error result.
            var updateOperationArguments = context.Data.GetData<UpdateOperationArguments>(UpdateOperationArguments);
            try
            {
                throw new NotImplementedException("Remote client update is not supported");
            }
            catch (Exception exception)
            {
                context.Environment.Tools.LogException(context.HostJob, exception, UpdateTask.UpdateError, context.HostJob.HostJobId, context.HostJob);
                return OperationStepResult.Error(String.Format("HostJob[{0}]: {1}", context.HostJob.HostJobId, exception.Message));
            }
        }

        protected static OperationStepResult StopUpdate(HostJobExecutionContext context)
        {
            throw new NotImplementedException("Remote client update is not supported");
        }

        #endregion
    }
}
