/*
 * Prints console help chosen from the command line. It looks for a command name in the arguments,
 * whether help comes before or after that name. If the name matches a descriptor, that command's
 * help is printed. A bare help argument lists every command. Anything else prints the short help
 * of the first descriptor.
 */
using System;
using System.Linq;
using System.Text;

namespace GarnoTro.Commands
{
    internal sealed class Help : BaseCommand
    {
        public Help(CommandContext context):base(context)
        {
        }

        protected override void OnExecute()
        {
            var args = Environment.GetCommandLineArgs();
            string commandName = null;
            // A command name is taken only when at least two user arguments follow the executable,
            // as in "<command> help" or "help <command>".
            if (args.Length > 2)
            {
                // For "help deploy" the name is args[2], "deploy"; for "deploy help" it is
                // args[1], "deploy".
                commandName = string.Equals(args[1], ArgumentName.Help.ToString(), StringComparison.InvariantCultureIgnoreCase)
                    ? args[2] : args[1];
            }

            var descriptor = Context.Descriptors .FirstOrDefault(s=>s.HasName(commandName));
            // No command matched, for example when only the program name is given.
            if(descriptor ==null)
            {
                // Full help is shown only for exactly one argument, and that argument must be
                // help.
                if (args.Length == 2 && string.Equals(args[1], ArgumentName.Help.ToString(),
                                                      StringComparison.InvariantCultureIgnoreCase))
                {
                    ShowFullHelp(Context.Descriptors);
                }
                else
                {
                    ShowShortHelp(Context.Descriptors.First());
                }
            }
            else
            {
                ShowHelp(descriptor);
            }
        }

        private static void ShowHelp(CommandDescriptor descriptor)
        {
            Console.Write(descriptor.GetHelp());
        }

        private static void ShowFullHelp(CommandDescriptors descriptors)
        {
            var builder = new StringBuilder();
            // The first descriptor is the entry command: its full help heads the listing and it is
            // left out of the command list below.
            var entryDescriptor = descriptors.First();
            var otherDescriptors = descriptors.ToList();
            otherDescriptors.Remove(entryDescriptor);
            builder.Append(entryDescriptor.GetHelp());
            foreach (var descriptor in otherDescriptors)
            {
                // Each line holds the command's first name in upper case, two tabs, and its short
                // help.
                builder.AppendFormat("{0}\t\t{1}", descriptor.Names.First().ToUpper(), descriptor.GetShortHelp());
                builder.AppendLine();
            }

            Console.Write(builder.ToString());
        }

        private static void ShowShortHelp(CommandDescriptor descriptor)
        {
            Console.Write(descriptor.GetShortHelp() + Environment.NewLine);
        }
    }
}
