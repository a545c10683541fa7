/*
 * A base view model for creating install packages instead of deploying directly. It adds the
 * server, port, package folder, light-package flag and a validity date to the base key state.
 * LoadData reads the package settings from the service seen as IBasePackageService and sets the
 * date range to start tomorrow. SaveSettings writes the settings back. Derived classes implement
 * CreatePackages.
 */
using System;
using DevExpress.Mvvm;
using FenlaVio.Context;
using FenlaVio.Screens.Workflows.AddComputer.Service;

namespace FenlaVio.Screens.Workflows.AddComputer.ViewModel
{
    public abstract class AbstractPackageViewModel : AbstractDeployPackageViewModel
    {
        /// <summary>
        /// Derived classes return whether packages were made. WizardPackageViewModel returns false
        /// when port validation fails.
        /// </summary>
        public abstract bool CreatePackages();

        /// <summary>
        /// This is the same service instance passed to the constructor, cast to the package
        /// interface.
        /// </summary>
        protected IBasePackageService PackageService => DeployPackageService as IBasePackageService;

        protected AbstractPackageViewModel(IGuiContext context, IBaseDeployPackageService packageService)
            : base(context, packageService) { }
        #region Public Fields
        public string Server
        {
            get
            {
                return GetProperty(() => Server);
            }
            set
            {
                SetProperty(() => Server, value, UpdateOperationCanBeExcecuted);
            }
        }

        public string Port
        {
            get
            {
                return GetProperty(() => Port);
            }
            set
            {
                SetProperty(() => Port, value, UpdateOperationCanBeExcecuted);
            }
        }

        public string PackagePath
        {
            get
            {
                return GetProperty(() => PackagePath);
            }
            set
            {
                SetProperty(() => PackagePath, value, UpdateOperationCanBeExcecuted);
            }
        }

        public DateTime ValidDate
        {
            get
            {
                return GetProperty(() => ValidDate);
            }
            set
            {
                // Changing the date does not recompute OperationCanBeExecuted, because the date is
                // not part of the rule.
                SetProperty(() => ValidDate, value);
            }
        }

        public DateTime MinValidDate
        {
            get
            {
                return GetProperty(() => MinValidDate);
            }
            set
            {
                SetProperty(() => MinValidDate, value);
            }
        }

        public DateTime MaxValidDate
        {
            get
            {
                return GetProperty(() => MaxValidDate);
            }
            set
            {
                SetProperty(() => MaxValidDate, value);
            }
        }

        public bool IsLightPackage
        {
            get
            {
                return GetProperty(() => IsLightPackage);
            }
            set
            {
                SetProperty(() => IsLightPackage, value, UpdateOperationCanBeExcecuted);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// A light package needs only a selected key. A full package also needs an anti-malware
        /// version, through the base rule. Either kind needs a server, a port and a package path.
        /// </summary>
        protected override bool GetOperationCanBeExcecuted()
        {
            return (IsLightPackage ? !string.IsNullOrEmpty(SelectedKey) : base.GetOperationCanBeExcecuted()) &&
                !string.IsNullOrEmpty(Server) &&
                !string.IsNullOrEmpty(Port) &&
                !string.IsNullOrEmpty(PackagePath);
        }

        protected override void LoadData()
        {
            base.LoadData();

            Server = PackageService.Server;
            Port = PackageService.Port;
            PackagePath = PackageService.PackagePath;
            IsLightPackage = PackageService.IsLightPackage;
            // The validity window runs from tomorrow to one week later. Example: loaded at 10:00
            // on some day, ValidDate and MinValidDate are 10:00 the next day and MaxValidDate is
            // 10:00 eight days after loading.
            ValidDate = DateTime.Now.AddDays(1);
            MinValidDate = ValidDate;
            MaxValidDate = ValidDate.AddDays(7);
            UpdateOperationCanBeExcecuted();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Passes the current path to the folder prompt. An empty or null reply keeps the existing
        /// PackagePath.
        /// </summary>
        public void AskUserForFolder()
        {
            var newPath = PackageService.GetFromUserFolder(PackagePath);
            if (!string.IsNullOrEmpty(newPath))
            {
                PackagePath = newPath;
            }
        }

        /// <summary>
        /// Writes the base key first, then the package settings.
        /// </summary>
        public override void SaveSettings()
        {
            base.SaveSettings();
            PackageService.Server = Server;
            PackageService.Port = Port;
            PackageService.PackagePath = PackagePath;
            PackageService.IsLightPackage = IsLightPackage;
        }
        #endregion
    }
}
