/*
 * Describes one log entry: message, time, int log type, user, source and details, plus two
 * object-typed slots and an optional ForensicsLogInfo.
 */
using System;
using System.Xml.Serialization;
using BranoMex.Messages.Structures.AdditionalInfo;
using BranoMex.Messages.Structures.AttachedInfo;

namespace BranoMex.Messages.Structures
{
    /// <summary>
    /// AttachedInfo and AdditionalInfo are typed object, so XmlSerializer writes only the classes
    /// listed here into them; the list covers classes from both the AttachedInfo and AdditionalInfo
    /// namespaces.
    /// </summary>
    [Serializable]
    [XmlRoot("LogInfo")]
    [XmlInclude(typeof(InfectionInfo))]
    [XmlInclude(typeof(UpdateInfo))]
    [XmlInclude(typeof(BehaviorBlockerInfo))]
    [XmlInclude(typeof(BlockedHostInfo))]
    [XmlInclude(typeof(PlainAdditionalValueInfo))]
    [XmlInclude(typeof(ValuesListInfo))]
    [XmlInclude(typeof(PermissionInfo))]
    [XmlInclude(typeof(HostsInfo))]
    [XmlInclude(typeof(AutomaticUpdatesInfo))]
    [XmlInclude(typeof(ScheduledScanInfo))]
    [XmlInclude(typeof(OnScanFinishInfo))]
    [XmlInclude(typeof(CommConnectionInfo))]
    public class LogInfo
    {
        public String Message { get; set; }
        public DateTime Time { get; set; }
        public int LogType { get; set; }
        public String UserName { get; set; }
        public String Source { get; set; }
        public string Details { get; set; }
        public object AttachedInfo { get; set; }
        public ForensicsLogInfo ForensicsLogInfo { get; set; }
        /// <summary>
        /// The AdditionalInfo wrapper class is not in the list above, so a payload such as
        /// HostsInfo is stored here directly.
        /// </summary>
        public object AdditionalInfo { get; set; }
    }
}
