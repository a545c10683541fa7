/*
 * Service states. Values 1 to 7 equal those of System.ServiceProcess.ServiceControllerStatus, so
 * casting between the two keeps the meaning. None 0 and InstallRequired, RebootRequired and
 * NeedRestart (8 to 10) have no counterpart there.
 */
namespace BranoMex.Entities.FriendlyProperties
{
    using System.Runtime.Serialization;

    [DataContract(Name = "ServiceStatus")]
    public enum ServiceStatus
    {
        [EnumMember]
        None = 0x00,
        [EnumMember]
        Stopped = 0x01,
        [EnumMember]
        StartPending = 0x02,
        [EnumMember]
        StopPending = 0x03,
        [EnumMember]
        Running = 0x04,
        [EnumMember]
        ContinuePending = 0x05,
        [EnumMember]
        PausePending = 0x06,
        [EnumMember]
        Paused = 0x07,
        [EnumMember]
        InstallRequired = 0x08,
        [EnumMember]
        RebootRequired = 0x09,
        [EnumMember]
        NeedRestart = 0x0A
    }
}
