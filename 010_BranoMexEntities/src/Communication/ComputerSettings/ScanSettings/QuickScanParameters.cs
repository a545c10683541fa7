using System;
using System.Runtime.Serialization;

namespace BranoMex.Entities.Communication.ComputerSettings.ScanSettings
{
    /// <summary>
    /// A quick scan; the scanning computer chooses what to scan.
    /// </summary>
    [Serializable]
    [DataContract]
    public class QuickScanParameters : ScanParameters
    {
    }

    /// <summary>
    /// A malware (smart) scan; the scanning computer chooses what to scan.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MalwareScanParameters : ScanParameters
    {
    }
}
