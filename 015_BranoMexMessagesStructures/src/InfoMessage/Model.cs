/*
 * Builds status records by category. Each constructor stamps the base record's Category and
 * StatusType with integer casts of enums, so only the numbers are stored.
 */
using BranoMex.Messages.Structures;
using BranoMex.Entities.Db.System;
using System.ComponentModel;

namespace BranoMex.Messages.Structures.InfoMessage
{
    internal class GeneralStatusInfo : StatusInfo
    {
        public GeneralStatusInfo(GeneralInfoSubType subType)
        {
            Category = (int)CategoryType.General;
            // A subtype is stored as its underlying number; for example, Scanning becomes 2
            // because the members count from zero.
            StatusType = (int)subType;
        }

    }

    internal class LicenseStatusInfo : StatusInfo
    {
        public LicenseStatusInfo(LicenseInfoSubType subType)
        {
            Category = (int)CategoryType.License;
            StatusType = (int)subType;

        }
    }

    public enum GeneralInfoSubType
    {
        /// <summary>
        /// Description holds display text for each state. Reordering the members changes the
        /// numbers stored in StatusType.
        /// </summary>
        [Description("Idle")]
        Idle,
        [Description("Updating...")]
        Updating,
        [Description("Scanning...")]
        Scanning
    }
}
