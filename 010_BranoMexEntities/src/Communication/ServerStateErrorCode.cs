/*
 * Server state for communication, in two data contract enums. Their wire names are
 * TServerStateErrorCode and TServerStateFlag, and their member strings carry C_ and F_ prefixes
 * that differ from the C# names. All numbers are explicit, so integer storage does not depend on
 * declaration order.
 */
using System;

// ReSharper disable once CheckNamespace, ServerStateExtensions

namespace BranoMex.Entities.Communication
{
    using System.Runtime.Serialization;
    using BranoMex.Entities.Communication.ComputerSettings;
    using BranoMex.Entities.FriendlyProperties;

    /// <summary>
    /// Renaming a C# member leaves the wire text unchanged, but editing an EnumMember Value changes
    /// it. NoError 0 is also the default value.
    /// </summary>
    [DataContract(Name = "TServerStateErrorCode")]
    public enum ServerStateErrorCode
    {
        [EnumMember(Value = "C_NoError")]
        NoError = 0,
        [EnumMember(Value = "C_Timeout")]
        Timeout = 1,
        [EnumMember(Value = "C_UnauthorizedAccess")]
        UnauthorizedAccess = 16,
        [EnumMember(Value = "C_Initializing")]
        Initializing = 17,
        [EnumMember(Value = "C_Closed")]
        Closed = 256,
        [EnumMember(Value = "C_UnknownCommunicationError")]
        UnknownCommunicationError = 257,
        [EnumMember(Value = "C_EndpointNotFound")]
        EndpointNotFound = 272,
        [EnumMember(Value = "C_HostUnreachable")]
        HostUnreachable = 273,
        /// <summary>
        /// ActiveDirectoryReachedTimeout and ServerReloading are declared after 273 but valued 18
        /// and 19, so numeric order differs from declaration order.
        /// </summary>
        [EnumMember(Value = "C_ActiveDirectoryReachedTimeout")]
        ActiveDirectoryReachedTimeout = 18,
        [EnumMember(Value = "C_ServerReloading")]
        ServerReloading = 19,
        [EnumMember(Value = "C_Fail")]
        Fail = 258
    }

    /// <summary>
    /// Each flag is a distinct bit. For example, Error | Busy = 1 | 2 = 3, and data contract
    /// serialization writes such a mix as the space-separated strings F_Error F_Busy.
    /// </summary>
    [DataContract(Name = "TServerStateFlag"), Flags]
    public enum ServerStateFlag
    {
        [EnumMember(Value = "F_NoFlag")]
        NoFlag = 0,
        [EnumMember(Value = "F_Error")]
        Error = 1,
        [EnumMember(Value = "F_FirstRun")]
        FirstRun = 16,
        [EnumMember(Value = "F_Busy")]
        Busy = 2,
        [EnumMember(Value = "F_NotWorking")]
        NotWorking = 4
    }
}
