/*
 * Carries one enterprise key string as a message body.
 */
using System;
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures
{
    [Serializable]
    [XmlRoot("EnterpriseKeyInfo")]
    public class EnterpriseKeyInfo
    {
        public String EnterpriseKey { get; set; }
    }
}
