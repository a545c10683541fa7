using System;

namespace FenlaVio.Screens.Workflows.AddComputer.Service
{
    /// <summary>
    /// The settings of an installation package and where it is stored.
    /// </summary>
    public interface IBasePackageService : IBaseDeployPackageService
    {
        string Server { get; set; }
        string Port { get; set; }
        string PackagePath { get; set; }
        bool IsLightPackage { get; set; }
        string GetFromUserFolder(string folderName);
        bool ValidatePackageParameters(string port);
        void ShowPackageReadyMessage(string targetPath, DateTime expiredDate, bool isLightPackage);
    }
}
