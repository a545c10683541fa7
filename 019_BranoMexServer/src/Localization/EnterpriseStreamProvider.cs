/*
 * Gives one error template for a failed file open, with {0} as the file that could not be opened.
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class EnterpriseStreamProvider
	{
		public static readonly LocalString ErrorToOpenFile 	= new LocalString { Key = "ErrorToOpenFile", DefaultValue = "An exception was thrown while trying to open file {0}", Section = typeof(EnterpriseStreamProvider).Name };
	}
}
