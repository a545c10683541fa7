/*
 * Names progress notification kinds as fixed integers. Each member has an explicit value, and the
 * numbering skips 7–8, 21–26 and 28–39, so an incoming int in those gaps matches no member.
 */
namespace BranoMex.Autoupdate.Interop.Enums
{
    public enum UpdateProgressType
    {
        /// <summary>
        /// Numbering starts at 1, so zero has no named member.
        /// </summary>
        Onwork = 1,
        BytesToTransfer = 2,
        DownloadFileStart = 3,
        UploadBytesSent = 4,
        TransfersFinished = 5,
        NewsReceived = 6,
        ThreadDestroying = 9,
        ThreadStart = 10,
        UploadBytesSentTotally = 11,
        UploadFileResult = 12,
        UploadFileConfirm = 13,
        ExecuteFile = 14,
        DownloadError = 15,
        IkarusError = 16,
        ChangeConfiguration = 17,
        UpdateLicense = 18,
        ThreadFinished = 19,
        BackgroundStart = 20,
        Terminate = 27,

        DownloadFilesCount = 40,
        EppUpdateDetected = 41,
        DefaultrulesUpdate = 42,
        NewVersion = 43,
        UpdateContents = 44,

        CalcSize = 45,

        CopyProgress = 46
    }
}
