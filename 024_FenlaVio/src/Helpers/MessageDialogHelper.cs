/*
 * Shows modal message dialogs with a system icon: Inform, Warn and Error have one OK-style button,
 * while AskUserRetry and AskUserAction return true only for Retry or Yes. Each dialog is built by
 * GetCustomizedMessageBox with Cancel hidden, then shown against the given owner and disposed when
 * it closes.
 */
using System.Drawing;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using System.Windows.Forms;

namespace FenlaVio.Helpers
{
    public static class MessageDialogHelper
    {
        private static MessageDialog GetCustomizedMessageBox(IGuiContext context, Icon icon, string message, string caption)
        {
            // Cancel starts hidden; the two question helpers turn it back on.
            var messageDialog = new MessageDialog(context, message, caption)
            {
                ButtonCancel = {Visible = false},
                Image = icon.ToBitmap()
            };
            return messageDialog;
        }

        public static void Inform(IGuiContext context, Control owner, string message, string caption)
        {
            // The using block disposes the dialog after ShowDialog returns.
            using (MessageDialog messageBox = GetCustomizedMessageBox(context, SystemIcons.Information, message, caption))
            {
                messageBox.HideCancelButton();
                messageBox.ShowDialog(owner);
            }
        }

        public static void Warn(IGuiContext context, Control owner, string message, string caption)
        {
            using (MessageDialog messageBox = GetCustomizedMessageBox(context, SystemIcons.Warning, message, caption))
            {
                messageBox.HideCancelButton();
                messageBox.ShowDialog(owner);
            }
        }

        public static void Error(IGuiContext context, Control owner, string message, string caption)
        {
            using (MessageDialog messageBox = GetCustomizedMessageBox(context, SystemIcons.Error, message, caption))
            {
                messageBox.HideCancelButton();
                messageBox.ShowDialog(owner);
            }
        }

        public static bool AskUserRetry(IGuiContext context, Control owner, string message, string caption)
        {
            using (MessageDialog messageBox = GetCustomizedMessageBox(context, SystemIcons.Question, message, caption))
            {
                // Cancel is shown again so both choices are offered.
                messageBox.ButtonCancel.Visible = true;
                messageBox.SetButtons(DialogResult.Retry, DialogResult.Cancel);
                // Any result other than Retry, such as closing the window, returns false.
                return DialogResult.Retry == messageBox.ShowDialog(owner);
            }
        }

        public static bool AskUserAction(IGuiContext context, Control owner, string message, string caption)
        {
            using (MessageDialog messageBox = GetCustomizedMessageBox(context, SystemIcons.Question, message, caption))
            {
                messageBox.ButtonCancel.Visible = true;
                messageBox.SetButtons(DialogResult.Yes, DialogResult.No);
                // Any result other than Yes, including No or closing the dialog, returns false.
                return DialogResult.Yes == messageBox.ShowDialog(owner);
            }
        }
    }
}
