/*
 * Common base for workflows that run tasks on remote computers and are returned by the remote-task
 * builders.
 */
using BranoMex.Localization;

namespace FenlaVio.Workflow.Definitions
{
	public abstract class RemoteTaskWorkflow : Workflow
	{
		protected RemoteTaskWorkflow(long id, LocalString name) : base(id, name)
		{
		}
	}
}
