/*
 * Supplies the installation packaging errors: one for a package that cannot be built for a target
 * and one for an invalid package directory, both under Section "PackagerProvider".
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class PackagerProvider
	{
		public static readonly LocalString PackageCanNotBeCreated = new LocalString { Key = "PackageCanNotBeCreated", DefaultValue = "Installation package can not be created for {1}", Section = typeof(PackagerProvider).Name };
        public static readonly LocalString InvalidDirectorySpecified = new LocalString { Key = "InvalidDirectorySpecified", DefaultValue = "Invalid directory was specified for packages", Section = typeof(PackagerProvider).Name };
	}
}
