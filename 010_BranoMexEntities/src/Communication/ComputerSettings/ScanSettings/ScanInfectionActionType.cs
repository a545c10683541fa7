/*
 * Obsolete action codes, still stored as ints by ScanComletionSettings.
 */
using System;

namespace BranoMex.Entities.Communication.ComputerSettings.ScanSettings
{
    [Obsolete]
    public enum ScanInfectionActionType
    {
        ReportOnly = 0,
        RemoveInfections = 1,
        QuarantineDetections = 2
    }
}
