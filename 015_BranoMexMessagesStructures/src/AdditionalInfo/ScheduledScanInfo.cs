/*
 * Serializable wrapper nesting a ForensicsScanSettings object under Scan, which stays null until
 * assigned.
 */
using System;
using BranoMex.Messages.Structures.AdditionalInfo.Subclasses;

namespace BranoMex.Messages.Structures.AdditionalInfo
{
    [Serializable]
    public class ScheduledScanInfo
    {
        public ForensicsScanSettings Scan { get; set; }
    }
}
