/*
 * Same members as BehaviorBlockerInfo plus the host name; LogInfo lists it so it can be stored in
 * its AttachedInfo member.
 */
using System;
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures.AttachedInfo
{
    [Serializable]
    [XmlRoot("BlockedHostInfo")]
    public class BlockedHostInfo
    {
        public string HostName { get; set; }
        public int Type { get; set; }
        public string ObjectName { get; set; }
        public DateTime FoundTime { get; set; }
        public int Event { get; set; }
    }
}
