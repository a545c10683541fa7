/*
 * Holds the general help texts in the HelpCommand section; both use {0} twice, so one argument
 * fills both places, and they differ only in pointing to HELP or HELP command-name.
 */
namespace GarnoTro.Localization {

	using BranoMex.Localization;

	public static class HelpCommand {

		public static readonly LocalString ShortDescription = new LocalString {Key = "ShortDescription", DefaultValue = "{0} Command Line Client provides access to the tasks of {0} Server. For more information type HELP. ", Section = typeof(HelpCommand).Name};

		public static readonly LocalString LongDescription = new LocalString { Key = "LongDescription", DefaultValue = "{0} Command Line Client provides access to the tasks of {0} Server. For more information type HELP command-name. ", Section = typeof(HelpCommand).Name };
	}
}
