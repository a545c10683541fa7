using GarnoTro.Context;

namespace GarnoTro.Commands
{
    internal abstract class BaseCommand
    {
        protected BaseCommand(CommandContext context)
        {
            Context = context;
        }

        public CommandContext Context { get; }

        protected Arguments Arguments => Context.Arguments;

        protected CmdContext CmdContext => Context.CmdContext;

        protected abstract void OnExecute();

        /// <summary>
        /// This is the single entry point; subclasses put their work in OnExecute.
        /// </summary>
        public void Execute()
        {
            OnExecute();
        }
    }
}
