using FenlaVio.Context;
using FenlaVio.Screens.Workflows.AddComputer.ViewModel;
using BranoMex.Entities.Db.System;
using System.Collections.Generic;
using System.Linq;
using FenlaVio.Screens.Workflows.AddComputer.Service;
using FenlaVio.Screens.Common;

namespace FenlaVio.Screens.Workflows.Deploy
{
    public sealed class DeployViewModel : AbstractDeployViewModel
    {
        private readonly List<Computer> _computers;

        public DeployViewModel(IGuiContext context, IBaseDeployPackageService packageService, List<Computer> computers)
             : base(context, packageService)
        {
            _computers = computers;
            LoadData();
        }

        /// <summary>
        /// Deployment is allowed only when at least one computer is chosen.
        /// </summary>
        protected override bool GetOperationCanBeExcecuted() => base.GetOperationCanBeExcecuted() && _computers.Any();

        public void Deploy(ScreenController controller)
        {
            // Settings are saved first, so they are kept even if StartDeploy throws.
            SaveSettings();
            DeployService.StartDeploy(_computers, controller);
        }
    }
}
