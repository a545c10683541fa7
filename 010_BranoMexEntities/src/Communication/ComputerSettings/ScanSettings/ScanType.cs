/*
 * Serializable scan kinds, with ordinals Quick 0, Malware 1, Custom 2 and UsbScan 3.
 */
using System;
using BranoMex.Entities.Communication.ComputerSettings;

namespace BranoMex.Entities.Communication.ComputerSettings.ScanSettings
{
    [Serializable]
    public enum ScanType
    {
        Quick,
        Malware,
        Custom,
        UsbScan
    }
}
