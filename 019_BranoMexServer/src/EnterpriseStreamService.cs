/*
 * Serves package files as streams from a single service instance that handles concurrent calls.
 * GetPackage returns a named file from the server's packages share folder.
 * GetLightPackageForClient first checks a Basic authorization header against a hash built from the
 * stored enterprise password. It then looks up the calling computer, registering it if unknown.
 * Finally it builds a light package that points at the server's external address and port. Both
 * methods pass the resulting file path to GetStreamAndDeleteFile to produce the returned stream.
 */
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Common.Utility;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;
using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Security.Authentication;
using System.IO;
using Paths = BranoMex.Common.Paths;

namespace BranoMex.Server
{
    [ServiceId(ServiceId.EnterpriseStreamService)]
    [Dependency(ServiceId.ClientMessageProcessor)]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class EnterpriseStreamService : PublicService, IEnterpriseStreamService
    {
        #region Public Methods

        public EnterpriseStreamService(ServerTools tools)
            : base(tools)
        {
        }

        public Stream GetPackage(string name)
        {
            // Path.GetFileName strips directory parts, so a name like "sub\x.pkg" becomes "x.pkg"
            // and fails the comparison; together with the ".." check this keeps the combined path
            // inside the packages folder.
            if (string.IsNullOrEmpty(name) || Path.GetFileName(name) != name || name == "..")
            {
                // Invalid names yield null instead of an exception.
                return null;
            }
            string file = Paths.Combine(Paths.GetPackagesFolderInSharePath(ApplicationShortName.Server), name);
            return GetStreamAndDeleteFile(file);
        }

        public Stream GetLightPackageForClient(string hostName, string workGroup, bool isDomain)
        {
            var authorization = WebOperationContext.Current?.IncomingRequest.Headers[HttpRequestHeader.Authorization];
            if (authorization == null || !authorization.StartsWith("Basic"))
            {
                throw new InvalidCredentialException("The authorization header is either empty or is not Basic.");
            }

            try
            {
                string login, password;
                CryptographyService.GetStringFromBasicAuth(authorization, out login, out password);

                // The expected login is the hash of the stored password entry value with a fixed
                // suffix, keyed by the supplied password, compared ordinally ignoring case; if no
                // password entry exists, FirstOrDefault returns null and reading EntryValue
                // throws, which the general catch turns into InvalidCredentialException.
                if (!CryptographyService.GetHash(Context.DalManagerService.DalService.ConfigDbExecutor
                        .Execute(db => db.FirstOrDefault<EnterpriseUserConfigEntry>(entry => entry.EntryTypeId == EnterpriseUserConfigEntry.System.Password.EntryTypeId))
                        .EntryValue + "<password-salt>", password)
                        .EqualsOrdinalIgnoreCase(login))
                {
                    throw new AuthenticationException("Login or password for basic authorization is incorrect.");
                }
            }
            catch (AuthenticationException e)
            {
                // Authentication failures are logged and rethrown unchanged.
                Tools.LogException(e);
                throw;
            }
            catch (Exception e)
            {
                // Any other failure, such as a malformed header or a database error, is logged and
                // reported as a credential error.
                Tools.LogException(e);
                throw new InvalidCredentialException(e.Message, e);
            }

            // For workGroup "WG" and hostName "PC1" this gives "WG\PC1"; a blank work group gives
            // just "PC1".
            string hostAddress = !workGroup.IsNullOrWhiteSpace() ? $"{workGroup}\\{hostName}" : hostName;

            Computer computerInfo;

            try
            {
                computerInfo = Context.ComputerInfoProviderService.GetComputer(workGroup, hostName);
                if (computerInfo == null)
                {
                    // An unknown computer is registered under the combined address and then
                    // fetched again.
                    Context.ComputerInfoProviderService.AddNewComputer(hostAddress, isDomain);
                    computerInfo = Context.ComputerInfoProviderService.GetComputer(workGroup, hostName);
                }
            }
            catch (Exception e)
            {
                Tools.LogException(e);
                throw;
            }

            try
            {
                var machineName = Environment.MachineName;
                var cfg = Context.ConfigurationProviderService.GetApplicationConfiguration();
                var externalServerAddressStr = cfg[ApplicationConfigEntry.Deploy.ExternalServerAddress].Value;
                var externalServerPortStr = cfg[ApplicationConfigEntry.Deploy.ExternalServerPort].Value;
                var controlPortStr = cfg[ApplicationConfigEntry.System.ServerControlPort].Value;

                // A blank external address falls back to this machine's name, and a blank external
                // port falls back to the server control port.
                var temporaryFile = Context.PackageProviderService.CreateLightPackage(computerInfo, externalServerAddressStr.IsNullOrWhiteSpace() ? machineName : externalServerAddressStr, externalServerPortStr.IsNullOrWhiteSpace() ? controlPortStr : externalServerPortStr);
                return GetStreamAndDeleteFile(temporaryFile);
            }
            catch (FaultException)
            {
                // Faults pass through as they are; other errors are logged and wrapped in a
                // FaultException carrying their full text.
                throw;
            }
            catch (Exception e)
            {
                Tools.LogException(e);
                throw new FaultException(e.ToString());
            }
        }
        #endregion
    }
}
