using BranoMex.Entities.Localization;

namespace BranoMex.Entities
{
    /// <summary>
    /// Codes are grouped by range: 0–2 are status, 11–13 are key errors, 21–22 are server errors,
    /// 31 is a missing parameter, 255 is a native error, and -2 means offline.
    /// </summary>
    public enum ChangeLicenseResultEnum
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// License Valid
        /// </summary>
        Valid = 1,
        /// <summary>
        /// License Expired
        /// </summary>
        Expired = 2,
        /// <summary>
        /// License Not Valid or Expired
        /// </summary>
        InvalidParam = 11,
        /// <summary>
        /// License key not found
        /// </summary>
        KeyNotFound = 12,
        /// <summary>
        /// License key was wrong
        /// </summary>
        WrongKey = 13,
        /// <summary>
        /// Returned when the database cannot be reached.
        /// </summary>
        DbUnavailable = 21,
        /// <summary>
        /// Unknown error, code not implemented..
        /// </summary>
        GeneralError = 22,
        /// <summary>
        /// Missed parameters
        /// </summary>
        MissedParam = 31,
        /// <summary>
        /// native error, can not call api
        /// </summary>
        UnknownError = 255,
        /// <summary>
        /// computer has moved to offline mode
        /// </summary>
        Offline = -2
    }
}
