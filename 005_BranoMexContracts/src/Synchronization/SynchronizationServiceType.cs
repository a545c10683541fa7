using System.Runtime.Serialization;

namespace BranoMex.Contracts.Synchronization
{
    /// <summary>
    /// Contains all possible types for <see cref="SynchronizationService"/>.
    /// </summary>
    [DataContract]
    public enum SynchronizationServiceType
    {
        /// <summary>
        /// The <see cref="SynchronizationService"/> delays a fulfilled symantec 
        /// deploy installer request.
        /// </summary>
        [EnumMember]
        DeployInstaller,

        /// <summary>
        /// The <see cref="SynchronizationService"/> delays a installed <see cref="BranoMex.Entities.UpdatePackage"/>.
        /// </summary>
        [EnumMember]
        UpdatePackage
    }
}
