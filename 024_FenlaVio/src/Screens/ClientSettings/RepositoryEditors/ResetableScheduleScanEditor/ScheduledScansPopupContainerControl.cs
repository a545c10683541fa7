/*
 * Hosts a ScheduledScansControl inside a DevExpress popup container so a popup editor can show and
 * edit a computer's scheduled scan settings. The constructor builds the layout, creates the inner
 * control with save and discard callbacks, and has ScreenDispatcher place it in the pMain panel.
 * Get and set calls pass straight through to the inner control. Saving or discarding closes the
 * owning editor's popup.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using FenlaVio.Screens.Common;
using FenlaVio.Context;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor
{
    /// <summary>
    /// Implements a DevExpress specific container control that can be displayed
    /// as a popup. Such controls must inherit from the DevExpress PopupContainerControl.
    /// </summary>
    internal class ScheduledScansPopupContainerControl : PopupContainerControl
    {
        #region Private Members
        private readonly ScheduledScansControl _scheduledScansControl;
        private BindingSource whiteGridEntryBindingSource;
        private PanelControl pMain;
        private IContainer components = null;
        #endregion

        #region Constructors
        public ScheduledScansPopupContainerControl(IGuiContext context, List<ScheduledScanSettings> scheduledScans)
        {
            // Must run first, because pMain is created here and SetScreen below needs it as the
            // host panel.
            InitializeComponent();

            //Initialize the core screen:
            _scheduledScansControl = new ScheduledScansControl(context, scheduledScans, SaveScans, DiscardChanges);
            // The factory lambda returns the instance built just above, so later get and set calls
            // reach the control that is on screen.
            ScreenDispatcher.GetInstance().SetScreen(pMain, () => _scheduledScansControl, context.FormContext, true);
        }
        #endregion

        #region Methods 
        /// <summary>
        /// Sets the scheduled scans of a computer.
        /// </summary>
        /// <param name="scans"></param>
        public void SetScheduledScans(List<ScheduledScanSettings> scans)
        {
            _scheduledScansControl.SetScheduledScans(scans);
        }

        /// <summary>
        /// Gets the scheduled scans of a computer.
        /// </summary>
        public List<ScheduledScanSettings> GetScheduledScan()
        {
            return _scheduledScansControl.GetScheduledScans();
        }

        /// <summary>
        /// OwnerEdit must be a PopupBaseEdit, so this works only while the popup is attached to
        /// such an editor.
        /// </summary>
        private void SaveScans()
        {
            ((PopupBaseEdit)OwnerEdit).ClosePopup();
        }

        /// <summary>
        /// CancelPopup closes the popup through DevExpress's cancel path, unlike ClosePopup in
        /// SaveScans.
        /// </summary>
        private void DiscardChanges()
        {
            ((PopupBaseEdit)OwnerEdit).CancelPopup();
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 700x400 panel fills the control and hosts the inner screen, and the container cannot
        /// shrink below 300x150.
        /// </summary>
        private void InitializeComponent()
        {
            this.whiteGridEntryBindingSource = new BindingSource();
            this.pMain = new PanelControl();
            ((ISupportInitialize)(this.whiteGridEntryBindingSource)).BeginInit();
            ((ISupportInitialize)(this.pMain)).BeginInit();
            this.SuspendLayout();
            // 
            // whiteGridEntryBindingSource
            // 
            this.whiteGridEntryBindingSource.DataSource = typeof(WhiteGridEntry);
            // 
            // pMain
            // 
            this.pMain.BorderStyle = BorderStyles.NoBorder;
            this.pMain.Dock = DockStyle.Fill;
            this.pMain.Location = new Point(0, 0);
            this.pMain.Name = "pMain";
            this.pMain.Size = new Size(700, 400);
            this.pMain.TabIndex = 0;
            // 
            // ScheduledScansPopupContainerControl
            // 
            this.Appearance.BackColor = Color.White;
            this.Appearance.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.ForeColor = Color.FromArgb(44, 91, 135);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.BackgroundImageLayout = ImageLayout.None;
            this.Controls.Add(this.pMain);
            this.LookAndFeel.Style = LookAndFeelStyle.Skin;
            this.LookAndFeel.UseDefaultLookAndFeel = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MinimumSize = new Size(300, 150);
            this.Name = "WhitelistScreen";
            this.Size = new Size(700, 400);
            ((ISupportInitialize)(this.whiteGridEntryBindingSource)).EndInit();
            ((ISupportInitialize)(this.pMain)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
