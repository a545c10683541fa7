/*
 * Wraps a single object in Value; the XmlInclude list names the runtime classes XmlSerializer will
 * accept there when writing.
 */
using System;
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures.AdditionalInfo
{
    [Serializable]
    [XmlInclude(typeof(PlainAdditionalValueInfo))]
    [XmlInclude(typeof(ValuesListInfo))]
    [XmlInclude(typeof(PermissionInfo))]
    [XmlInclude(typeof(HostsInfo))]
    [XmlInclude(typeof(AutomaticUpdatesInfo))]
    [XmlInclude(typeof(ScheduledScanInfo))]
    [XmlInclude(typeof(OnScanFinishInfo))]
    [XmlInclude(typeof(CommConnectionInfo))]
    public class AdditionalInfo
    {
        public AdditionalInfo()
        {}

        public AdditionalInfo (object additionalInfo)
        {
            Value = additionalInfo;
        }

        /// <summary>
        /// Typed object, so assigning a class that is not in the XmlInclude list makes
        /// XmlSerializer fail when this is written.
        /// </summary>
        public object Value {get; set;}
    }
}
