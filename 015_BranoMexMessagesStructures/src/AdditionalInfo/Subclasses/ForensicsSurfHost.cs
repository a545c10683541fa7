/*
 * Serializable record of a host name, a replacement host name and an integer Mode this type leaves
 * uninterpreted.
 */
using System;

namespace BranoMex.Messages.Structures.AdditionalInfo.Subclasses
{
    [Serializable]
    public class ForensicsSurfHost
    {
        public string HostName { get; set; }
        public string NewHostName { get; set; }
        public int Mode { get; set; }
    }
}
