/*
 * Shows modal informational, warning, error and question prompts built on MessageDialog. Every
 * method builds the dialog through GetCustomizedMessageBox, which sets the caption, the text and a
 * system icon. It then shows the dialog over the owner and disposes it when the using block ends.
 * The two ask methods show Cancel again and relabel the buttons, then turn the dialog result into
 * a bool.
 */
using System.Drawing;
using System.Windows.Forms;
using FenlaVio.Context;

namespace FenlaVio.Dialogs.Classes
{
    public static class MessageBox
    {
        private static MessageDialog GetCustomizedMessageBox(IGuiContext context, Icon icon, string message, string caption)
        {
            var mb = new MessageDialog(context, message, caption);
            // Cancel starts hidden so the informational dialogs show a single button; the ask
            // methods make it visible again.
            mb.ButtonCancel.Visible = false;
            // The system icon is converted to a bitmap because the dialog takes an image rather
            // than an icon.
            mb.Image = icon.ToBitmap();
            return mb;
        }

        public static void Inform(IGuiContext context, Control owner, string message, string caption)
        {
            using (var mb = GetCustomizedMessageBox(context, SystemIcons.Information, message, caption))
            {
                mb.HideCancelButton();
                mb.ShowDialog(owner);
            }
        }

        public static void Warn(IGuiContext context, Control owner, string message, string caption)
        {
            using (var mb = GetCustomizedMessageBox(context, SystemIcons.Warning, message, caption))
            {
                mb.HideCancelButton();
                mb.ShowDialog(owner);
            }
        }

        public static void Error(IGuiContext context, Control owner, string message, string caption)
        {
            using (var mb = GetCustomizedMessageBox(context, SystemIcons.Error, message, caption))
            {
                mb.HideCancelButton();
                mb.ShowDialog(owner);
            }
        }

        public static bool AskUserRetry(IGuiContext context, Control owner, string message, string caption)
        {
            using (var mb = GetCustomizedMessageBox(context, SystemIcons.Question, message, caption))
            {
                mb.ButtonCancel.Visible = true;
                mb.SetButtons(DialogResult.Retry, DialogResult.Cancel);
                // Only a Retry result returns true; Cancel or any other result returns false.
                return DialogResult.Retry == mb.ShowDialog(owner);
            }
        }

        public static bool AskUserAction(IGuiContext context, Control owner, string message, string caption)
        {
            using (var mb = GetCustomizedMessageBox(context, SystemIcons.Question, message, caption))
            {
                mb.ButtonCancel.Visible = true;
                mb.SetButtons(DialogResult.Yes, DialogResult.No);
                // Only Yes returns true; No or any other result, such as closing the dialog,
                // returns false.
                return DialogResult.Yes == mb.ShowDialog(owner);
            }
        }
    }
}
