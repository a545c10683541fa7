/*
 * Asks for a switch to a license key under a server job id; ChangeLicenseResult has a matching
 * ServerJobId field.
 */
using System;
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures.LicenseMessage
{
    [Serializable]
    [XmlRoot("StartChangeLicenseSettings")]
    public class StartChangeLicenseSettings
    {
        public long ServerJobId { get; set; }
        public string LicenseKey { get; set; }
    }
}
