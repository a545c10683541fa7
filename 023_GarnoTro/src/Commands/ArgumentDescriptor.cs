using BranoMex.Localization;
using GarnoTro.Context;

namespace GarnoTro.Commands
{
    /// <summary>
    /// An argument a command takes: its help line (NAME=format, description) and, for a required
    /// argument, the message given when it is missing.
    /// </summary>
    internal sealed class ArgumentDescriptor : IArgumentDescriptor
    {
        private readonly CmdContext _context;
        private readonly ArgumentName _name;
        private readonly LocalString _description;
        private readonly string _format;
        private readonly LocalString _notSpecified;

        /// <param name="format">the value part of the help line, e.g. "password"; null for a switch</param>
        /// <param name="notSpecified">when set, the argument is required and this message (with the
        /// argument name as {0}) reports it missing</param>
        public ArgumentDescriptor(CmdContext context, ArgumentName name, LocalString description, string format,
                                  LocalString notSpecified = null)
        {
            _context = context;
            _name = name;
            _description = description;
            _format = format;
            _notSpecified = notSpecified;
        }

        public ArgumentName Name => _name;

        public string GetName() => CommandArgument.GetName(_name);

        public string GetDescription() =>
            _description == null ? string.Empty : _context.Tools.GetString(_description, _context.Tools.SkinProvider.LORDEMEXName);

        public string GetArgumentFormat() => _format == null ? GetName() : GetName() + "=" + _format;

        public void PreValidate(Arguments args)
        {
            if (_notSpecified != null && args[_name] == null)
            {
                throw new CommandException(_notSpecified, GetName());
            }
        }

        public bool HasName(ArgumentName name) => _name == name;
    }
}
