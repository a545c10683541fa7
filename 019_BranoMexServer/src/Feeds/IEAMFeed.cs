using BranoMex.Contracts;

namespace BranoMex.Server.Feeds
{
	/// <summary>
	/// A feed of protection installers: where each installer is downloaded from and where it is
	/// kept locally.
	/// </summary>
	public interface IEAMFeed
	{
		string GetFileName();

		string GetDownloadUrl(UrlActions urlAction);

		string GetInstallerFullPath(UrlActions urlAction, ApplicationShortName shortName);
	}
}
