using System;
using System.Runtime.Serialization;

namespace BranoMex.Contracts.Quarantine
{
    /// <summary>
    /// Container that contains information for file restrore operation.
    /// </summary>
    [DataContract]
    public class QuarantineRestoreFile
    {
        /// <summary>
        /// Gets or sets path to quarantined file that should be restored.
        /// </summary>
        [DataMember]
        public String QuarantineFile { get; set; }

        /// <summary>
        /// Gets or sets flag if file should be overwritten if exists.
        /// </summary>
        [DataMember]
        public bool IsOverwrite { get; set; }

        /// <summary>
        /// Gets or sets flag that shows if file needs be added exclusion
        /// </summary>
        [DataMember]
        public bool IsAddExclusions { get; set; }
    }
}
