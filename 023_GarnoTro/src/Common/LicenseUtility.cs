using System;
using BranoMex.Entities.Db.System;

namespace GarnoTro.Common {

	/// <summary>
	/// Turns a license key given on the command line into the key and type that
	/// ILicenseProvider.AddIfNotExistLicense takes.
	/// </summary>
	internal static class LicenseUtility {

		/// <summary>
		/// The key carries no type of its own: the server learns it when it checks the key with the
		/// license service (LicenseProvider sets LicenseType from the product code of the answer),
		/// so a new key is registered as Undefined.
		/// </summary>
		public static Tuple<string, LicenseType> GetLicense(string key) {
			return Tuple.Create(key.Trim(), LicenseType.Undefined);
		}
	}
}
