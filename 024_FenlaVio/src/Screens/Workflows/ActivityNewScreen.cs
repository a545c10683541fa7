/*
 * Hosts a content screen produced by a factory and delegates validation, title and description to
 * it. LoadData builds the content screen and hands it to ScreenDispatcher to show inside this
 * screen. OnClose releases that dispatcher slot again.
 */
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using DevExpress.Data.Filtering;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenlaVio.Screens.Workflows
{
    internal sealed class ActivityNewScreen : Screen
    {
        /// <summary>
        /// Called on every LoadData, so each load replaces the previous content screen with a new
        /// one.
        /// </summary>
        private readonly Func<Screen> _buildContentScreen;

        /// <summary>
        /// Stays null until LoadData runs, and OnCheck skips validation while it is null.
        /// </summary>
        private Screen _contentScreen;

        public ActivityNewScreen(Workflow.WorkflowManager manager, Func<Screen> buildContentScreen)
            : base(manager.GuiContext)
        {
            BranoMex.Common.Contract.NotNull(new { manager });

            InitializeComponent();

            _buildContentScreen = buildContentScreen;
        }

        protected override void OnCheck(CancelEventArgs args)
        {
            base.OnCheck(args);

            if (_contentScreen != null)
            {
                // The content screen's result replaces whatever value base.OnCheck left in
                // args.Cancel.
                args.Cancel = !_contentScreen.Check();
            }
        }

        protected override void LoadData()
        {
            _contentScreen = _buildContentScreen();
            // The lambda reads the field when it is invoked, not when it is passed.
            ScreenDispatcher.GetInstance().SetScreen(this, () => _contentScreen, GuiContext.FormContext, true);
        }

        protected override void OnClose()
        {
            base.OnClose();

            // Frees the slot claimed by SetScreen in LoadData.
            ScreenDispatcher.GetInstance().Release(this, GuiContext.FormContext);

            ClearFormDefaultButtons();
        }

        public override string GetTitle()
        {
            // Requires LoadData to have run first, because _contentScreen is null before that.
            return _contentScreen.GetTitle();
        }

        public override string GetDescription()
        {
            return _contentScreen.GetDescription();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Komponenta Windows Form Designer

        private IContainer components = null;

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // Appearance
            // 
            Appearance.BackColor = Color.White;
            Appearance.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "ActivityNewScreen";
            Size = new Size(500, 400);
            ResumeLayout(false);
        }

        #endregion Komponenta Windows Form Designer
    }
}
