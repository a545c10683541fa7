/*
 * Holds the lookup and duplicate errors for computers and computer groups, all fixed texts with no
 * placeholders under Section "ComputerSupportService", so callers pass no format arguments.
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class ComputerSupportService
	{
		public static readonly LocalString ComputerNotFuond = new LocalString { Key = "ComputerNotFuond", DefaultValue = "Specified computer was not found", Section = typeof(ComputerSupportService).Name };
		public static readonly LocalString ComputerGroupNotFuond = new LocalString { Key = "ComputerGroupNotFuond", DefaultValue = "Specified computer group was not found", Section = typeof(ComputerSupportService).Name };
		public static readonly LocalString ComputerGroupExist = new LocalString { Key = "ComputerGroupExist", DefaultValue = "Group already exists. Choose another name.", Section = typeof(ComputerSupportService).Name };
	}
}
