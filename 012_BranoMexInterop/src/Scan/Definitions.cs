using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace BranoMex.Interop.Scan
{
    #region Helper attributes and definitions

    /// <summary>Describes the result of a scan</summary>
    [DataContract]
    public enum ScanResult
    {
        /// <summary>No malware/potentially unwanted program found</summary>
        [EnumMember]
        Clean = 100,
        /// <summary>Malware/potentially unwanted program found</summary>
        [EnumMember]
        Infected = 101
    };

    /// <summary>
    /// Tells whether the extension list names the files to scan or the files to skip.
    /// </summary>
    public enum ScanFileExtenstionFilterType
    {
        Specified,
        Except,
    };

    /// <summary>
    /// Flag values. Bit 1 is unused, so BD is 4, not 2, and combining both modules gives 5.
    /// </summary>
    [DataContract]
    [Flags]
    public enum ScanModule
    {
        SCAN_MODULE_A2 = 1 << 0,
        SCAN_MODULE_BD = 1 << 2
    }

    /// <summary>
    /// None is zero, so a zero value means no flags are set. SystemFolders | Full is 3.
    /// </summary>
    [DataContract]
    [Flags]
    public enum ScanFilesType : uint
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        SystemFolders = 1 << 0,
        [EnumMember]
        Full = 1 << 1,
    }

    /// <summary>
    /// DETECT_ALL sets all 32 bits, including bits no member names, so it cannot be used as the sum
    /// of the named filters.
    /// </summary>
    [DataContract]
    [Flags]
    public enum DetectionFilter : uint
    {
        /// <summary>
        /// No filter bit: the placeholder the console sends when the scan's own settings decide.
        /// </summary>
        [EnumMember]
        DummyValue = 0x00000000,
        [EnumMember]
        DETECT_PRIVACY_RISK = 0x00000001,
        [EnumMember]
        DETECT_POTENTIALLY_UNWANTED_PROGRAM = 0x00000002,
        [EnumMember]
        DETECT_POTENTIALLY_UNWANTED_MODIFICATION = 0x00000004,
        [EnumMember]
        DETECT_ALL = 0xffffffff,
    }

    /// <summary>
    /// The members carry no EnumMember attribute.
    /// </summary>
    [DataContract]
    public enum PathFilter
    {
        NO_FILTER = 0,
        FILE_EXCLUSION_FILTER,
        FILE_INCLUSION_FILTER,
    }

    /// <summary>
    /// Values are powers of two but the enum has no Flags attribute, so a value of 3 names no
    /// preset.
    /// </summary>
    [DataContract]
    public enum ScanPreset
    {
        /// <summary>Quick scan</summary>
        [EnumMember]
        Quick = 1,
        /// <summary>Smart scan</summary>
        [EnumMember]
        Smart = 2,
        /// <summary>Custom scan</summary>
        [EnumMember]
        CustomScan = 4,
    }

    /// <summary>
    /// States follow each other in increasing number, from 0 when a task starts to 3 when it
    /// finishes.
    /// </summary>
    [DataContract]
    public enum ScanTaskState
    {
        /// <summary>Initial state of a task</summary>
        [EnumMember]
        STATE_PREPARING = 0,
        /// <summary>Enumeration in progress</summary>
        [EnumMember]
        STATE_ENUMERATING = 1,
        /// <summary>Actual scanning in progress</summary>
        [EnumMember]
        STATE_SCANNING = 2,
        /// <summary>Scanning has finished</summary>
        [EnumMember]
        STATE_FINISHED = 3
    };

    /// <summary>
    /// Sequential struct. ObjectName is marshaled as a pointer to a null-terminated UTF-16 string,
    /// so field order and types must match the native layout.
    /// </summary>
    public struct ScanTaskStatus
    {
        public ScanTaskState State;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string ObjectName;
        /// <summary>
        /// Size of ObjectName as a separate count. It is not derived from the managed string here.
        /// </summary>
        public UInt32 ObjectNameSize;
        public UInt32 InfectionsFound;
        public UInt32 ObjectsScanned;
        /// <summary>
        /// Progress as a fraction is ObjectsScanned / ObjectsToScan. For example, 250 of 1000 is
        /// 25%. The divisor can be 0, for instance while a task is still being prepared.
        /// </summary>
        public UInt32 ObjectsToScan;
    };
    #endregion
}
