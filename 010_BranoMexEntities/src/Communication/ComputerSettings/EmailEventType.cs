/*
 * Email event kinds. Each base member holds a single bit, and each group member ORs its parts
 * together. The enum has no [Flags] attribute, but its values are still bit masks. XmlSerializer
 * writes the short XmlEnum codes such as SP_MH or FG rather than the member names.
 */
using BranoMex.Localization;
using System;
using System.Xml.Serialization;

namespace BranoMex.Entities.Communication.ComputerSettings
{
    [Serializable]
    public enum EmailEventType
    {
        /// <summary>
        /// An enum member may refer to members declared after it. This one equals 1 | 2 | 4 | 8 |
        /// 16 = 31, written as SP.
        /// </summary>
        [XmlEnum("SP")]
        SurfProtectionAll = SurfProtectionMalwareHosts | SurfProtectionPhishingHosts | SurfProtectionPupHosts | SurfProtectionPrivacyRisks | SurfProtectionUserOwnRisks,
        [XmlEnum("SP_MH")]
        SurfProtectionMalwareHosts = 1 << 0,
        [XmlEnum("SP_PH")]
        SurfProtectionPhishingHosts = 1 << 1,
        [XmlEnum("SP_PUP")]
        SurfProtectionPupHosts = 1 << 2,
        [XmlEnum("SP_PR")]
        SurfProtectionPrivacyRisks = 1 << 3,
        [XmlEnum("SP_UD")]
        SurfProtectionUserOwnRisks = 1 << 4,

        /// <summary>
        /// Equals 32 | 64 = 96 and is written as FG.
        /// </summary>
        [XmlEnum("FG")]
        FileGuardAll = FileGuardMalwareDetections | FileGuardPupDetections,
        [XmlEnum("FG_MD")]
        FileGuardMalwareDetections = 1 << 5,
        [XmlEnum("FG_PUP")]
        FileGuardPupDetections = 1 << 6,

        [XmlEnum("BB")]
        BehaviorBlocker = 1 << 7,
        [XmlEnum("AR")]
        AntiRansomware = 1 << 8,
        [XmlEnum("FS")]
        FinishedScan = 1 << 9,

        [XmlEnum("CR")]
        ComputerRestartRequired = 1 << 10,

        /// <summary>
        /// Covers bits 0 to 10, so it equals 2^11 - 1 = 2047 and is written as ALL.
        /// </summary>
        [XmlEnum("ALL")]
        All = SurfProtectionMalwareHosts | SurfProtectionPhishingHosts | SurfProtectionPupHosts | SurfProtectionPrivacyRisks
               | SurfProtectionUserOwnRisks | FileGuardMalwareDetections | FileGuardPupDetections | BehaviorBlocker
               | AntiRansomware | FinishedScan | ComputerRestartRequired
    }
}
