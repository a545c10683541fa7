using BranoMex.Entities.Tasks;
using FenlaVio.Localization;

namespace FenlaVio.Workflow.Definitions
{
	/// <summary>
	/// Change-license workflow. Its options carry only the target computers.
	/// </summary>
	public sealed class ChangeLicense : RemoteTaskWorkflow
	{
		public ChangeLicenseOptions Options { get; }

		public ChangeLicense(long id) : base(id, ChangeLicenseScreen.StartChangeLicense)
		{
			Options = new ChangeLicenseOptions
			{
				Targets = new RemoteTaskTargets()
			};
		}
	}

	/// <summary>
	/// Adds nothing to RemoteTaskOptions, but gives ChangeLicense its own options type.
	/// </summary>
	public sealed class ChangeLicenseOptions : RemoteTaskOptions
	{
	}
}
