using System;
using BranoMex.Localization;

namespace GarnoTro.Commands
{
    /// <summary>
    /// A wrong command line or a failed login: Commands logs the message as an error and runs no
    /// command.
    /// </summary>
    internal sealed class CommandException : Exception
    {
        public CommandException(LocalString localMessage, params object[] args)
            : base(localMessage.DefaultValue)
        {
            LocalMessage = localMessage;
            Args = args;
        }

        public LocalString LocalMessage { get; }

        public object[] Args { get; }
    }
}
