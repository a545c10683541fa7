/*
 * Holds a category, a status type and a text, marked for XmlSerializer and also, through
 * DataContract and DataMember, for DataContractSerializer.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures.InfoMessage
{
    [Serializable]
    [KnownType(typeof(StatusInfo))]
    [DataContract]
    [XmlRoot("StatusInfo")]
    public class StatusInfo
    {
        /// <summary>
        /// Because the class has DataContract, DataContractSerializer writes only the members
        /// marked DataMember.
        /// </summary>
        [DataMember]
        public int Category { get; set; }
        [DataMember]
        public int StatusType { get; set; }
        [DataMember]
        public string StatusText { get; set; }
    }
}
