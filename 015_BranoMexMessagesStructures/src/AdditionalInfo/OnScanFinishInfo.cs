/*
 * Serializable holder pairing an InfectScanAction value with a flag for shutting down the
 * computer; it carries data only.
 */
using System;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;

namespace BranoMex.Messages.Structures.AdditionalInfo
{
    [Serializable]
    public class OnScanFinishInfo
    {
        public InfectScanAction InfectionScanAction { get; set; }
        public bool ShutdownComputer { get; set; }
    }
}
