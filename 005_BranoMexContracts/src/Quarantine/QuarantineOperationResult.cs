using System;
using System.Runtime.Serialization;

namespace BranoMex.Contracts.Quarantine
{
    /// <summary>
    /// Result of quarantine operation.
    /// </summary>
    [DataContract]
    public class QuarantineOperationResult
    {
        /// <summary>
        /// Gets or sets path to quarantine file
        /// </summary>
        [DataMember]
        public String QuarantineFile { get; set; }

        /// <summary>
        /// Gets or sets result value of operation
        /// </summary>
        /// <see cref="QuarantineOperationResults"/>
        [DataMember]
        public Int32 Result { get; set; }
    }
}
