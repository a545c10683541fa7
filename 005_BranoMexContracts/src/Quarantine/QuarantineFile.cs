using System;
using System.Runtime.Serialization;
using BranoMex.Interop;

namespace BranoMex.Contracts.Quarantine
{
    /// <summary>
    /// Quarantine File description
    /// </summary>
    [DataContract]
    public class QuarantineFile
    {
        /// <summary>
        /// Gets or sets file name in quarantine
        /// </summary>
        [DataMember]
        public String Quarantine { get; set; }

        /// <summary>
        /// Gets or sets source - file path on disk.
        /// </summary>
        [DataMember]
        public String Source { get; set; }

        /// <summary>
        /// Gets or sets detected object name
        /// </summary>
        [DataMember]
        public String Detection { get; set; }

        /// <summary>
        /// Gets or sets risk.
        /// </summary>
        [DataMember]
        public Risk Risk { get; set; }

        /// <summary>
        /// Gets or sets time of detecting object or sent time.
        /// </summary>
        [DataMember]
        public DateTime FoundTime { get; set; }

        /// <summary>
        /// Gets or sets time when this file was submitted for FALSE_DETECTED scan from quarantine.
        /// </summary>
        [DataMember]
        public DateTime Submitted { get; set; }
    }
}
