using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BranoMex.Entities.Communication.ComputerSettings.ScanSettings
{
    /// <summary>
    /// Abstract base for the scan parameter kinds. Every subtype must be listed in XmlInclude, or
    /// XML serialization of a ScheduledScanSettings fails for that subtype.
    /// </summary>
    [Serializable]
    [XmlRoot("ScanParameters")]
    [XmlInclude(typeof(CustomScanParameters))]
    [XmlInclude(typeof(QuickScanParameters))]
    [XmlInclude(typeof(MalwareScanParameters))]
    [KnownType(typeof(CustomScanParameters))]
    [DataContract]
    public abstract class ScanParameters : BaseGroupSettings
    {
        protected ScanParameters()
        {
        }
    }
}
