/*
 * Base for dialog services that send all user interaction through the GUI context: localized
 * strings, invokes on the form context, errors and yes/no prompts. When ParentControl is set,
 * prompts go through the context overload that takes that control. Long actions run inside a
 * WaitDialog that shows the localized please-wait text.
 */
using FenlaVio.Dialogs;
using FenlaVio.Localization;
using BranoMex.Localization;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Text;
using System.Windows.Forms;

namespace FenlaVio.Context
{
    public abstract class WindowDialogService : IWindowDialogService
    {
        protected readonly IGuiContext Context;
        public Control ParentControl { get; set; }

        protected WindowDialogService(IGuiContext context)
        {
            this.Context = context;
        }

        public string GetString(LocalString message, params object[] args)
        {
            return Context.Tools.GetString(message, args);
        }

        public void Invoke(Action<object> action, object args = null)
        {
            Context.FormContext.Invoke(action, args);
        }

        public void ShowError(string message)
        {
            Context.ShowError(message);
        }

        public bool AskUserAction(LocalString message, LocalString caption, params object[] args)
        {
            return ParentControl != null ? Context.AskUserAction(ParentControl, message, caption, args) : Context.AskUserAction(message, caption, args);
        }

        public void ExecuteWithShowingWaitDialog(Action action)
        {
            // The action runs inside the dialog's callback, and the reset argument the dialog
            // passes is ignored.
            WaitDialog.Show(FenlaVio.Localization.Common.PleaseWait, reset => { action(); }, Context);
        }
    }
}
