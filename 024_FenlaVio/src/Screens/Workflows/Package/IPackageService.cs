using System;
using System.Collections.Generic;
using BranoMex.Entities.Db.System;
using FenlaVio.Screens.Workflows.AddComputer.Service;

namespace FenlaVio.Screens.Workflows.Package
{
    /// <summary>
    /// Packages made for computers already known to the server.
    /// </summary>
    public interface IPackageService : IBasePackageService
    {
        bool CreatePackages(List<Computer> computers, string saveFullPath, string externalServerAddress, string serverPort, string licenseKey, DateTime validToDateTime, bool generateFullPackage = true);
    }
}
