/*
 * Base options for remote tasks: the target computers.
 */
using BranoMex.Entities.Tasks;

namespace FenlaVio.Workflow.Definitions
{
	public abstract class RemoteTaskOptions
	{
		public RemoteTaskTargets Targets { get; set; }
	}
}
