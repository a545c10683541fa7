using System;
using System.Collections.Generic;
using BranoMex.Entities.Db.System;
using FenlaVio.Screens.Workflows.AddComputer.ViewModel;

namespace FenlaVio.Screens.Workflows.AddComputer.Service
{
    /// <summary>
    /// Packages made from the add-computer wizard.
    /// </summary>
    public interface IWizardPackageService : IBasePackageService
    {
        bool IsValidComputerName(string name);
        ComputerGroup GetDefaultGroup();
        /// <summary>
        /// generateFullPackage defaults to true. The bool result tells whether the packages were
        /// created.
        /// </summary>
        bool CreatePackages(List<ComputerViewModel> computerViewModels, string saveFullPath,
            string externalServerAddress, string serverPort, string licenseKey, DateTime validToDateTime, bool generateFullPackage = true);
    }
}
