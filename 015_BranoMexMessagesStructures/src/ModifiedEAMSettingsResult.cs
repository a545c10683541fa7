/*
 * Carries one int result code for an EAM settings change.
 */
using System;
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures
{
    [Serializable]
    [XmlRoot("ModifiedEAMSettingsResult")]
    public class ModifiedEAMSettingsResult
    {
        public int Result { get; set; }
    }
}
