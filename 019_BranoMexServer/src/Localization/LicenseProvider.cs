/*
 * Holds two license texts under Section "LicenseProvider": an error for an invalid license and a
 * remark labelling a trial one; neither takes arguments.
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class LicenseProvider
	{
		public static readonly LocalString InvalidLicenseSpecified = new LocalString { Key = "InvalidLicenseSpecified", DefaultValue = "Invalid license was specified", Section = typeof(LicenseProvider).Name };
		public static readonly LocalString TrialLicenseRemark = new LocalString { Key = "TrialLicenseRemark", DefaultValue = "Trial license", Section = typeof(LicenseProvider).Name };
	}
}
