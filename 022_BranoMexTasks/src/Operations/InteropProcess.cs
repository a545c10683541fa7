/*
 * Abstract base for operations that drive a remote client; it passes its step table unchanged to
 * OperationDefinition.
 */
namespace BranoMex.Tasks.Operations
{
    using System.Collections.Generic;
    using BranoMex.Entities.Db.System;

    internal abstract class InteropProcess : OperationDefinition
    {
        protected InteropProcess(IDictionary<OperationStep, OperationStepDefinition> steps)
            : base(steps)
        { }
    }
}
