/*
 * Holds the single Cmd-section message, the startup line that Program logs.
 */
namespace GarnoTro.Localization {

	using BranoMex.Localization;

	public static class Cmd {

		public static readonly LocalString ToolStared = new LocalString {Key = "ToolStared", DefaultValue = "Command Client started", Section = typeof(Cmd).Name};
	}
}
