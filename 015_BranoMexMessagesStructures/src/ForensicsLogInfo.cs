/*
 * Holds int codes that describe a forensic log entry: component and action, plus group component,
 * action, type, image, mode and id; the class is sealed, so it cannot be subclassed.
 */
using System;
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures
{
    [Serializable]
    [XmlRoot("ForensicsLogInfo")]
    public sealed class ForensicsLogInfo
    {
        public int Component { get; set; }
        public int Action { get; set; }
        public int GroupComponent { get; set; }
        /// <summary>
        /// GroupAction is the only nullable member, so it can be null, while every other code
        /// defaults to 0.
        /// </summary>
        public int? GroupAction { get; set; }
        public int GroupType { get; set; }
        public int GroupImage { get; set; }
        public int GroupMode { get; set; }
        public int GroupID { get; set; }


    }
}
