using System.Configuration;
using System.Linq;

namespace GarnoTro.Commands
{
    /// <summary>
    /// Keeps the values of the arguments given on its command line in the tool's configuration
    /// file (appSettings, keyed by the argument name), where later runs take them as arguments
    /// they leave out (IArgument.FromConfig). An empty value removes the kept one.
    /// </summary>
    internal sealed class ConfigCommand : BaseCommand
    {
        public ConfigCommand(CommandContext context)
            : base(context)
        {
        }

        public static string GetStoredValue(ArgumentName name) => ConfigurationManager.AppSettings[name.ToString()];

        protected override void OnExecute()
        {
            var values = Arguments.Where(a => !a.FromConfig && a.Name != ArgumentName.Help).ToList();
            if (values.Count == 0)
            {
                throw new CommandException(Localization.ConfigCommand.ConfigValueNotSet);
            }

            var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            foreach (var argument in values)
            {
                configuration.AppSettings.Settings.Remove(argument.Name.ToString());
                if (!string.IsNullOrEmpty(argument.Value))
                {
                    configuration.AppSettings.Settings.Add(argument.Name.ToString(), argument.Value);
                }
                CmdContext.Tools.LogDebug("Configuration value " + CommandArgument.GetName(argument.Name) +
                                          (string.IsNullOrEmpty(argument.Value) ? " removed" : " set"));
            }
            configuration.Save(ConfigurationSaveMode.Modified);
        }
    }
}
