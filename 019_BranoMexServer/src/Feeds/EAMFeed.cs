/*
 * Base for installer feeds. Each subclass supplies a file-name template. The base fills the
 * template's {0} with the URL action's bit version, appends .msi and combines the result with the
 * application's download folder. Download URLs come straight from the URL provider.
 */
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.UrlProviders;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using Paths = BranoMex.Common.Paths;

namespace BranoMex.Server.Feeds
{
	public abstract class EAMFeed : IEAMFeed
	{
		private const string INSTALLER_EXTENSION = ".msi";

		protected readonly string EAMFileName;
		protected readonly IFeedUrlProvider FeedUrlProvider;
		protected readonly EAMInstallerType EAMInstallerType;

		#region Abstract Methods
		public abstract string GetFileName();

		#endregion
		#region Constructors

		protected EAMFeed(IFeedUrlProvider feedUrlProvider, EAMInstallerType eamInstallerType, string defaultEAMName)
		{
			EAMFileName = defaultEAMName;
			FeedUrlProvider = feedUrlProvider;
			EAMInstallerType = eamInstallerType;
		}

		#endregion

		#region Public Methods

		public virtual string GetDownloadUrl(UrlActions urlAction)
		{
			return FeedUrlProvider.GetUrl(urlAction);
		}

		public virtual string GetInstallerFullPath(UrlActions urlAction, ApplicationShortName shortName)
		{
			// For example, template "NSetup{0}" with bit version B gives "NSetupB.msi".
			var fileName = string.Format(GetFileName(), urlAction.GetBitVersion()) + INSTALLER_EXTENSION;
			var folderName = Paths.GetDownloadFolder(shortName);
			return Paths.Combine(folderName, fileName);
		}

		#endregion
	}
}
