/*
 * Defines three message payloads as mutable property classes marked for binary, data-contract and
 * XML serialization: an update result, a blocked host event and a found infection. BlockedHostInfo
 * repeats BehaviorBlockerInfo's fields and adds HostName.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(UpdateInfo))]
    [XmlRoot("UpdateInfo")]
    public class UpdateInfo
    {
        /// <summary>
        /// Success is a string rather than a bool, so it carries whatever text the sender sets.
        /// </summary>
        [DataMember]
        public string Success { get; set; }
    }

    [Serializable]
    [DataContract]
    [KnownType(typeof(BlockedHostInfo))]
    [XmlRoot("BlockedHostInfo")]
    public class BlockedHostInfo
    {
        [DataMember]
        public string HostName { get; set; }

        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public string ObjectName { get; set; }

        [DataMember]
        public DateTime FoundTime { get; set; }

        [DataMember]
        public int Event { get; set; }
    }

    [Serializable]
    [DataContract]
    [KnownType(typeof(InfectionInfo))]
    [XmlRoot("InfectionInfo")]
    public class InfectionInfo
    {
        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public int Risk { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string ObjectName { get; set; }

        [DataMember]
        public DateTime FoundTime { get; set; }

        /// <summary>
        /// IsDeleted and IsQuarantined are separate flags, and nothing here stops both being true.
        /// </summary>
        [DataMember]
        public bool IsDeleted { get;  set; }

        [DataMember]
        public bool IsQuarantined { get; set; }

        [DataMember]
        public String UID { get; set; }
    }
}
