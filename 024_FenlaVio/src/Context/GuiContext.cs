/*
 * Gives screens the proxy, tools, main form and form context, and turns messages into dialogs. The
 * Show methods move onto the form's thread through InvokeIfRequired, while the AskUser methods
 * call the dialog helper on the caller's thread. Try wraps an action with central error handling;
 * for empty-password and unauthorized faults it restarts startup through
 * FenlaVioApplicationContext.CurrentContext.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Windows.Forms;
using BranoMex.Client;
using BranoMex.Common;
using static BranoMex.Common.Password;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Errors;
using BranoMex.Localization;
using FenlaVio.Helpers;

namespace FenlaVio.Context
{
    public sealed partial class GuiContext : IGuiContext
    {
        public Proxy Proxy { get; }

        public GuiTools Tools { get; }

        public Form Form { get; }

        public FormContext FormContext { get; }

        /// <summary>
        /// These names are read from the skin provider on each access; LORDEMEXName is the caption
        /// for info, warning and question dialogs.
        /// </summary>
        public string LORDEMEXName
        {
            get { return Tools.SkinProvider.LORDEMEXName; }
        }
        public string EAMName
        {
            get { return Tools.SkinProvider.EAMName; }
        }
        public string CompanyShortName
        {
            get { return Tools.SkinProvider.CompanyShortName; }
        }

        public GuiContext(Proxy proxy, Form form, FormContext formContext, GuiTools tools)
        {
            Proxy = proxy;
            Form = form;
            Tools = tools;
            FormContext = formContext;
        }

        /// <summary>
        /// Control.Invoke waits for the delegate, so a caller returns only after the action, such
        /// as a modal dialog, finishes, whatever thread it started on.
        /// </summary>
        private void InvokeIfRequired(MethodInvoker action)
        {
            if (Form.InvokeRequired)
            {
                Form.Invoke(action);
            }
            else
            {
                action();
            }
        }
        /// <summary>
        /// The type name picks a static LocalString field, for example type Foo becomes
        /// FenlaVio.Localization.Foo.Title. A missing class or field passes null to GetString. A
        /// field of another type throws InvalidCastException.
        /// </summary>
        private string GetFieldValue(Type type, string fieldName)
        {
            return Tools.GetString((LocalString)(Type.GetType($"FenlaVio.Localization.{type.Name}")?.GetField(fieldName)?.GetValue(null)));
        }

        public string GetScreenTitle(Type type)
        {
            return GetFieldValue(type, "Title");
        }

        public string GetScreenDescription(Type type)
        {
            return GetFieldValue(type, "Description");
        }

        /// <summary>
        /// Runs action and handles any exception in order. An empty password warns and restarts
        /// startup, then falls through to the next checks. showErrorMessage logs and shows the
        /// error; otherwise an unauthorized fault is shown and restarts the workflow, and anything
        /// else is only logged. onCatch then gets the exception, and onFinally always runs, even
        /// for a null action.
        /// </summary>
        public void Try(Action action, LocalString message = null, Action<Exception> onCatch = null, Action onFinally = null, bool showErrorMessage = false)
        {
            try
            {
                action?.Invoke();
            }
            catch (Exception exception)
            {
                if (exception is PasswordNullException)
                {
                    ShowWarning(Localization.Common.EmptyPassword, LORDEMEXName);
                    FenlaVioApplicationContext.CurrentContext.RestartMainWorkFlow();
                }

                // With showErrorMessage true, an unauthorized fault takes this branch and the
                // workflow is not restarted.
                if (showErrorMessage)
                {
                    LogAndShowError(exception, message);
                }
                else if (exception is FaultException<UnauthorizedAccessError>)
                {
                    LogAndShowError(exception, message);
                    //If user change/delete something on server, then he should re-login.
                    FenlaVioApplicationContext.CurrentContext?.RestartMainWorkFlow();
                }
                else
                {
                    TryLogException(exception);
                }
                onCatch?.Invoke(exception);
            }
            finally
            {
                onFinally?.Invoke();
            }
        }        

        public void ShowError(LocalString message, params object[] args)
        {
            // args format the message; the caption is the localized error title.
            InvokeIfRequired(() => MessageDialogHelper.Error(this, Form, Tools.GetString(message, args), Tools.GetString(FenlaVio.Localization.Common.Error)));
        }

        public void ShowError(string message)
        {
            InvokeIfRequired(() => MessageDialogHelper.Error(this, Form, message, Tools.GetString(FenlaVio.Localization.Common.Error)));
        }

        public void ShowInfo(LocalString message, Control owner = null, params object[] args)
        {
            // owner is passed on as given, possibly null, rather than falling back to Form.
            InvokeIfRequired(() => MessageDialogHelper.Inform(this, owner, Tools.GetString(message, args), LORDEMEXName));
        }

        public void ShowWarning(LocalString message, params object[] args)
        {
            // Formats first, then uses the string overload's marshalling.
            ShowWarning(Tools.GetString(message, args));
        }

        public void ShowWarning(string message)
        {
            InvokeIfRequired(() => MessageDialogHelper.Warn(this, Form, message, LORDEMEXName));
        }

        /// <summary>
        /// Unlike the Show methods, this is not wrapped in InvokeIfRequired, so the question runs
        /// on the calling thread and its answer is returned.
        /// </summary>
        public bool AskUserAction(LocalString message, params object[] args)
        {
            return MessageDialogHelper.AskUserAction(this, Form, Tools.GetString(message, args), LORDEMEXName);
        }

        /// <summary>
        /// The same args format both the message and the caption.
        /// </summary>
        public bool AskUserAction(LocalString message, LocalString caption, params object[] args)
        {
            return MessageDialogHelper.AskUserAction(this, Form, Tools.GetString(message, args), Tools.GetString(caption, args));
        }

        public bool AskUserAction(Control parentControl, LocalString message, LocalString caption, params object[] args)
        {
            return MessageDialogHelper.AskUserAction(this, parentControl, Tools.GetString(message, args), Tools.GetString(caption, args));
        }

        public bool AskUserRetry(LocalString message, params object[] args)
        {
            return MessageDialogHelper.AskUserRetry(this, Form, Tools.GetString(message, args), LORDEMEXName);
        }

        /// <summary>
        /// args reach action unchanged, on the form's thread, and the call returns after action
        /// finishes.
        /// </summary>
        public void ChangeGuiControls(Action<object> action, object args = null)
        {
            InvokeIfRequired(() => action.Invoke(args));
        }

        public bool CheckForManaged(IManaged managed, Control owner)
        {
            // A null or unmanaged item returns false with no dialog; a managed one shows the info
            // anchored to owner and returns true.
            if (managed != null && managed.IsManaged)
            {
                ShowInfo(Localization.Common.PreventRemoveManagedOption, owner, LORDEMEXName);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Three failures are caught, each shown as a warning and logged. Native error 2 shows the
        /// system message, and any other Win32Exception shows the no-application text.
        /// InvalidOperationException, raised for example by an empty command, shows
        /// userErrorMessage or a default. Other exceptions propagate.
        /// </summary>
        public void ProcessStart(string command, LocalString userErrorMessage = null)
        {
            try
            {
                Process.Start(command);
            }
            catch (Win32Exception ex) when (ex.NativeErrorCode == 2)
            {
                ShowWarning(ex.Message);
                Tools.LogException(ex);
            }
            catch (Win32Exception ex) //No application is associated with the specified file for this operation
            {
                ShowWarning(Localization.Common.NoAppFound);
                Tools.LogException(ex);
            }
            catch (InvalidOperationException ex)
            {
                ShowWarning(userErrorMessage ?? Localization.Common.UnableToOpenLink);
                Tools.LogException(ex);
            }
        }
    }
}
