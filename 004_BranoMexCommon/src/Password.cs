using System.Runtime.Serialization;

namespace BranoMex.Common
{
    /// <summary>
    /// A password as it travels to the server: only its SHA-256 hash, which is what the
    /// configuration database stores.
    /// </summary>
    [DataContract]
    public sealed class Password
    {
        public Password(string value)
        {
            Hash = (value ?? string.Empty).GetHash();
        }

        [DataMember]
        public string Hash { get; set; }
    }
}
