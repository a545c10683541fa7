/*
 * Builds and runs a deploy task on remote computers, using credentials parsed from the remote user
 * argument. The constructor splits that argument into domain, login and password and builds the
 * network identification from them. If a key argument is present, the constructor also resolves it
 * into a license key and type. ValidateParameters registers that license and stores it as the
 * enterprise key, GetCreateTaskFunc describes the deploy task, and RunTask starts it with the
 * impersonation and network identifications.
 */
using BranoMex.Contracts;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Tasks;
using System;
using BranoMex.Client;
using GarnoTro.Localization;
using System.Collections.Generic;
using BranoMex.Entities.Db.Config;
using GarnoTro.Common;

namespace GarnoTro.Commands
{
    internal sealed class Deploy : RemoteControlCommand
    {
        /// <summary>
        /// Stays null when no key argument is given, so ValidateParameters then does nothing.
        /// </summary>
        private readonly string licenseKey;
        private readonly LicenseType licenseType;
        /// <summary>
        /// Network logon credentials taken from the remote user argument; assigned in the
        /// constructor.
        /// </summary>
        private readonly Identification _networkIdentification;

        public Deploy(CommandContext context)
            : base(context)
        {
            var remoteUser = Arguments[ArgumentName.RemoteUser];
            var key = Arguments[ArgumentName.Key];
            // The remote user is required: a missing argument or an empty value is rejected.
            if (String.IsNullOrEmpty(remoteUser?.Value))
            {
                throw new InvalidOperationException(Context.CmdContext.Tools.GetString(DeployCommand.RemoteUserIsNotSpecified));
            }

            // The key is optional, but if it is given its value must not be empty.
            if (key != null && String.IsNullOrEmpty(key.Value))
            {
                throw new InvalidOperationException(Context.CmdContext.Tools.GetString(DeployCommand.EnterpriseKeyIsNotSpecified));
            }

            var user = remoteUser.Value;
            
            var domain = String.Empty;
            string login;
            string password;

            // Only the first colon splits login from password, so the password may itself contain
            // colons.
            var indexOfColon = user.IndexOf(":", StringComparison.InvariantCultureIgnoreCase);
            var indexOfSlash = user.IndexOf(@"\", StringComparison.InvariantCultureIgnoreCase);

            // Without a colon there is no password part, so the value is rejected.
            if (indexOfColon < 0)
            {
                throw new InvalidOperationException(Context.CmdContext.Tools.GetString(DeployCommand.RemoteUserUserIsIncorrect));
            }
            // A backslash is a domain separator only if it is past the first character and before
            // the colon, e.g. "corp\admin:pw" gives domain "corp", login "admin", password "pw".
            if (indexOfSlash > 0 && indexOfSlash < indexOfColon)
            {
                domain = user.Substring(0, indexOfSlash);
                login = user.Substring(indexOfSlash + 1, indexOfColon - indexOfSlash - 1);
                password = user.Substring(indexOfColon + 1, user.Length - indexOfColon - 1);
            }
            else
            {
                // Otherwise everything before the colon is the login: "admin:p\w" gives login
                // "admin" and password "p\w", and "\admin:pw" gives login "\admin".
                login = user.Substring(0, indexOfColon);
                password = user.Substring(indexOfColon + 1, user.Length - indexOfColon - 1);
            }

            // Rejects values such as "admin:" or "corp\:pw" that leave the password or the login
            // empty.
            if (String.IsNullOrEmpty(login) || String.IsNullOrEmpty(password))
            {
                throw new InvalidOperationException(Context.CmdContext.Tools.GetString(DeployCommand.RemoteUserUserIsIncorrect));
            }

            _networkIdentification = new Identification
                                         {
                                             LogonType = LogonType.LogonMessageSend,
                                             HostName = null,
                                             Password = password,
                                         };

            // A domain makes this a domain logon; without one it is a host logon with an empty
            // domain name.
            if (!String.IsNullOrEmpty(domain))
            {
                _networkIdentification.IdentificationType = ComputerType.Domain;
                _networkIdentification.DomainName = domain;
                _networkIdentification.UserName = login;
            }
            else
            {
                _networkIdentification.IdentificationType = ComputerType.Host;
                _networkIdentification.DomainName = "";
                _networkIdentification.UserName = login;
            }

            if (key == null) return;

            // GetLicense returns a pair: the license key first and the license type second.
            var license = LicenseUtility.GetLicense(key.Value);

            licenseKey = license.Item1;
            licenseType = license.Item2;
        }

        protected override Func<IEnterpriseService, Task> GetCreateTaskFunc()
        {
            // The deploy operation has no option values; its targets are the computers given to
            // this command.
            var taskArgs = new DeployTaskArguments(Operation.Deploy, new List<OperationArgumentValue>());
            taskArgs.Targets.Computers = Computers;
            return enterpriseService => enterpriseService.CreateDeployTask(taskArgs);
        }

        protected override void ValidateParameters(Executor executor)
        {
            // When a key was given, the license is added only if it does not exist yet, and the
            // key is then saved as the enterprise key in the application configuration.
            if (!String.IsNullOrEmpty(licenseKey))
            {
                executor.Execute(s => s.AddIfNotExistLicense(licenseKey, licenseType));
                
                var appConfig = CmdContext.Proxy.ApplicationConfiguration;
                appConfig[ApplicationConfigEntry.System.EnterpriseKey].Value = licenseKey;
                CmdContext.Proxy.SaveApplicationConfiguration();
            }
        }

        protected override Job RunTask(IEnterpriseService service, Task task)
        {
            // The impersonation identity comes first; the network identification is used second,
            // and the impersonation identity takes its place if it is null.
            return service.ExecuteDeployTask(new RunDeployTaskArguments(ImpersonationUserIdentification,
                                                                        _networkIdentification ?? ImpersonationUserIdentification,
                                                                        task));
        }
    }
}
