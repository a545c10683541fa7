/*
 * Describes one detection as attached log data: int type and risk codes, the detection and object
 * names, the time it was found, whether it was deleted or quarantined, and a string UID.
 */
using System;
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures.AttachedInfo
{
    [Serializable]
    [XmlRoot("InfectionInfo")]
    public class InfectionInfo
    {
        public int Type { get; set; }
        public int Risk { get; set; }
        public string Name { get; set; }
        public string ObjectName { get; set; }
        public DateTime FoundTime { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsQuarantined { get; set; }
        public String UID { get; set; }
    }
}
