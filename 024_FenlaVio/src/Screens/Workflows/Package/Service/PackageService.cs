/*
 * Generates packages for the given computers while a wait dialog is shown, then tells the user
 * they are ready. Generation runs in the callback passed to WaitDialog.Show. bResult is set only
 * after GeneratePackages returns without throwing, and both the ready message and the return value
 * depend on its value once Show returns.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using BranoMex.Entities.Db.System;

using FenlaVio.Context;
using FenlaVio.Dialogs;

namespace FenlaVio.Screens.Workflows.Package.Service
{
    public class PackageService : AddComputer.Service.BasePackageService, AddComputer.Service.IPackageService
    {
        public PackageService(GuiContext context)
            : base(context)
        {
        }

        public bool CreatePackages(List<Computer> computers, string saveFullPath, string externalServerAddress, string serverPort, string licenseKey, DateTime validToDateTime, bool generateFullPackage = true)
        {
            bool bResult = false;

            WaitDialog.Show(Localization.Common.PleaseWait, (ManualResetEvent _) =>
                {
                    GeneratePackages(computers, saveFullPath, externalServerAddress, serverPort, licenseKey, validToDateTime, generateFullPackage);
                    bResult = true;
                }, this.Context);

            if (bResult)
            {
                // The last argument is the inverse of generateFullPackage, so a call with
                // generateFullPackage false passes true here.
                ShowPackageReadyMessage(saveFullPath, validToDateTime, !generateFullPackage);
            }

            return bResult;
        }
    }
}
