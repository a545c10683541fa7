/*
 * Report record whose only member is the type of blocked host.
 */
using BranoMex.Interop;

namespace BranoMex.Reporting
{
    public interface IBlockedHost
    {
        BlockedHostType HostType { get; set; }
    }
}
