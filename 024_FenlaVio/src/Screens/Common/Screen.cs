/*
 * Base control for screens: it sets a white, double-buffered look, keeps the GUI context and its
 * tools, and defines the lifecycle hooks a host calls. Activate runs LoadLanguage, LoadData and
 * OnActivate in that order. Deactivate, Close and Check each call their own protected hook. The
 * max/min boxes and best-size setters also raise a Changed flag, so a host can tell whether a
 * screen asked for them. There are also helpers that write a configuration entry and save it, and
 * F1 opens help for the focused control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenlaVio.Context;
using FenlaVio.Helpers;
using Gui.Controls.DataTypes;
using FenlaVio.Services;
using BranoMex.Common;
using BranoMex.Contracts;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace FenlaVio.Screens.Common
{
    public class Screen : XtraUserControl, IScreen
    {
        #region Properties

        /// <summary>
        /// Set only through SetScrollHelper, which also turns on wheel scrolling. Dispose turns it
        /// off again.
        /// </summary>
        protected ScrollHelper ScrollHelper { get; private set; }

        public IGuiContext GuiContext           { get; }
        protected IApplicationTools Tools       { get; }
        public ScreenController ScreenController { get; protected set; }

        [Browsable(false)]
        public Control AsControl                => this;
        [Browsable(false)]
        public virtual Control FirstControl     => null;
        public bool IsResizable                 { get; protected set; }

        private bool _isMaxMinBoxesVisible;
        public bool IsMaxMinBoxesChanged        { get; private set; }

        public bool IsMaxMinBoxesVisible
        {
            get => _isMaxMinBoxesVisible;
            protected set
            {
                // Set on every assignment, even when the value is unchanged, and never cleared in
                // this class.
                IsMaxMinBoxesChanged   = true;
                _isMaxMinBoxesVisible = value;
            }
        }

        private Size _bestSize;
        public bool IsBestSizeChanged { get; private set; }
        public Size BestSize
        {
            get => _bestSize;
            private set
            {
                // Same pattern as IsMaxMinBoxesChanged. SetBestSize is the only writer.
                IsBestSizeChanged = true;
                _bestSize = value;
            }
        }

        protected bool IsResizing;

        private System.ComponentModel.IContainer components = null;

        #endregion
        #region Constructors

        /// <summary>
        /// Leaves GuiContext and Tools null. GetTitle, GetDescription and the configuration helpers
        /// therefore need an instance built with a context.
        /// </summary>
        public Screen() {
            InitializeComponent();
            DoubleBuffered = true;
            BackColor = Color.White;
            Appearance.BackColor = Color.White;
            Appearance.Options.UseBackColor = true;
        }

        /// <summary>
        /// Chains to the parameterless constructor for InitializeComponent, then applies the same
        /// styling again.
        /// </summary>
        protected Screen( IGuiContext guiContext ) : this()
        {
            Contract.NotNull(new { guiContext });
            GuiContext = guiContext;
            Tools = guiContext.Tools;
            BackColor = Color.White;
            Appearance.BackColor = Color.White;
            Appearance.Options.UseBackColor = true;
            DoubleBuffered = true;
        }

        protected Screen( IGuiContext guiContext, ScreenController screenController ) : this( guiContext )
        {
            ScreenController = screenController;
        }

        #endregion

        protected void SetScrollHelper( ScrollHelper scrollHelper )
        {
            ScrollHelper = scrollHelper;
            ScrollHelper.EnableScrollOnMouseWheel();
        }

        protected void ClearFormDefaultButtons()
        {
            var form = FindForm();
            if (form == null)
                return;

            form.CancelButton = null;
            form.AcceptButton = null;
        }

        #region Screen events

        protected virtual void LoadData() {
        }

        protected virtual void LoadLanguage() {
        }

        public void ReloadLanguage() {
            // Only direct children that are Screens get LoadLanguage. Their own child screens are
            // not reached, because ReloadLanguage is not called on them.
            foreach (var child in Controls) {
                (child as Screen)?.LoadLanguage();
            }

            LoadLanguage();
        }

        protected virtual void OnClose() {
        }

        protected virtual void OnActivate() {
        }

        protected virtual void OnDeactivate() {
        }

        protected virtual void OnCheck( CancelEventArgs args ) {
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) {
            if (keyData == System.Windows.Forms.Keys.F1) {
                // The help service's result becomes the key-handling result. Every key other than
                // F1 goes through the default processing.
                return ServiceContainer.Default.GetService<IHelpService>().ShowHelp(ActiveControl);
            } else {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        public void Close() {
            OnClose();
        }

        public virtual string GetTitle() {
            return GuiContext.GetScreenTitle( GetType() );
        }

        public virtual string GetDescription() {
            return GuiContext.GetScreenDescription( GetType() );
        }

        public void Activate() {
            // A disposed screen is skipped. Otherwise language loads before data, and data before
            // OnActivate.
            if ( IsDisposed ) 
                return;

            LoadLanguage();
            LoadData();
            OnActivate();
        }

        protected override void OnLoad( EventArgs e ) {
            base.OnLoad( e );
            Controls.ApplyControlsStyle();
        }

        public void Deactivate() {
            OnDeactivate();
        }

        /// <summary>
        /// An OnCheck override vetoes by setting Cancel. With no veto Check returns true.
        /// </summary>
        public bool Check() {
            var args = new CancelEventArgs();
            OnCheck( args );
            return !args.Cancel;
        }

        #endregion

        #region Configuration help routines

        protected void SaveApplicationConfiguration(BranoMex.Entities.Db.Config.ApplicationConfigEntry entry, string value) {
            // Only ConnectionException is caught and logged. Any other exception reaches the
            // caller.
            try {
                var config = GuiContext.Proxy.ApplicationConfiguration;
                config[entry].Value = value;
                
                GuiContext.Proxy.SaveApplicationConfiguration();
            } catch (BranoMex.Client.ConnectionException exc) {
                GuiContext.TryLogException(exc);
            }
        }

        /// <summary>
        /// Has no catch, unlike SaveApplicationConfiguration, so every save failure propagates.
        /// </summary>
        protected void SaveUserConfiguration(BranoMex.Entities.Db.Config.EnterpriseUserConfigEntry entry, string value) {
            var config = GuiContext.Proxy.UserConfiguration;
            config[entry].Value = value;
            GuiContext.Proxy.SaveUserConfiguration();
        }

        public void SetBestSize(int width,
            int height)
        {
            BestSize = new Size(width, height);
        }

        #endregion

        #region Designer code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                // Pairs with EnableScrollOnMouseWheel in SetScrollHelper.
                ScrollHelper?.DisableScrollOnMouseWheel();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Screen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "Screen";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
