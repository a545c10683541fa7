/*
 * Flag set of steps to run on scan completion. Bits combine, e.g. QuarantineDetections |
 * ComputerShutdown = 2 | 4 = 6.
 */
using System;

namespace BranoMex.Entities.Communication.ComputerSettings.ScanSettings
{
    [Flags]
    public enum OnScanCompletionMode
    {
        ReportOnly = 1 << 0,
        QuarantineDetections = 1 << 1,
        ComputerShutdown = 1 << 2,
        ShowResultsAndRemediateMalware = 1 << 3
    }
}
