using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using BranoMex.Client;
using BranoMex.Common;
using BranoMex.Entities.Db.System;

namespace FenlaVio.Screens.Workflows.AddComputer.Service
{
    public partial class BasePackageService
    {
        /// <summary>
        /// Has the server build the packages for the computers (one archive with a folder per
        /// computer, and the client installers for a full package) and downloads the archive from
        /// the server's streaming service into saveFullPath.
        /// </summary>
        protected void GeneratePackages(List<Computer> computers, string saveFullPath, string externalServerAddress, string serverPort,
            string licenseKey, DateTime validToDateTime, bool generateFullPackage)
        {
            var packageName = Context.Proxy.Executor.Execute(s => s.CreateArchivePackage(computers, externalServerAddress, serverPort, licenseKey, validToDateTime, generateFullPackage));
            var serverHost = new ProxyParameters().EndpointAddress.Uri.Host;
            var packageUrl = $"http://{serverHost}:{ApplicationInfo.StreamingPort}/EnterpriseStreamService/GetPackage?name={Uri.EscapeDataString(packageName)}";

            Directory.CreateDirectory(saveFullPath);
            using (var webClient = new WebClient())
            {
                webClient.DownloadFile(packageUrl, Path.Combine(saveFullPath, packageName));
            }
        }
    }
}
