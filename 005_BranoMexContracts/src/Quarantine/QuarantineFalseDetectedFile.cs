using System;
using System.Runtime.Serialization;

namespace BranoMex.Contracts.Quarantine
{
    /// <summary>
    /// Quarantine false detected file description
    /// </summary>
    [DataContract]
    public class QuarantineFalseDetectedFile
    {
        /// <summary>
        /// Gets or sets name in quarantine
        /// </summary>
        [DataMember]
        public String Quarantine { get; set; }

        /// <summary>
        /// Gets or sets original file name
        /// </summary>
        [DataMember]
        public String Name { get; set; }

        /// <summary>
        /// Gets or sets information about sender's email address 
        /// </summary>
        [DataMember]
        public String Email { get; set; }

        /// <summary>
        /// Gets or sets information about submitter
        /// </summary>
        [DataMember]
        public String Belongs { get; set; }

        /// <summary>
        /// Gets or sets text explanation
        /// </summary>
        [DataMember]
        public String Reason { get; set; }
    }
}
