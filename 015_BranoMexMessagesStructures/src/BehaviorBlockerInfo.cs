/*
 * Holds one behavior-blocker record as a mutable property bag. It is marked for binary,
 * data-contract and XML serialization, and its XML root element is named BehaviorBlockerInfo.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(BehaviorBlockerInfo))]
    [XmlRoot("BehaviorBlockerInfo")]
    public class BehaviorBlockerInfo
    {
        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public string ObjectName { get; set; }

        [DataMember]
        public DateTime FoundTime { get; set; }

        [DataMember]
        public int Event { get; set; }
    }
}
