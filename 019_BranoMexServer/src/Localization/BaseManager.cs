/*
 * Holds the shared failure texts for commands sent to a computer, each a static readonly
 * LocalString with a Key, an English DefaultValue and Section "BaseManager" from
 * typeof(BaseManager).Name; in the three response texts, {0} names the party that failed.
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class BaseManager
	{
		public static readonly LocalString NoComputerInfo = new LocalString { Key = "NoComputerInfo", DefaultValue = "Sending a command failed because computer is not (temporarily) connected.", Section = typeof(BaseManager).Name };
		public static readonly LocalString NoResponse = new LocalString { Key = "NoResponse", DefaultValue = "{0} failed to respond to command", Section = typeof(BaseManager).Name };
		public static readonly LocalString InvalidResponse = new LocalString { Key = "InvalidResponse", DefaultValue = "{0} returned an invalid response", Section = typeof(BaseManager).Name };
		public static readonly LocalString UnexpectedResponse = new LocalString { Key = "UnexpectedResponse", DefaultValue = "{0} returned an unexpected response", Section = typeof(BaseManager).Name };
	}
}
