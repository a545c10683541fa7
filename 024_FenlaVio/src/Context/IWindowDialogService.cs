/*
 * Dialog helpers: localize a string, invoke an action with an argument, show an error, ask a
 * question, or run work behind a wait dialog.
 */
using System;
using BranoMex.Localization;

namespace FenlaVio.Context
{
    public interface IWindowDialogService
    {
        string GetString(LocalString message, params object[] args);
        void Invoke(Action<object> action, object args = null);
        void ShowError(string message);
        bool AskUserAction(LocalString message, LocalString caption, params object[] args);
        void ExecuteWithShowingWaitDialog(Action action);
    }
}
