using System.Collections.Generic;
using BranoMex.Entities.Db.System;
using FenlaVio.Screens.Common;

namespace FenlaVio.Screens.Workflows.AddComputer.Service
{
    /// <summary>
    /// The credentials of a deployment and its start.
    /// </summary>
    public interface IBaseDeployService : IBaseDeployPackageService
    {
        /// <summary>
        /// Two credential pairs, remote admin and local admin, are held as plain strings on the
        /// service.
        /// </summary>
        string RemoteAdminUser { get; set; }
        string RemoteAdminPassword { get; set; }
        string LocalAdminUser { get; set; }
        string LocalAdminPassword { get; set; }
        void StartDeploy(List<Computer> computers, ScreenController screenController);
    }
}
