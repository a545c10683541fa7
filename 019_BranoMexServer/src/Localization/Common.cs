/*
 * Names the two report kinds, admin and management, as localizable labels without placeholders
 * under Section "Common".
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class Common
	{
		public static readonly LocalString AdminReport = new LocalString { Key = "AdminReport", DefaultValue = "Admin Report", Section = typeof(Common).Name };
        public static readonly LocalString ManagementReport = new LocalString { Key = "ManagementReport", DefaultValue = "Management Report", Section = typeof(Common).Name };
    }
}
