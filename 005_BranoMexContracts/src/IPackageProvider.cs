/*
 * In-process interface, with no WCF attributes, that builds client installation packages, whose
 * create methods return a string, and manages package tokens by computer id. IEnterpriseService
 * declares an operation with the same CreateArchivePackage signature, where generateFullPackage
 * also defaults to true.
 */
using System.Collections.Generic;
using BranoMex.Entities.Db.System;

namespace BranoMex.Contracts
{
    public interface IPackageProvider
    {
        string CreateArchivePackage(List<Computer> computers, string externalServerAddress, string serverPort, string licenseKey, System.DateTime validToDateTime, bool generateFullPackage = true);

        string CreateLightPackage(Computer computer, string externalServerAddress, string serverPort);
        
        string CreatePackage(Computer computer, string externalServerAddress, string serverPort, string licenseKey, System.DateTime validToDateTime);
        
        void InvalidateToken(long computerId);

        PackageToken GetToken(long computerId);

        List<PackageToken> GetTokens();
    }
}
