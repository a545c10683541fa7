/*
 * Stable installer feed: its file name is the default name, the installer size name, "Setup" and a
 * bit-version placeholder.
 */
using BranoMex.Contracts;
using BranoMex.Contracts.UrlProviders;

namespace BranoMex.Server.Feeds
{
	public class StableEAMFeed : EAMFeed
	{
		public StableEAMFeed(IFeedUrlProvider stableFeedUrlProvider, Entities.Communication.ComputerSettings.EamSpecificSettings.EAMInstallerType eamInstallerType, string defaultEAMName) :
			base(stableFeedUrlProvider, eamInstallerType, defaultEAMName)
		{
		}

		public override string GetFileName()
		{
			// The doubled braces come out of this Format as {0}, which EAMFeed fills in later.
			return string.Format("{0}{1}Setup{{0}}", EAMFileName, EAMInstallerType.GetSizeName());
		}
	}
}
