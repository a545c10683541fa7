/*
 * Deploy service for the add-computer wizard. It turns the selected computer view models into
 * server Computer records: it registers each one and then looks them up again from the server's
 * full computer list.
 */
using System.Collections.Generic;
using System.Linq;
using FenlaVio.Context;
using FenlaVio.Screens.Workflows.AddComputer.ViewModel;
using FenlaVio.Workflow.Definitions;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Db.Config;
using FenlaVio.Localization;

namespace FenlaVio.Screens.Workflows.AddComputer.Service
{
    public class WizardDeployService : BaseDeployService, IWizardDeployService
    {
        public WizardDeployService( IGuiContext context, WizardDeploy work ) : base( context, work )
        {
        }

        /// <summary>
        /// Every selected computer is sent to AddNewComputer as "Workgroup\ComputerName", for
        /// example "OFFICE\PC1", with its group, or null if no group has that id. No existence
        /// check is made first. The result has the same length and order as the input, with null
        /// wherever no server computer matches by name and workgroup.
        /// </summary>
        public List<Computer> GetComputers( List<ComputerViewModel> selectedViewModels )
        {
            var groups = Context.Proxy.Executor.Execute(s => s.GetComputerGroups());
            foreach (var computerViewModel in selectedViewModels)
            {
                var currentComputerGroup = groups.FirstOrDefault(entry => entry.ComputerGroupId == computerViewModel.ComputerGroupId);
                Context.Proxy.Executor.Execute(s => s.AddNewComputer(string.Format("{0}\\{1}", computerViewModel.Workgroup, computerViewModel.ComputerName), computerViewModel.IsDomain, currentComputerGroup));
            }
            // Fetched after all the additions, so the newly added computers can be matched.
            var allComputers = Context.Proxy.Executor.Execute(s => s.GetComputers());
            var result = selectedViewModels.Select(computerViewModel => allComputers.FirstOrDefault(c => c.HostName.EqualsInvariantCultureIgnoreCase(computerViewModel.ComputerName)
                                            && c.Domain.EqualsInvariantCultureIgnoreCase(computerViewModel.Workgroup))).ToList();
            return result;
        }

    }
}
