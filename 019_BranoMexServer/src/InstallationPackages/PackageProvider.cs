using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using BranoMex.CertManager;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Db.System;
using BranoMex.Server.Localization;
using Ionic.Zip;
using nsoftware.IPWorks;
using Paths = BranoMex.Common.Paths;

namespace BranoMex.Server.InstallationPackages
{
    /// <summary>
    /// Makes the installation packages that let a managed client join this server: per computer a
    /// Package.dat (a zip of InstallInfo.xml, the client certificate LORDEMEX.Client.pfx issued by
    /// the server's authority and the authority's LORDEMEX.Public.cer) and a one-time token that
    /// the client presents on its first connection.
    /// </summary>
    [ServiceId(ServiceId.PackageProvider)]
    public sealed class PackageProvider : ServerService, IPackageProvider
    {
        private const string PACKAGE_FILE = "Package.dat";
        private const string INSTALL_INFO_FILE = "InstallInfo.xml";

        /// <summary>
        /// A light package has no expiry of its own; its token is valid this long.
        /// </summary>
        private static readonly TimeSpan LightPackageValidity = TimeSpan.FromDays(1);

        public PackageProvider(ServerTools tools)
            : base(tools)
        {
        }

        public string CreatePackage(Computer computer, string externalServerAddress, string serverPort, string licenseKey, DateTime validToDateTime)
        {
            return WritePackage(computer, externalServerAddress, serverPort, licenseKey, validToDateTime, Paths.GetTemporaryDirectory());
        }

        public string CreateLightPackage(Computer computer, string externalServerAddress, string serverPort)
        {
            // A light package carries no license key, and its token expires one day after the
            // package is made.
            return WritePackage(computer, externalServerAddress, serverPort, null, DateTime.Now.Add(LightPackageValidity), Paths.GetTemporaryDirectory());
        }

        /// <summary>
        /// One zip in the server's packages share with a folder per computer holding its
        /// Package.dat and, for a full package, the client installers at the top. Returns the
        /// zip's name, by which GetPackage serves it.
        /// </summary>
        public string CreateArchivePackage(List<Computer> computers, string externalServerAddress, string serverPort, string licenseKey, DateTime validToDateTime, bool generateFullPackage = true)
        {
            string packagesFolder;
            try
            {
                packagesFolder = Paths.DirectoryCreateIfNotExists(Paths.GetPackagesFolderInSharePath(ApplicationShortName.Server));
            }
            catch (Exception e)
            {
                Tools.LogException(e);
                // The cause is only logged; the caller gets a localized server error.
                throw Tools.BuildServerError(PackagerProvider.InvalidDirectorySpecified);
            }

            var workFolder = Paths.GetTemporaryDirectory();
            try
            {
                // The millisecond part keeps apart archives made within the same second.
                var packageName = $"Package_{DateTime.Now:yyyyMMdd_HHmmss_fff}.zip";
                using (var zip = new ZipFile())
                {
                    foreach (var computer in computers)
                    {
                        // Every package is named Package.dat, so each computer writes into its own
                        // subfolder named by its id; a shared folder would let each package
                        // overwrite the last.
                        var packageFile = WritePackage(computer, externalServerAddress, serverPort, licenseKey, validToDateTime, Paths.Combine(workFolder, computer.ComputerId.ToString()).DirectoryCreateIfNotExists());
                        // Inside the zip the folder is named after the host name, or the id when
                        // that is null.
                        zip.AddFile(packageFile, GetFolderName(computer));
                    }

                    if (generateFullPackage)
                    {
                        // Installer paths missing on disk are skipped without error. The empty
                        // directory name puts the installers at the top of the zip.
                        foreach (var installer in ServiceDispatcher.GetService<Update.LORDEMEXSynchronizationManager>().DeployFileSyncService.GetDestinationFilesPaths().Where(Paths.Exists))
                        {
                            zip.AddFile(installer, string.Empty);
                        }
                    }

                    // The added files are read from the work folder when the zip is saved, so that
                    // folder may be deleted only after this line.
                    zip.Save(Paths.Combine(packagesFolder, packageName));
                }

                return packageName;
            }
            finally
            {
                // Also runs when a package fails, so no per-computer folder is left behind.
                DeleteFolder(workFolder);
            }
        }

        public void InvalidateToken(long computerId)
        {
            Environment.DalService.SystemDbExecutor.Execute(db => db.Delete<PackageToken>(t => t.ComputerId == computerId));
        }

        /// <summary>
        /// The computer's token while it is still valid, else null.
        /// </summary>
        public PackageToken GetToken(long computerId)
        {
            var now = DateTime.Now;
            // Expired tokens stay in the table until replaced or invalidated; this query only
            // leaves them out.
            return Environment.DalService.SystemDbExecutor.Execute(db => db.FirstOrDefault<PackageToken>(t => t.ComputerId == computerId && t.ValidTime > now));
        }

        public List<PackageToken> GetTokens()
        {
            return Environment.DalService.SystemDbExecutor.Execute(db => db.GetItemList<PackageToken>());
        }

        /// <summary>
        /// Writes folder\Package.dat for the computer with a new token (replacing any older one)
        /// and a new client certificate.
        /// </summary>
        private string WritePackage(Computer computer, string externalServerAddress, string serverPort, string licenseKey, DateTime validToDateTime, string folder)
        {
            var contentFolder = Paths.Combine(folder, "content").DirectoryCreateIfNotExists();
            try
            {
                // The token is stored first. If a later step fails, the computer's previous token
                // is already gone and the new one stays stored.
                var token = CreateToken(computer.ComputerId, validToDateTime);

                var authority = GetCertificateAuthority();
                // The pfx is protected with this random password, which reaches the client only
                // through InstallInfo.xml.
                var password = CryptographyService.GenerateRandomSecurePassword();
                authority.ExportCertificate(new ClientCertificateOptions(authority.Subject, computer.HostName, password, Paths.Combine(contentFolder, Paths.CLIENT_CERT_NAME)), Tools.LogDebug);
                CertificationManager.ExportServerPublicCertificate(authority, CertificateConstants.DAYS_OF_VALIDATION, contentFolder);

                var group = Context.ComputerInfoProviderService.GetComputerGroup(computer);
                var groupSettings = Context.ComputerInfoProviderService.GetComputerGroupFilledDataEntry(group);
                var installInfo = InstallInfo.CreateInstallInfo(token.Token, externalServerAddress, serverPort, licenseKey, password.TranslatePassword(),
                                                                Context.A2UpateProxyManagerService.GetConfiguration().Port, groupSettings);
                using (var stream = File.Create(Paths.Combine(contentFolder, INSTALL_INFO_FILE)))
                {
                    new XmlSerializer(typeof(InstallInfo)).Serialize(stream, installInfo);
                }

                var packageFile = Paths.Combine(folder, PACKAGE_FILE);
                using (var zip = new ZipFile())
                {
                    // The empty directory name puts InstallInfo.xml and both certificates at the
                    // root of Package.dat.
                    zip.AddDirectory(contentFolder, string.Empty);
                    zip.Save(packageFile);
                }

                return packageFile;
            }
            catch (Exception e)
            {
                Tools.LogException(e);
                // Inside CreateArchivePackage this ends the whole archive: no zip is saved, even
                // for the computers already done.
                throw Tools.BuildServerError(PackagerProvider.PackageCanNotBeCreated, e.Message, computer);
            }
            finally
            {
                // Removes the loose certificate files whether or not Package.dat was written; only
                // Package.dat is kept.
                DeleteFolder(contentFolder);
            }
        }

        private PackageToken CreateToken(long computerId, DateTime validToDateTime)
        {
            // Deleting first keeps at most one token per computer.
            InvalidateToken(computerId);
            var tokenId = Environment.DalService.SystemDbExecutor.Execute(db => db.AddItemWithIdentity(() => new PackageToken
            {
                ComputerId = computerId,
                Token = Guid.NewGuid().ToString("N"),
                ValidTime = validToDateTime
            }));
            // Read back so the caller gets the stored row, including its new TokenId.
            return Environment.DalService.SystemDbExecutor.Execute(db => db.FirstOrDefault<PackageToken>(t => t.TokenId == tokenId));
        }

        /// <summary>
        /// The authority that issued the server's SSL certificate; asking for that certificate
        /// first makes sure the authority exists.
        /// </summary>
        private Certificate GetCertificateAuthority()
        {
            Context.CertificateProviderService.GetServerCertificate();

            Certificate authority;
            var oldOptions = new OldRalnetroCertificateOptions();
            // The new-style authority is tried first, and the old-style one only when it is not
            // found.
            if (!CertificateFinder.TryFindCertificate(new NewServerCertificateFindStrategy(new ServerCertificateOptions()), out authority, Tools.LogDebug)
                && !CertificateFinder.TryFindCertificate(new OldServerCertificateFindStrategy(oldOptions, oldOptions.DaysOfValidation), out authority, Tools.LogDebug))
            {
                throw new InvalidOperationException("The server's certificate authority was not found.");
            }

            return authority;
        }

        private static string GetFolderName(Computer computer)
        {
            var name = computer.HostName ?? computer.ComputerId.ToString();
            // For example "PC:01" becomes "PC_01".
            return Path.GetInvalidFileNameChars().Aggregate(name, (current, c) => current.Replace(c, '_'));
        }

        private void DeleteFolder(string folder)
        {
            try
            {
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
            catch (Exception e)
            {
                Tools.LogException(e);
            }
        }

        private static IServerEnvironment Environment
        {
            get { return ServiceDispatcher.GetService<IServerEnvironment>(); }
        }
    }
}
