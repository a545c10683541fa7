using System;
using System.Collections.Generic;
using BranoMex.Entities.Db.System;

namespace FenlaVio.Screens.Workflows.AddComputer.Service
{
    /// <summary>
    /// What deploying and packaging share: the license key, the installer version, the computer
    /// groups and the default domain or workgroup.
    /// </summary>
    public interface IBaseDeployPackageService
    {
        string Key { get; set; }
        string AntimalwareVersion { get; }
        List<ComputerGroup> ComputerGroups { get; }
        List<string> GetLicenseKeys();
        string GetFromUserNewLicense();
        Tuple<string, bool> GetDefaultDomainOrWorkgroup();
    }
}
