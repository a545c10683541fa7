/*
 * A Deploy variant with the same options, told apart by type for the new-computer wizard screen.
 */
namespace FenlaVio.Workflow.Definitions
{
	public class WizardDeploy : Deploy
	{
		public WizardDeploy(long id) : base(id)
		{

		}
	}
}
