namespace BranoMex.Contracts.UrlProviders
{
	/// <summary>
	/// A URL provider bound to one update feed, such as "stable".
	/// </summary>
	public interface IFeedUrlProvider : IUrlProvider
	{
		string Feed { get; }
	}
}
