/*
 * Describes one behavior-blocker event as attached log data: int codes for its type and event, the
 * object involved, and when it was found.
 */
using System;
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures.AttachedInfo
{
    [Serializable]
    [XmlRoot("BehaviorBlockerInfo")]
    public class BehaviorBlockerInfo
    {
        public int Type { get; set; }
        public string ObjectName { get; set; }
        public DateTime FoundTime { get; set; }
        public int Event { get; set; }
    }
}
