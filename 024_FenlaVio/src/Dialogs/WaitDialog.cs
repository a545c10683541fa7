using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BranoMex.Contracts;
using BranoMex.Localization;
using FenlaVio.Context;
using FenlaVio.Controls;

namespace FenlaVio.Dialogs
{
    /// <summary>
    /// Runs an action on a worker thread while a modal "please wait" dialog is shown. The event
    /// handed to the action is set when the user cancels the wait; the dialog then closes at once
    /// and the action is left to end on its own (so the event is not disposed with the dialog).
    /// </summary>
    public sealed class WaitDialog : BaseFormDialog
    {
        private readonly Action<ManualResetEvent> _action;
        private readonly ManualResetEvent _cancelEvent = new ManualResetEvent(false);
        private readonly LoadingCircle _loadingCircle;
        private readonly CustomButton _bCancel;
        private Exception _exception;

        private WaitDialog(IGuiContext context, LocalString title, Action<ManualResetEvent> action)
        {
            _action = action;
            SetTextTitle(context.Tools.GetString(title));
            ClientSize = new Size(360, 170);
            ShowInTaskbar = false;
            Appearance.BackColor = Color.LightGray;
            Appearance.Options.UseBackColor = true;
            panelControl2.Appearance.BackColor = Color.White;
            panelControl2.Appearance.Options.UseBackColor = true;

            _loadingCircle = new LoadingCircle
            {
                Color = GuiSettings.BlueBorderColor,
                NumberSpoke = 12,
                SpokeThickness = 3,
                InnerCircleRadius = 8,
                OuterCircleRadius = 14,
                RotationSpeed = 1200,
                Size = new Size(40, 40),
                Location = new Point((panelControl2.Width - 40) / 2, 15),
                Anchor = AnchorStyles.Top
            };
            _bCancel = new CustomButton
            {
                CustomStyle = CustomStyle.Invert,
                Text = context.Tools.GetString(Localization.Common.Cancel),
                Size = new Size(110, 30),
                Location = new Point((panelControl2.Width - 110) / 2, 70),
                Anchor = AnchorStyles.Top,
                DialogResult = DialogResult.Cancel
            };
            _bCancel.Click += (s, e) => _cancelEvent.Set();
            panelControl2.Controls.Add(_loadingCircle);
            panelControl2.Controls.Add(_bCancel);
            CancelButton = _bCancel;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            _loadingCircle.Active = true;
            var worker = new Thread(Run) { IsBackground = true, Name = "WaitDialog" };
            worker.Start();
        }

        private void Run()
        {
            try
            {
                _action(_cancelEvent);
            }
            catch (Exception exception)
            {
                _exception = exception;
            }

            if (_cancelEvent.WaitOne(0))
                return;
            try
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    if (_cancelEvent.WaitOne(0))
                        return;
                    DialogResult = _exception == null ? DialogResult.OK : DialogResult.Abort;
                });
            }
            catch (Exception exception) when (exception is InvalidOperationException || exception is ObjectDisposedException)
            {
                // The dialog was already closed.
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel)
                _cancelEvent.Set();
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Shows the dialog until the action ends (OK), fails (Abort) or the user cancels (Cancel).
        /// A failure is logged; with showError it is also shown, in the words errorMessage gives
        /// for it, or else its own message.
        /// </summary>
        public static DialogResult Show(LocalString title, Action<ManualResetEvent> action, IGuiContext context,
            bool showError = false, Func<IApplicationTools, Exception, string> errorMessage = null)
        {
            var owner = context.Form;
            if (owner != null && owner.InvokeRequired)
            {
                var result = DialogResult.None;
                owner.Invoke((MethodInvoker)(() => result = Show(title, action, context, showError, errorMessage)));
                return result;
            }

            using (var dialog = new WaitDialog(context, title, action))
            {
                var result = owner != null && !owner.IsDisposed ? dialog.ShowDialog(owner) : dialog.ShowDialog();
                if (result == DialogResult.Cancel || dialog._exception == null)
                    return result;

                context.TryLogException(dialog._exception);
                if (showError)
                    context.ShowError(errorMessage != null ? errorMessage(context.Tools, dialog._exception) : dialog._exception.Message);
                return DialogResult.Abort;
            }
        }
    }
}
