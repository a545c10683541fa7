/*
 * Answers to an update step; zero is UpdateContinue, so a default value continues.
 */
namespace BranoMex.Autoupdate.Interop.Enums
{
    public enum UpdaterAnswerType
    {
        UpdateContinue = 0,
        UpdateAbort = 1,
        QuarantineAbort = 2,
        UpdateUserCancel = 3
    }
}
