/*
 * Carries one ForensicsHostEntries value as an additional-info payload that both AdditionalInfo
 * and LogInfo list for XML writing.
 */
using System;
using BranoMex.Messages.Structures.AdditionalInfo.Subclasses;

namespace BranoMex.Messages.Structures.AdditionalInfo
{
    [Serializable]
    public class HostsInfo
    {
        public ForensicsHostEntries HostEntries { get; set; }
    }
}
