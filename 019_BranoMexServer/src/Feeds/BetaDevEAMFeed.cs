/*
 * Beta and dev installer feed; its file-name template appends "_UF_" and the feed name to the
 * stable pattern.
 */
using BranoMex.Contracts;
using BranoMex.Contracts.UrlProviders;

namespace BranoMex.Server.Feeds
{
	public class BetaDevEAMFeed : EAMFeed
	{
		public BetaDevEAMFeed(IFeedUrlProvider feedUrlProvider, Entities.Communication.ComputerSettings.EamSpecificSettings.EAMInstallerType eamInstallerType, string defaultEAMName)
			: base(feedUrlProvider, eamInstallerType, defaultEAMName)
		{
		}

		public override string GetFileName()
		{
			// With name N, size name S and feed beta, the template is "NSSetup{0}_UF_beta".
			return string.Format("{0}{1}Setup{{0}}_UF_{2}", EAMFileName, EAMInstallerType.GetSizeName(), FeedUrlProvider.Feed);
		}
	}
}
