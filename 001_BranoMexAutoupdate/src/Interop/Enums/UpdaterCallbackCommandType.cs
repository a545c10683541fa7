/*
 * Command kinds passed as the aCommand argument of UpdaterActionCallback.
 */
namespace BranoMex.Autoupdate.Interop.Enums
{
    public enum UpdaterCallbackCommandType
    {
        None = 0,
        GetParam = 1,
        SetParam = 2,
        ActionFinished = 3
    }
}
