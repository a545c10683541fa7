/*
 * Identifies each parameter exchanged with the updater by a fixed integer, numbered without gaps
 * from 1 to 35, with None as zero.
 */
namespace BranoMex.Autoupdate.Interop.Enums
{
    public enum UpdaterParamType
    {
        None = 0,
        UrlType = 1,
        Product = 2,
        FeedName = 3,
        Key = 4,
        KeyId = 5,
        Mkey = 6,
        MkeyNew = 7,
        MachineName = 8,
        OldUserName = 9,
        OldUserPassword = 10,
        OldLicenseNumber = 11,
        ReferId = 12,

        ProdVer = 13,
        Language = 14,
        Platform = 15,
        OsVer = 16,

        AutoUpdate = 17,
        UseSsl = 18,
        LanguageDownload = 19,
        SubmitBugReports = 20,

        UseProxy = 21,
        ServerName = 22,
        Port = 23,
        Authentication = 24,
        UserName = 25,
        Password = 26,
        TemporaryPath = 27,
        WorkingPath = 28,
        ThreadsMax = 29,
        EnableSpecialLocation = 30,
        ForceSlot = 31,
        /// <summary>
        /// ThreadResult, AnswerStatus and LicenseDetails, like KeyId above, share their names with
        /// UpdateProcessResult properties.
        /// </summary>
        ThreadResult = 32,
        ThreadFinishEvent = 33,

        AnswerStatus = 34,

        LicenseDetails = 35
    }
}
