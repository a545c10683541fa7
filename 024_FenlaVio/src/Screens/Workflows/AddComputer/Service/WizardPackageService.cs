/*
 * Package service for the add-computer wizard. It validates computer names and finds the default
 * group. CreatePackages registers the computers that are not yet known, looks up their server
 * records, generates the packages inside a wait dialog and then shows the ready message.
 * Registration and generation run inside the dialog's callback, and the ready message runs only
 * after that callback has completed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Localization;
using FenlaVio.Screens.Workflows.AddComputer.ViewModel;
using BranoMex.Common.Extensions;
using BranoMex.Common.Utility;
using BranoMex.Contracts;
using BranoMex.Entities.Db.System;

namespace FenlaVio.Screens.Workflows.AddComputer.Service
{
    public class WizardPackageService : BasePackageService, IWizardPackageService
    {
        /// <summary>
        /// Id of the group that GetDefaultGroup looks for; it returns null if the server has no
        /// such group.
        /// </summary>
        private const long DesktopsGroupId = -9;

        public WizardPackageService(IGuiContext context) : base( context )
        {
        }

        public bool IsValidComputerName( string name )
        {
            // On an invalid name, the error is shown to the user before false is returned.
            var result = NetworkUtility.IsValidName( name );
            if( !result )
            {
                Context.ShowError(NewComputerWizard.ComputerNameIncorrect);
            }
            return result;
        }

        public ComputerGroup GetDefaultGroup()
        {
            var groups = Context.Proxy.Executor.Execute(s => s.GetComputerGroups());
            return groups.FirstOrDefault(entry => entry.ComputerGroupId == DesktopsGroupId);
        }

        public bool CreatePackages( List<ComputerViewModel> computerViewModels, string saveFullPath,
                                    string externalServerAddress, string serverPort, string licenseKey, DateTime validToDateTime, bool generateFullPackage = true)
        {
            // Stays false unless the work passed to the wait dialog runs to its last statement.
            var bResult = false;


          
                WaitDialog.Show(Localization.Common.PleaseWait, _ =>
                {   

                    // add new computers
                    var existComputers = Context.Proxy.Executor.Execute(s => s.GetComputers());
                    var groups = Context.Proxy.Executor.Execute(s => s.GetComputerGroups());
                    foreach (var computerViewModel in computerViewModels)
                    {
                        // A computer already on the server, matched by name and workgroup ignoring
                        // case, is not added again. Repeated runs therefore do not register
                        // duplicates.
                        var foundComputer = existComputers.FirstOrDefault(entry => entry.HostName.EqualsInvariantCultureIgnoreCase( computerViewModel.ComputerName) &&
                                                                                 entry.Domain.EqualsInvariantCultureIgnoreCase(computerViewModel.Workgroup) );
                        if (foundComputer != null) continue;
                        var currentComputerGroup = groups.FirstOrDefault(entry => entry.ComputerGroupId == computerViewModel.ComputerGroupId);
                       Context.Proxy.Executor.Execute(s => s.AddNewComputer(string.Format("{0}\\{1}", computerViewModel.Workgroup, computerViewModel.ComputerName),computerViewModel.IsDomain, currentComputerGroup));
                    }

                    // Fetched again so that computers added just above are included. A view model
                    // with no match adds a null entry, which keeps the list in the same order as
                    // the input.
                    existComputers = Context.Proxy.Executor.Execute(s => s.GetComputers());
                    var computers = new List<Computer>();
                    foreach (var computerViewModel in computerViewModels)
                    {
                        var resultComputer =
                            existComputers.FirstOrDefault(
                                entry =>
                                    entry.HostName.EqualsInvariantCultureIgnoreCase(computerViewModel.ComputerName) &&
                                    entry.Domain.EqualsInvariantCultureIgnoreCase(computerViewModel.Workgroup));
                        computers.Add(resultComputer);
                    }

                    //generate packages
                    GeneratePackages(computers, saveFullPath, externalServerAddress, serverPort, licenseKey, validToDateTime, generateFullPackage);
                    bResult = true;
                }, Context);

                if (bResult)
                {
                    // The ready dialog is told the package is light exactly when a full package
                    // was not requested.
                    ShowPackageReadyMessage(saveFullPath, validToDateTime, !generateFullPackage);
                }
                return bResult;
        }
    }
}
