/*
 * Maps a UrlActions value to the URL string for that action.
 */
using BranoMex.Contracts.UrlProviders;

namespace BranoMex.Contracts
{
    public interface IUrlProvider
    {        
        string GetUrl(UrlActions action);
    }
}
