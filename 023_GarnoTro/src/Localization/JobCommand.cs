/*
 * Holds the single JobCommand message, reporting that no job matched the id given as {0}.
 */
namespace GarnoTro.Localization {

	using BranoMex.Localization;

	public static class JobCommand {
	
		public static readonly LocalString JobNotFound = new LocalString {Key = "JobNotFound", DefaultValue = "Job with id={0} was not found", Section = typeof(JobCommand).Name};

	}
}
