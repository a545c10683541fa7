/*
 * Holds the message texts for changing a host's license: going offline, an unknown error, the
 * mapping limit, and an invalid or expired license. Each entry is a static readonly LocalString
 * with a Key, an English DefaultValue and a Section that nameof ties to this class name. Every
 * text opens with the HostJob[{0}] prefix.
 */
using BranoMex.Common;
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class ChangeLicenseTask
	{
		/// <summary>
		/// Needs two arguments: {0} fills the HostJob brackets and {1} is the subject of "has no
		/// access".
		/// </summary>
		public static readonly LocalString LisenceChangeButOffline = new LocalString
		{
			Key = "LisenceChangeButOffline",
			DefaultValue = "HostJob[{0}]: License was changed but it was not verified because {1} has no access to the Internet",
			Section = nameof(ChangeLicenseTask)
		};

		public static readonly LocalString LicenseChangingUnkownError = new LocalString
		{
			Key = "LicenseChangingUnkownError",
			DefaultValue = "HostJob[{0}]: Unknown error occurred while changing the license by {1}",
			Section = nameof(ChangeLicenseTask)
		};

		/// <summary>
		/// Key and field name differ here; renaming the field leaves the Key string
		/// LicenseNotUpdatedRemark unchanged.
		/// </summary>
		public static readonly LocalString LicenseSeatsFullRemark = new LocalString
		{
			Key = "LicenseNotUpdatedRemark",
			DefaultValue = "HostJob[{0}]: Mapping limit reached for this computer. Please try again in 24hrs",
			Section = nameof(ChangeLicenseTask)
		};

		public static readonly LocalString LicenseInvalidRemark = new LocalString
		{
			Key = "LicenseInvalidRemark",
			DefaultValue = "HostJob[{0}]: License invalid",
			Section = nameof(ChangeLicenseTask)
		};

		public static readonly LocalString LicenseExpiredRemark = new LocalString
		{
			Key = "LicenseExpiredRemark",
			DefaultValue = "HostJob[{0}]: License expired",
			Section = nameof(ChangeLicenseTask)
		};
	}
}
