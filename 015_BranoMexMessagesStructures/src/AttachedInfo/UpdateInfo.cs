/*
 * Reports an update outcome as attached log data; Success is a string rather than a bool, and
 * AutoUpdate is a plain flag.
 */
using System;
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures.AttachedInfo
{
    [Serializable]
    [XmlRoot("UpdateInfo")]
    public class UpdateInfo
    {
        public String Success { get; set; }
        public Boolean AutoUpdate { get; set; }
    }
}
