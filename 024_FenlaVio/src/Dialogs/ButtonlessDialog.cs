/*
 * Shows a Screen inside a dialog with no button row. The constructor sets a localized title and
 * builds a GuiContext around this form and a new FormContext. It passes that context to the
 * activator to create the screen, applies the screen's dialog parameters, and hands the screen to
 * ScreenDispatcher to display in panelControl2. OnLoad centres the form on the screen.
 */
using System;
using System.ComponentModel;
using System.Threading;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Localization;
using FenlaVio.Context;
using FenlaVio.Screens.Common;

namespace FenlaVio.Dialogs
{
    public class ButtonlessDialog : BaseFormDialog
    {
        private IContainer components = null;

        public ButtonlessDialog(Func<IGuiContext, Screen> activator, IGuiContext context, LocalString title, params object[] args)
        {
            InitializeComponent();
            SetTextTitle(context.Tools.GetString(title, args));
            // FormContext receives the synchronization context of whichever thread runs this
            // constructor.
            var formContext = new FormContext(SynchronizationContext.Current);
            var guiContext = new GuiContext(context.Proxy, this, formContext, context.Tools);
            // The activator sees this dialog and the new FormContext, not the caller's, so the
            // screen it builds is bound to this form.
            Screen screen = activator(guiContext);
            SetDialogParameters(screen);
            // The factory returns the screen already built above, so the dispatcher gets that same
            // instance, paired with this dialog's own FormContext.
            ScreenDispatcher.GetInstance().SetScreen(panelControl2, () => screen, formContext, true);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base loading, so the centring uses the final form size and ignores any
            // owner.
            CenterToScreen();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize)(panelControl2)).BeginInit();
            SuspendLayout();
            // 
            // panelControl2
            // 
            panelControl2.Appearance.BackColor = System.Drawing.Color.White;
            panelControl2.Appearance.Options.UseBackColor = true;
            panelControl2.Size = new System.Drawing.Size(434, 267);
            // 
            // ButtonlessDialog
            // 
            Appearance.BackColor = System.Drawing.Color.LightGray;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(440, 322);
            CloseBox = true;
            Name = "ButtonlessDialog";
            ((ISupportInitialize)(panelControl2)).EndInit();
            ResumeLayout(false);
        }
    }
}
