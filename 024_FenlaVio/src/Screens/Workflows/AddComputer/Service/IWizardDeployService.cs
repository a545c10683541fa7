using System.Collections.Generic;
using BranoMex.Entities.Db.System;
using FenlaVio.Screens.Workflows.AddComputer.ViewModel;

namespace FenlaVio.Screens.Workflows.AddComputer.Service
{
    /// <summary>
    /// Deployment from the add-computer wizard.
    /// </summary>
    public interface IWizardDeployService : IBaseDeployService
    {
        /// <summary>
        /// Maps the view models selected in the wizard to the Computer entities that StartDeploy
        /// takes.
        /// </summary>
        List<Computer> GetComputers(List<ComputerViewModel> selectedViewModels);
    }
}
