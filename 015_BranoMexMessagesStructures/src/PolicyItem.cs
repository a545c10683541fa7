/*
 * Pairs one named policy with a flag saying whether it is allowed; ComputerPermissionsInfo holds a
 * list of these.
 */
using System;
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures
{
    [Serializable]
    [XmlRoot("PolicyItem")]
    public class PolicyItem
    {
        public String Name { get; set; }
        public Boolean Allowed { get; set; }
    }
}
