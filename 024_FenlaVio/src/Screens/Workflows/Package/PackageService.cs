/*
 * Generates packages for a list of computers while a wait dialog is shown, then reports where and
 * until when they are valid.
 */
using BranoMex.Contracts;
using FenlaVio.Localization;
using System;
using FenlaVio.Screens.Workflows.AddComputer.Service;
using BranoMex.Entities.Db.System;
using System.Collections.Generic;
using BranoMex.Contracts.Server;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using FenlaVio.Extensions;
using DevExpress.Utils;
using FenlaVio.Context;
using BranoMex.Autoupdate;
using FenlaVio.Dialogs;

namespace FenlaVio.Screens.Workflows.Package
{
    public class PackageService : BasePackageService, IPackageService
    {
        public PackageService(IGuiContext context) : base(context) { }

        public bool CreatePackages(List<BranoMex.Entities.Db.System.Computer> computers, string saveFullPath, string externalServerAddress, string serverPort, string licenseKey, DateTime validToDateTime, bool generateFullPackage = true) {
            // Set to true only inside the dialog callback. If GeneratePackages does not finish, it
            // stays false and the ready message is skipped.
            var bResult = false;
            WaitDialog.Show(FenlaVio.Localization.Common.PleaseWait, awaitDialogResult => {
                GeneratePackages(computers, saveFullPath, externalServerAddress, serverPort, licenseKey, validToDateTime, generateFullPackage);
                bResult = true;
            }, Context);

            if (bResult) {
                // The third argument is the inverse of generateFullPackage. For example, passing
                // generateFullPackage false sends true here.
                ShowPackageReadyMessage(saveFullPath, validToDateTime, !generateFullPackage);
            }
            return bResult;
        }
    }
}
