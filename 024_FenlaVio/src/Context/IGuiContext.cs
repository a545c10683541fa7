/*
 * Defines the UI services that screens use: proxy, tools, owning form and its synchronization
 * wrapper, product names, screen titles and descriptions, guarded execution, message and question
 * dialogs, marshalled GUI changes, a managed-item check and process start.
 */
using System;
using System.Windows.Forms;
using BranoMex.Client;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Localization;

namespace FenlaVio.Context
{
    public interface IGuiContext
    {
        BranoMex.Client.Proxy Proxy { get; }
        GuiTools Tools { get; }
        Form Form { get; }
        FormContext FormContext { get; }

        string LORDEMEXName { get; }
        string EAMName { get; }
        string CompanyShortName { get; }        
        
        string GetScreenTitle(Type type);
        string GetScreenDescription(Type type);
        /// <summary>
        /// Every handling parameter is optional; in GuiContext, Try(action) alone only logs an
        /// exception, except in the empty-password and unauthorized cases.
        /// </summary>
        void Try(Action action, LocalString message = null, Action<Exception> onCatch = null, Action onFinally = null, bool showErrorMessage = false);
        void LogAndShowError(Exception exception, LocalString message = null, params object[] args);
        void ShowError(LocalString message, params object[] args);
        void ShowError(string message);
        void ShowInfo(LocalString message, Control owner = null, params object[] args);
        void ShowWarning(LocalString message, params object[] args);
        void ShowWarning(string message);
        bool AskUserAction(LocalString message, params object[] args);
        bool AskUserAction(LocalString message, LocalString caption, params object[] args);
        bool AskUserAction(Control parentControl, LocalString message, LocalString caption, params object[] args);
        bool AskUserRetry(LocalString message, params object[] args);
        void TryLogException(Exception exception);
        void ChangeGuiControls(Action<object> action, object args = null);
        bool CheckForManaged(IManaged managed, Control owner);
        void ProcessStart(string process, LocalString invalidOperationMessage = null);
    }
}
