using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BranoMex.Entities.Communication.ComputerSettings.ScanSettings
{
    /// <summary>
    /// XML writes the numeric text ("0", "1", "2") and not the member name.
    /// </summary>
    [Serializable]
    public enum ScanPerformanceMode
    {
        [EnumMember] [XmlEnum("0")] HighestPriority = 0,
        [EnumMember] [XmlEnum("1")] ReducedPriority = 1,
        [EnumMember] [XmlEnum("2")] Balanced = 2
    }
}
