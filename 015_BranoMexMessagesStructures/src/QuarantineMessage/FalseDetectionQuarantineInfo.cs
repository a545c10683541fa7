/*
 * Reports quarantined files as false detections. Each FalseDetectionItem gives the quarantine file
 * plus a name, an e-mail, a Belongs string and a reason, and FalseDetectionQuarantineInfo wraps a
 * list of them.
 */
using System;
using System.Collections.Generic;
using BranoMex.Messages.Structures.QuarantineMessage;

namespace BranoMex.Messages.Structures.QuarantineMessage
{
    [Serializable]
    public class FalseDetectionItem
    {
        public string QuarantineFile { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Belongs { get; set; }
        public string Reason { get; set; }
    }

    [Serializable]
    public class FalseDetectionQuarantineInfo
    {
        /// <summary>
        /// The list starts empty, so items can be added to a new instance without a null check.
        /// </summary>
        public FalseDetectionQuarantineInfo()
        {
            QuarantineItems = new List<FalseDetectionItem>();
        }

        public List<FalseDetectionItem> QuarantineItems { get; set; }
    }
}
