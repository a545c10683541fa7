/*
 * Starts a scan under a server job id, with an int preset, the action to take on infections, a
 * ShutdownComputer flag and detailed ScanParameters.
 */
using System;
using System.Xml.Serialization;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Messages.Structures.QuickCommandMessage;

namespace BranoMex.Messages.Structures
{
    [Serializable]
    [XmlRoot("StartScanSettings")]
    public class StartScanSettings
    {
        public long ServerJobId { get; set; }
        public Int32 ScanPreset { get; set; }
        public InfectScanAction InfectionScanAction { get; set; }
        public Boolean ShutdownComputer { get; set; }
        public ScanParameters ScanSettings { get; set; }
    }
}
