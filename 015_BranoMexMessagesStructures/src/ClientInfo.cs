/*
 * Identifies a client machine with strings for its unique name, computer, user and domain names,
 * validation and license keys, and operating system.
 */
using System;
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures
{
    [Serializable]
    [XmlRoot("ClientInfo")]
    public class ClientInfo
    {
        public String UniqueName { get; set; }
        public String ComputerName { get; set; }
        public String UserName { get; set; }
        public String DomainName { get; set; }
        public String ValidationKey { get; set; }
        public String LicenseKey { get; set; }
        public String OperationSystem { get; set; }
    }
}
