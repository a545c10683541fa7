using System.Runtime.Serialization;

namespace BranoMex.Entities
{
    /// <summary>
    /// The values match the Windows logon type numbers, so 6 is absent. The numbers must be kept as
    /// they are.
    /// </summary>
    [DataContract]
    public enum LogonType
    {
        [EnumMember]
        LogonInteractive = 2,
        [EnumMember]
        LogonNetwork = 3,
        [EnumMember]
        LogonBatch = 4,
        [EnumMember]
        LogonService = 5,
        [EnumMember]
        LogonUnlock = 7,
        [EnumMember]
        LogonNetworkCleartext = 8,
        [EnumMember]
        LogonNewCredentials = 9, 
        /// <summary>
        /// Not Windows logon numbers: the ways the console and the command line ask for credentials.
        /// </summary>
        [EnumMember]
        LogonMessageSend = 10,
        [EnumMember]
        AdministratorWithNetworkPermissions = 11,
        [EnumMember]
        CustomNetworkPermissions = 12
    }
}
