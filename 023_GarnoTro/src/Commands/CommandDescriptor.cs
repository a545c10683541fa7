using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BranoMex.Localization;
using GarnoTro.Context;

namespace GarnoTro.Commands
{
    /// <summary>
    /// A command the tool knows: its names, help texts, the arguments it takes, whether it logs in
    /// to the server first, and how it is created.
    /// </summary>
    internal sealed class CommandDescriptor
    {
        private readonly CmdContext _context;
        private readonly LocalString _shortDescription;
        private readonly LocalString _longDescription;
        private readonly Func<CommandContext, BaseCommand> _create;

        public CommandDescriptor(CmdContext context, string name, LocalString shortDescription, LocalString longDescription,
                                 bool requiresLogin, Func<CommandContext, BaseCommand> create,
                                 params ArgumentDescriptor[] arguments)
        {
            _context = context;
            // Each command has exactly one name.
            Names = new[] { name };
            _shortDescription = shortDescription;
            _longDescription = longDescription;
            RequiresLogin = requiresLogin;
            _create = create;
            Arguments = arguments;
        }

        public IEnumerable<string> Names { get; }

        public bool RequiresLogin { get; }

        public IReadOnlyList<ArgumentDescriptor> Arguments { get; }

        /// <summary>
        /// A null name never matches. The given name is trimmed and compared without case, so "
        /// deploy " finds DEPLOY.
        /// </summary>
        public bool HasName(string name) =>
            name != null && Names.Any(n => string.Equals(n, name.Trim(), StringComparison.OrdinalIgnoreCase));

        public bool TakesArgument(ArgumentName name) => Arguments.Any(a => a.HasName(name));

        public BaseCommand Create(CommandContext context) => _create(context);

        public string GetShortHelp() => GetString(_shortDescription);

        /// <summary>
        /// The long description, then one line per argument: NAME=format and its description.
        /// </summary>
        public string GetHelp()
        {
            var builder = new StringBuilder();
            builder.AppendLine(GetString(_longDescription));
            foreach (var argument in Arguments)
            {
                // Two tabs separate the format from the description. HELP's argument has a null
                // format, so it shows as empty.
                builder.AppendFormat("{0}\t\t{1}", argument.GetArgumentFormat(), argument.GetDescription());
                builder.AppendLine();
            }
            return builder.ToString();
        }

        /// <summary>
        /// JOB and CONFIG have null texts, which yields empty strings instead of a lookup. The
        /// skin's product name is passed to every text.
        /// </summary>
        private string GetString(LocalString text) =>
            text == null ? string.Empty : _context.Tools.GetString(text, _context.Tools.SkinProvider.LORDEMEXName);
    }

    /// <summary>
    /// The commands of the tool; the first is HELP, the entry command whose help heads the full
    /// listing.
    /// </summary>
    internal sealed class CommandDescriptors : IEnumerable<CommandDescriptor>
    {
        private readonly List<CommandDescriptor> _descriptors;

        public CommandDescriptors(CmdContext context)
        {
            // PACKAGE, EXPORT and JOB build their own descriptors for the arguments they require,
            // carrying the message for a missing value. The shared descriptors below pass none.
            ArgumentDescriptor Describe(ArgumentName name, LocalString description, string format, LocalString notSpecified = null) =>
                new ArgumentDescriptor(context, name, description, format, notSpecified);

            var help = Describe(ArgumentName.Help, Localization.Argument.HelpDescription, null);
            var log = Describe(ArgumentName.Log, Localization.Argument.LogDescription, "v|x|j");
            var password = Describe(ArgumentName.Password, Localization.Argument.PasswordDescription, "password");
            var computer = Describe(ArgumentName.Computer, Localization.Argument.ComputerDescription, @"DOMAIN|WORKGROUP\COMPUTER");
            var localUser = Describe(ArgumentName.LocalUser, Localization.Argument.LocalUserDescription, @"[DOMAIN\]USER:PASSWORD");
            var remoteUser = Describe(ArgumentName.RemoteUser, Localization.Argument.RemoteUserDescription, @"[DOMAIN\]USER:PASSWORD");
            var key = Describe(ArgumentName.Key, Localization.Argument.KeyDescription, "XXX-XXX-XXX-XXX");
            var directory = Describe(ArgumentName.Directory, Localization.Argument.DirectoryDescription, "directory");
            var extAddress = Describe(ArgumentName.ExtAddress, Localization.Argument.ExtServerDescription, "ServerName|IP:port");
            var validDays = Describe(ArgumentName.ValidDays, Localization.Argument.ValidDaysDescription, "days");
            var fullPackage = Describe(ArgumentName.FullPackage, Localization.Argument.GenerateFullPackage, "true|false");
            var targetFile = Describe(ArgumentName.TargetFile, Localization.Argument.TargetFileDescription, "file");

            // HELP must stay first. HELP and CONFIG do not log in, so they work without a server.
            _descriptors = new List<CommandDescriptor>
            {
                new CommandDescriptor(context, "HELP", Localization.HelpCommand.ShortDescription, Localization.HelpCommand.LongDescription,
                                      false, c => new Help(c), help, log),
                new CommandDescriptor(context, "DEPLOY", Localization.DeployCommand.ShortDescription, Localization.DeployCommand.LongDescription,
                                      true, c => new Deploy(c), password, localUser, remoteUser, computer, key, log, help),
                new CommandDescriptor(context, "PACKAGE", Localization.CreatePackageCommand.ShortDescription, Localization.CreatePackageCommand.LongDescription,
                                      true, c => new CreatePackageCommand(c),
                                      password,
                                      Describe(ArgumentName.Directory, Localization.Argument.DirectoryDescription, "directory", Localization.CreatePackageCommand.DirectoryIsNotSpecified),
                                      Describe(ArgumentName.Computer, Localization.Argument.ComputerDescription, @"DOMAIN|WORKGROUP\COMPUTER", Localization.CreatePackageCommand.ComputerIsNotSpecified),
                                      Describe(ArgumentName.Key, Localization.Argument.KeyDescription, "XXX-XXX-XXX-XXX", Localization.CreatePackageCommand.KeyIsNotSpecified),
                                      extAddress, validDays, fullPackage, log, help),
                new CommandDescriptor(context, "EXPORT", Localization.ExportComputersCommand.ShortDescription, Localization.ExportComputersCommand.LongDescription,
                                      true, c => new ExportComputersCommand(c),
                                      password,
                                      Describe(ArgumentName.TargetFile, Localization.Argument.TargetFileDescription, "file", Localization.ExportComputersCommand.TargetFileNotSpecified),
                                      log, help),
                new CommandDescriptor(context, "JOB", null, null,
                                      true, c => new JobCommand(c),
                                      password,
                                      Describe(ArgumentName.Id, null, "id", Localization.Command.ArgumentNotSpecified),
                                      log, help),
                // CONFIG keeps values of the other commands' arguments in the tool's configuration file.
                new CommandDescriptor(context, "CONFIG", null, null,
                                      false, c => new ConfigCommand(c),
                                      password, computer, localUser, remoteUser, key, directory, extAddress, validDays, fullPackage, targetFile, log, help)
            };
        }

        /// <summary>
        /// Enumeration keeps the list order, so HELP comes first.
        /// </summary>
        public IEnumerator<CommandDescriptor> GetEnumerator() => _descriptors.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
