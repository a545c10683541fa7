/*
 * Extension method that stops a host job through the proxy executor inside a wait dialog, wrapping
 * the call in the context's Try helper.
 */
using FenlaVio.Context;
using FenlaVio.Dialogs;

namespace FenlaVio.Screens
{
    public static class HostJobService
    {
        public static void AbortHostJob(this IGuiContext context, BranoMex.Entities.Db.System.HostJob hostJob)
        {
            WaitDialog.Show(Localization.Common.PleaseWait, manualResetEvent =>
                context.Try(
                    () => context.Proxy.Executor.Execute(a => a.StopHostJob(hostJob)), null, null, null, false)
                , context);
        }
    }
}
