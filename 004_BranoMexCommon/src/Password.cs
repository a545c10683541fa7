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
            if (value == null)
                throw new PasswordNullException();
            Hash = value.GetHash();
            Length = value.Length;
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

        /// <summary>
        /// Thrown when a password is built from no text at all.
        /// </summary>
        public sealed class PasswordNullException : System.Exception
        {
        }
    }
}
