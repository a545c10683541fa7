/*
 * Chooses the installer feed from a feed name. An empty name or "stable" gives the stable feed
 * with culture-based URLs, and "beta" or a name starting with "dev" gives the beta/dev feed. Any
 * other name throws ArgumentOutOfRangeException.
 */
using System;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Contracts.UrlProviders;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;

namespace BranoMex.Server.Feeds
{
	public static class FeedFactory
	{
		public static IEAMFeed CreateEAMFeed(IApplicationTools tools, string feed, EAMInstallerType eamInstallerType, string defaultEAMFileName)
		{
			if (feed.IsNullOrWhiteSpace() || feed.EqualsOrdinalIgnoreCase("stable"))
			{
				return new StableEAMFeed(new StableFeedUrlProvider(tools.Culture), eamInstallerType, defaultEAMFileName);
			}

			// The dev check is case-sensitive, so "devX" matches and "DevX" throws.
			if (feed.EqualsOrdinalIgnoreCase("beta") || feed.StartsWith("dev"))
			{
				return new BetaDevEAMFeed(new FeedUrlProvider(feed), eamInstallerType, defaultEAMFileName);
			}

			throw new ArgumentOutOfRangeException("feed");
		}
	}
}
