/*
 * Serializable action for a scan detection, with ordinals ReportOnly 0, Quarantine 1 and Delete 2.
 */
using System;
using BranoMex.Entities.Communication.ComputerSettings;

namespace BranoMex.Entities.Communication.ComputerSettings.ScanSettings
{
    [Serializable]
    public enum InfectScanAction
    {
        ReportOnly,
        Quarantine,
        Delete
    }
}
