/*
 * Reports a client's protection state: whether EAM is installed, license status and key, version
 * and update state, the times of the last update, detection and scan, and which protection
 * components are on.
 */
using System;
using System.Xml.Serialization;
using BranoMex.Entities.Db.System;

namespace BranoMex.Messages.Structures
{
    [Serializable]
    [XmlRoot("ClientEAMInfo")]
    public class ClientEAMInfo
    {
        public Boolean EAMInstalled { get; set; }
        public Int32 LicenseStatus { get; set; }
        public LicenseInfoSubType LastLicenseUpdateStatus { get; set; }
        public Boolean SettingsChanged { get; set; }
        public String LicenseKey { get; set; }
        public LicenseType LicenseType { get; set; }
        /// <summary>
        /// A DateTime member that was never set stays DateTime.MinValue, and XmlSerializer still
        /// writes it, because it always emits non-nullable value-type properties.
        /// </summary>
        public DateTime ExpiredDate { get; set; }
        public String Version { get; set; }
        public Boolean UpToDate { get; set; }
        public DateTime LastUpdate { get; set; }
        public DateTime LastMalwareDetection { get; set; }
        public DateTime LastScan { get; set; }
        public Boolean FileGuard { get; set; }
        public Boolean BehaviorBlocker { get; set; }
        public Boolean SurfProtection { get; set; }
        public Boolean AutomaticUpdates { get; set; }
        public Boolean ScanRequired { get; set; }
        public String ProductID { get; set; }
    }
}
