using GarnoTro.Context;

namespace GarnoTro.Commands
{
    /// <summary>
    /// The state of one run: the tool's context, the known commands, the parsed arguments and the
    /// Log flags.
    /// </summary>
    internal sealed class CommandContext
    {
        public CommandContext(CmdContext cmdContext, CommandDescriptors descriptors, Arguments arguments)
        {
            CmdContext = cmdContext;
            Descriptors = descriptors;
            Arguments = arguments;
        }

        public CmdContext CmdContext { get; }

        public CommandDescriptors Descriptors { get; }

        public Arguments Arguments { get; }

        /// <summary>
        /// Log flag j: the logs of the jobs a command follows go to the log outputs.
        /// </summary>
        public bool LogJobs { get; set; }
    }
}
