/*
 * Serializable wrapper around a ScheduledScanSettings object, forming the inner layer of
 * ScheduledScanInfo.Scan.
 */
using System;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;

namespace BranoMex.Messages.Structures.AdditionalInfo.Subclasses
{
    [Serializable]
    public class ForensicsScanSettings
    {
        public ScheduledScanSettings ScheduledScanSettings { get; set; }
    }
}
