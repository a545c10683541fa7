using System;
using System.Text;
using BranoMex.Interop;

// In BranoMex.Server, so that both the message handlers under Communications and the scan task
// handlers under Tasks find these extensions.
namespace BranoMex.Server
{
    /// <summary>
    /// Helpers for the text and the codes the managed computers send.
    /// </summary>
    public static class CommunicationExtensions
    {
        /// <summary>
        /// The received UTF-8 bytes as a .NET (UTF-16) string.
        /// </summary>
        public static string Utf8ToUtf16(this byte[] utf8Bytes)
        {
            return utf8Bytes == null ? null : Encoding.UTF8.GetString(utf8Bytes);
        }

        /// <summary>
        /// True when the string has some text other than white space.
        /// </summary>
        public static bool HaveValue(this string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// The client reports the event as a flag bit: 0 is None, 0x1 Allowed, 0x2 Blocked, 0x4
        /// AllowedByRule and so on, one bit per member in declaration order.
        /// </summary>
        public static MalwareEvent HexToMalwareEvent(this int value)
        {
            return FlagToMember(value, MalwareEvent.None);
        }

        /// <summary>
        /// The client reports the host type as a flag bit: 0 is MalwareHost, 0x1 PhishingHost, 0x2
        /// PupHost, 0x4 PrivacyRisks, 0x8 UserOwn.
        /// </summary>
        public static BlockedHostType HexToBlockedHostType(this int value)
        {
            return FlagToMember(value, BlockedHostType.MalwareHost);
        }

        /// <summary>
        /// A single bit 1 &lt;&lt; n gives the member numbered n + 1; zero, several bits or a bit
        /// past the last member give the zero member.
        /// </summary>
        private static T FlagToMember<T>(int value, T zeroMember) where T : struct
        {
            if (value <= 0 || (value & (value - 1)) != 0)
            {
                return zeroMember;
            }

            var number = 1;
            while ((value >>= 1) != 0)
            {
                number++;
            }

            return Enum.IsDefined(typeof(T), number) ? (T)Enum.ToObject(typeof(T), number) : zeroMember;
        }
    }
}
