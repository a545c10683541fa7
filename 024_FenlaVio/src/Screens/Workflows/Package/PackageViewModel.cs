using FenlaVio.Context;
using System.Collections.Generic;
using System.Linq;
using FenlaVio.Screens.Workflows.AddComputer.ViewModel;
using FenlaVio.Screens.Workflows.AddComputer.Service;
using BranoMex.Entities.Db.System;

namespace FenlaVio.Screens.Workflows.Package
{
    public sealed class PackageViewModel : AbstractPackageViewModel
    {
        
        private readonly List<Computer> _computers;

        /// <summary>
        /// Null when PackageService does not implement IPackageService, so CreatePackages would
        /// then throw.
        /// </summary>
        private IPackageService SimplePackageService => PackageService as IPackageService;

        public PackageViewModel(IGuiContext context, IBasePackageService packageService, List<Computer> computers)
            : base(context, packageService)
        {
            _computers = computers;
            LoadData();
        }

        /// <summary>
        /// Creation is allowed only when at least one computer is chosen; a null list would throw
        /// here.
        /// </summary>
        protected override bool GetOperationCanBeExcecuted() => base.GetOperationCanBeExcecuted() && _computers.Any();

        public override bool CreatePackages()
        {
            bool status = false;
            // An invalid port skips creation and returns false.
            if (PackageService.ValidatePackageParameters(Port))
            {
                // The last argument asks for a full package, so a light package passes false.
                status = SimplePackageService.CreatePackages(_computers, PackagePath, Server, Port, SelectedKey, ValidDate, !IsLightPackage);   
            }
            return status;
        }
    }
}
