/*
 * Holds the single ConfigCommand-section message, reported when no config value was supplied.
 */
namespace GarnoTro.Localization {

	using BranoMex.Localization;

	public static class ConfigCommand {

		public static readonly LocalString ConfigValueNotSet = new LocalString {Key = "ConfigValueNotSet", DefaultValue = "Config value was not specified", Section = typeof(ConfigCommand).Name};

	}
}
