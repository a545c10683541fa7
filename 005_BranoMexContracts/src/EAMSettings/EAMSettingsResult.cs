using System;
using System.Runtime.Serialization;

namespace BranoMex.Contracts.EAMSettings
{
    /// <summary>
    /// Result of EAM settings operation.
    /// </summary>
    [DataContract]
    public class EAMSettingsResult
    {
        /// <summary>
        /// Gets or sets result value of operation
        /// </summary>
        /// <see cref="EAMSettingsResults"/>
        [DataMember]
        public Int32 Result { get; set; }
    }
}
