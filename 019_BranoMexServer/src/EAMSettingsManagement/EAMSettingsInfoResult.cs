/*
 * Pairs a received settings object with the raw XML of its message.
 */
using BranoMex.Messages.Structures;

namespace BranoMex.Server.EAMSettingsManagement
{
	public class EAMSettingsInfoResult
	{
		public EAMSettingsInfo EAMSettingsInfo { get; set; }

		public string MessageXml { get; set; }
	}
}
