using System;
using System.IO;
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

        /// <summary>
        /// Reads any of the XmlInclude subtypes from the text ToXmlString writes.
        /// </summary>
        public static ScanParameters FromXml(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (ScanParameters)new XmlSerializer(typeof(ScanParameters)).Deserialize(reader);
            }
        }

        /// <summary>
        /// Writes the parameters through the base type, so the subtype travels as xsi:type.
        /// </summary>
        public string ToXmlString()
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(ScanParameters)).Serialize(writer, this);
                return writer.ToString();
            }
        }
    }
}
