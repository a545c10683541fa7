#region Imports


using BranoMex.Entities.Db.System;

#endregion

namespace BranoMex.Messages.Structures.InfoMessage
{
    /// <summary>
    ///     Manages the conversion of a StatusInfo to its proper derived class.
    /// </summary>
    internal static class StatusInfoManager
    {
        /// <summary>
        ///     Converts the specified status info.
        /// </summary>
        public static StatusInfo ConverStatus( StatusInfo statusInfo )
        {
            // Records of any other category fall through and are returned as the same instance,
            // not a copy.
            StatusInfo statusInfoConvert = statusInfo;

            if ( statusInfo.Category == (int)CategoryType.General )
            {
                // Only the subtype survives the conversion; the cast assumes StatusType holds a
                // valid GeneralInfoSubType value, and no other field is carried over.
                statusInfoConvert = new GeneralStatusInfo( ( GeneralInfoSubType ) statusInfo.StatusType );
            }
            else if ( statusInfo.Category == (int)CategoryType.License )
            {
                // The cast to LicenseInfoSubType likewise keeps only the subtype.
                statusInfoConvert = new LicenseStatusInfo( ( BranoMex.Entities.Db.System.LicenseInfoSubType ) statusInfo.StatusType );
            }

            return statusInfoConvert;
        }
    }
}
