using System.Runtime.Serialization;

namespace BranoMex.Common
{
    /// <summary>
    /// Only Value is serialized. DataContractSerializer does not run the constructor when it
    /// creates an instance.
    /// </summary>
    [DataContract]
    public sealed class Login
    {
        public Login(string value)
        {
            Value = value;
        }

        [DataMember]
        public string Value { get; set; }
    }
}
