using System.Runtime.Serialization;

namespace BranoMex.Common
{
    /// <summary>
    /// A password as it travels to the server: only its SHA-256 hash, which is what the
    /// configuration database stores, and its length, which the server checks.
    /// </summary>
    [DataContract]
    public sealed class Password
    {
        public Password(string value)
        {
            Hash = (value ?? string.Empty).GetHash();
            Length = (value ?? string.Empty).Length;
        }

        [DataMember]
        public string Hash { get; set; }

        [DataMember]
        public int Length { get; set; }

        /// <summary>
        /// The fault detail the server sends when a new password is too short.
        /// </summary>
        [DataContract]
        public sealed class PasswordLengthError
        {
        }
    }
}
