using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Tasks;
using BranoMex.Contracts.UrlProviders;
using BranoMex.Server.Feeds;

namespace BranoMex.Server.Update
{
    /// <summary>
    /// Contains data for synchronization. <c>string Url</c>, <c>string FileName</c>.
    /// Used by <see cref="LORDEMEXSynchronizationManager"/>.
    /// </summary>
    public class SynchronizationFile : ISynchronizationFile 
    {
        public string Url { get; }
        public string FileName { get; }
        public SynchronizationFile(IEAMFeed eamFeed, UrlActions urlAction)
        {
            Url = eamFeed.GetDownloadUrl(urlAction);
            FileName = eamFeed.GetInstallerFullPath(urlAction, ApplicationShortName.Client);
        }
    }
}
