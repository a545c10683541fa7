using FenlaVio.Context;
using FenlaVio.Screens.Workflows.AddComputer.Service;
using FenlaVio.Workflow.Definitions;

namespace FenlaVio.Screens.Workflows.Deploy
{
    /// <summary>
    /// Adds no behaviour; all deployment logic comes from BaseDeployService.
    /// </summary>
    public class DeployService : BaseDeployService
    {
        public DeployService(IGuiContext context, FenlaVio.Workflow.Definitions.Deploy work) : base(context, work)
        {
        }
    }
}
