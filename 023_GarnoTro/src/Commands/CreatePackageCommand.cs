using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using BranoMex.Contracts;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;
using Package = GarnoTro.Localization.CreatePackageCommand;

namespace GarnoTro.Commands
{
    /// <summary>
    /// Has the server build an install package for COMPUTER (IEnterpriseService.CreateArchivePackage)
    /// and downloads it from the server's stream service into DIRECTORY.
    /// </summary>
    internal sealed class CreatePackageCommand : BaseCommand
    {
        /// <summary>
        /// The address of the server's IEnterpriseStreamService in the tool's configuration file.
        /// </summary>
        private const string StreamAddressKey = "streamAddress";

        /// <summary>
        /// Without VALIDDAYS the package expires one day after it is created.
        /// </summary>
        private const int DefaultValidDays = 1;

        public CreatePackageCommand(CommandContext context)
            : base(context)
        {
        }

        protected override void OnExecute()
        {
            var directory = Arguments[ArgumentName.Directory]?.Value;
            if (string.IsNullOrWhiteSpace(directory))
            {
                throw new CommandException(Package.DirectoryIsNotSpecified);
            }
            try
            {
                // The path is made absolute first, so a relative DIRECTORY resolves against the
                // working directory and the printed target is a full path. CreateDirectory does
                // nothing when the directory exists.
                directory = Path.GetFullPath(directory);
                Directory.CreateDirectory(directory);
            }
            catch (Exception exception) when (exception is IOException || exception is ArgumentException
                                              || exception is NotSupportedException || exception is UnauthorizedAccessException)
            {
                CmdContext.Tools.LogDebug(exception);
                throw new CommandException(Package.DirectoryIsIncorrect);
            }

            var key = Arguments[ArgumentName.Key]?.Value;
            if (string.IsNullOrWhiteSpace(key))
            {
                throw new CommandException(Package.KeyIsNotSpecified);
            }

            var validDays = DefaultValidDays;
            var validDaysArgument = Arguments[ArgumentName.ValidDays];
            // VALIDDAYS is checked only when given. "0", "-3" and "abc" are all rejected.
            if (validDaysArgument != null && (!int.TryParse(validDaysArgument.Value, out validDays) || validDays <= 0))
            {
                throw new CommandException(Package.ValidDayIsIncorrect);
            }

            var fullPackage = true;
            var fullPackageArgument = Arguments[ArgumentName.FullPackage];
            // bool.TryParse accepts "true" and "false" in any case; anything else is rejected.
            // Without the argument a full package is built.
            if (fullPackageArgument != null && !bool.TryParse(fullPackageArgument.Value, out fullPackage))
            {
                throw new CommandException(Package.FullPackageIsIncorrect);
            }

            string serverAddress;
            string serverPort;
            GetExternalAddress(out serverAddress, out serverPort);

            var computer = GetComputer();
            var executor = CmdContext.Proxy.Executor;
            // The expiry counts from the local clock, so VALIDDAYS=3 means 72 hours from now.
            var packageName = executor.Execute(s => s.CreateArchivePackage(new List<Computer> { computer }, serverAddress, serverPort,
                                                                            key.Trim(), DateTime.Now.AddDays(validDays), fullPackage));

            // Only the file name of the server's package name is kept, so the download always
            // lands directly in DIRECTORY.
            var target = Path.Combine(directory, Path.GetFileName(packageName));
            Download(packageName, target);
            Console.WriteLine(target);
        }

        /// <summary>
        /// EXTADDRESS=host:port; without it, as the console does: the external address and port kept
        /// in the server's configuration, else the server's computer name and its control port.
        /// </summary>
        private void GetExternalAddress(out string address, out string port)
        {
            var argument = Arguments[ArgumentName.ExtAddress];
            if (argument == null)
            {
                var configuration = CmdContext.Proxy.ApplicationConfiguration;
                address = configuration[ApplicationConfigEntry.Deploy.ExternalServerAddress].Value;
                if (string.IsNullOrEmpty(address))
                {
                    address = CmdContext.Proxy.Executor.Execute(s => s.GetServerComputerName());
                }
                port = configuration[ApplicationConfigEntry.Deploy.ExternalServerPort].Value;
                if (string.IsNullOrEmpty(port))
                {
                    port = configuration[ApplicationConfigEntry.System.ServerControlPort].Value;
                }
                return;
            }

            if (string.IsNullOrWhiteSpace(argument.Value))
            {
                throw new CommandException(Package.ExtAddressIsNotSpecified);
            }

            // The last colon splits host from port, so the host may itself contain colons.
            // "srv:8080" gives "srv" and "8080". ":8080" and a value without a colon are rejected,
            // as is any port outside 1..65535. "srv:08080" is sent as port "8080".
            var separator = argument.Value.LastIndexOf(':');
            int portNumber;
            if (separator <= 0 || !int.TryParse(argument.Value.Substring(separator + 1), out portNumber) || portNumber <= 0 || portNumber > 65535)
            {
                throw new CommandException(Package.ExtAddressIsIncorrect);
            }
            address = argument.Value.Substring(0, separator).Trim();
            port = portNumber.ToString();
        }

        /// <summary>
        /// COMPUTER=DOMAIN\NAME, registered with the server when it does not know it yet.
        /// </summary>
        private Computer GetComputer()
        {
            var computerName = Arguments[ArgumentName.Computer]?.Value;
            if (string.IsNullOrEmpty(computerName))
            {
                throw new CommandException(Package.ComputerIsNotSpecified);
            }
            if (!computerName.Contains("\\"))
            {
                throw new CommandException(Package.ComputerIsIncorrect);
            }

            // "DOMAIN\NAME" is looked up as GetComputer("DOMAIN", "NAME").
            var parts = computerName.Split('\\');
            var executor = CmdContext.Proxy.Executor;
            var computer = executor.Execute(s => s.GetComputer(parts[0], parts[1]));
            if (computer == null)
            {
                // The full argument is registered, then the lookup runs again. If it still finds
                // nothing, the name counts as incorrect.
                executor.Execute(s => s.AddNewComputer(computerName, null, null));
                computer = executor.Execute(s => s.GetComputer(parts[0], parts[1]));
            }
            if (computer == null)
            {
                throw new CommandException(Package.ComputerIsIncorrect);
            }
            return computer;
        }

        /// <summary>
        /// IEnterpriseStreamService.GetPackage as its WebGet puts it on the wire: GET
        /// {streamAddress}/GetPackage?name=..., the body being the package (Mono's WCF web client
        /// cannot hand back a Stream reply).
        /// </summary>
        private static void Download(string packageName, string target)
        {
            // Trailing slashes are trimmed so the path gets a single "/". The package name is
            // escaped, since it may contain characters not allowed in a query.
            var address = ConfigurationManager.AppSettings[StreamAddressKey].TrimEnd('/') + "/" +
                          nameof(IEnterpriseStreamService.GetPackage) + "?name=" + Uri.EscapeDataString(packageName);
            using (var client = new WebClient())
            {
                // An existing file at target is replaced.
                client.DownloadFile(address, target);
            }
        }
    }
}
