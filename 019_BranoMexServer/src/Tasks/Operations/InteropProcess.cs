/*
 * Abstract base for interop-backed operations; it adds no behavior and passes the step table
 * straight to OperationDefinition.
 */
namespace BranoMex.Server.Tasks.Operations
{
    internal abstract class InteropProcess : OperationDefinition
    {
        protected InteropProcess(System.Collections.Generic.IDictionary<BranoMex.Entities.Db.System.OperationStep, OperationDefinition.OperationStepDefinition> steps) : base(steps)
        {
        }
    }
}
