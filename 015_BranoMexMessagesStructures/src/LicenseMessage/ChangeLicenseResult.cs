/*
 * Reports the outcome of a license change: the server job id, a result type, a license status
 * subtype and the license key involved.
 */
using System;
using System.Xml.Serialization;
using BranoMex.Entities.Db.System;

namespace BranoMex.Messages.Structures.LicenseMessage
{
    [Serializable]
    [XmlRoot("ChangeLicenseResult")]
    public class ChangeLicenseResult
    {
        public long ServerJobId { get; set; }
        public ChangeLicenseResultType ResultType { get; set; }
        public LicenseInfoSubType StatusType { get; set; }
        public string LicenseKey { get; set; }
    }
}
