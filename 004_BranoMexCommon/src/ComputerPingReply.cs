/*
 * Pairs a computer's identifier with the ping reply received for it; both are set once at
 * construction.
 */
using System.Net.NetworkInformation;

namespace BranoMex.Common
{
    public class ComputerPingReply
    {
        public long ComputerId { get; }
        public PingReply PingReply { get; }

        public ComputerPingReply(long computerId, PingReply pingReply)
        {
            ComputerId = computerId;
            PingReply = pingReply;
        }
    }
}
