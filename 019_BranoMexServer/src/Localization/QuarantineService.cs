/*
 * Defines log texts for the four quarantine requests sent to a client: list items, delete, restore
 * and rescan. Each takes one value in {0}, printed in brackets before the message, and all share
 * Section "QuarantineService" from typeof(QuarantineService).Name.
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class QuarantineService
	{
		public static readonly LocalString QuarantineCommandSend = new LocalString { Key = "QuarantineCommandSend", DefaultValue = "[{0}]: sent request for quarantined items", Section = typeof(QuarantineService).Name };

		public static readonly LocalString DeleteQuarantineCommandSend = new LocalString { Key = "DeleteQuarantineCommandSend", DefaultValue = "[{0}]: sent request to delete items from quarantine", Section = typeof(QuarantineService).Name };

		public static readonly LocalString RestoreQuarantineCommandSend = new LocalString { Key = "RestoreQuarantineCommandSend", DefaultValue = "[{0}]: sent request to restore items from quarantine", Section = typeof(QuarantineService).Name };

		public static readonly LocalString RescanQuarantineCommandSend = new LocalString { Key = "RescanQuarantineCommandSend", DefaultValue = "[{0}]: sent request to rescan quarantine", Section = typeof(QuarantineService).Name };
	}
}
