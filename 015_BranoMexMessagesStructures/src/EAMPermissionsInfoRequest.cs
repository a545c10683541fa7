/*
 * Asks for EAM permissions, naming the user, host and domain, and carrying the IsDomain and
 * IsAdmin flags.
 */
using System;
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures
{
    [Serializable]
    [XmlRoot("EAMPermissionsInfoRequest")]
    public class EAMPermissionsInfoRequest
    {
        public String UserName { get; set; }
        public String HostName { get; set; }
        public String DomainName { get; set; }
        public Boolean IsDomain { get; set; }
        public Boolean IsAdmin { get; set; }
    }
}
