/*
 * Hosts a report filter strip with two parts: a menu control docked at the top and an options
 * panel filling the space below it. Both parts are bound to one ReportTilesViewModel, which is
 * built from the IReportFilterTileManager service. When the view model reports a new SelectedTile,
 * the options control is rebound to that tile. The control's Height follows the menu. Resize
 * messages from the menu control hide or show the options panel, and tile changes recompute the
 * height from the menu height, a fixed allowance and the options control's extended size.
 */
using ResizeType = FenlaVio.Grid.FilterControlClasses.View.ResizeType;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoMex.Reporting.Filter;
using FenlaVio.Extensions;
using FenlaVio.Helpers;
using FenlaVio.Screens.Reports.ReportFilterControlClasses.ViewModel;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;

namespace FenlaVio.Screens.Reports.ReportFilterControlClasses.View
{
    public class ReportFilterUserControl : XtraUserControl
    {
        /// <summary>
        /// Fixed allowance added to the menu height for the options area; the options control's
        /// extended size is subtracted from it.
        /// </summary>
        private const int RESTORED_OPTIONS_HEIGHT = 140;
        private ReportTilesViewModel _tilesViewModel;
        private PanelControl pMenu;
        private PanelControl pOptions;
        private ReportFilterMenuControl filterMenuControl;
        public ReportFilterOptionsControl filterOptionsControl;

        public ReportFilterUserControl()
        {
            InitializeComponent();
            this.SetDefaultBackColor();

            // In the designer, messenger registration and view-model setup are skipped, so
            // _tilesViewModel stays null there.
            if (this.IsRealDesignerMode()) return;
            Messenger.Default.Register<ResizeMessage>(this, OnResizeMessageReceived);
            SetContext(ServiceContainer.Default.GetService<IReportFilterTileManager>());
        }

        private void SetContext(IReportFilterTileManager filterTileManager)
        {
            _tilesViewModel = new ReportTilesViewModel(filterTileManager);
            // The handler is attached before the child controls are bound, and the options control
            // starts on the tile that is already selected.
            _tilesViewModel.PropertyChanged += TilesViewModel_PropertyChanged;
            filterMenuControl.SetContext(_tilesViewModel);
            filterOptionsControl.SetContext(_tilesViewModel.SelectedTile);
        }
        
        private void TilesViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Update the ReportFilterOptions control
            if (e.PropertyName != nameof(ReportTilesViewModel.SelectedTile))
                return;
            filterOptionsControl.SetContext(_tilesViewModel.SelectedTile);

            // Form must be resized according to the height of the Options control
            if (pOptions.Visible)
            {
                // For example, a 42-pixel menu and an extended size of 27 give 42 + 140 - 27 =
                // 155; while the options panel is hidden, the height is left alone.
                Height = filterMenuControl.Height + 
                  RESTORED_OPTIONS_HEIGHT - filterOptionsControl.GetExtendedSize();
            }
        }

        private void OnResizeMessageReceived(ResizeMessage resizeMessage)
        {
            // A null message, or one sent by anything other than the menu control, is ignored,
            // which is what makes the cast to Control below valid.
            if (!(resizeMessage?.Sender is ReportFilterMenuControl) )
                return;

            switch (resizeMessage.ResizeType)
            {
                case ResizeType.Collapse:
                    pOptions.Visible = false;
                    // A hidden control keeps its size, so subtracting pOptions.Height removes the
                    // space it filled.
                    Height -= pOptions.Height;
                    break;
                case ResizeType.Expand:
                    pOptions.Visible = true;
                    Height = ((Control)resizeMessage.Sender).Height +
                        RESTORED_OPTIONS_HEIGHT - filterOptionsControl.GetExtendedSize();
                    break;
                // None recomputes the height without changing whether the options panel is shown.
                case ResizeType.None:
                    Height = ((Control)resizeMessage.Sender).Height + 
                        RESTORED_OPTIONS_HEIGHT - filterOptionsControl.GetExtendedSize();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("resizeMessage");
            }
        }


        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.pMenu = new DevExpress.XtraEditors.PanelControl();
            this.pOptions = new DevExpress.XtraEditors.PanelControl();
            this.filterOptionsControl = new FenlaVio.Screens.Reports.ReportFilterControlClasses.View.ReportFilterOptionsControl();
            this.filterMenuControl = new FenlaVio.Screens.Reports.ReportFilterControlClasses.View.ReportFilterMenuControl();
            ((System.ComponentModel.ISupportInitialize)(this.pMenu)).BeginInit();
            this.pMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pOptions)).BeginInit();
            this.pOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pMenu
            // 
            this.pMenu.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(248)))));
            this.pMenu.Appearance.Options.UseBackColor = true;
            this.pMenu.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pMenu.Controls.Add(this.pOptions);
            this.pMenu.Controls.Add(this.filterMenuControl);
            this.pMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMenu.Location = new System.Drawing.Point(0, 0);
            this.pMenu.Name = "pMenu";
            this.pMenu.Size = new System.Drawing.Size(920, 155);
            this.pMenu.TabIndex = 0;
            // 
            // pOptions
            // 
            this.pOptions.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(248)))));
            this.pOptions.Appearance.Options.UseBackColor = true;
            this.pOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pOptions.Controls.Add(this.filterOptionsControl);
            this.pOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pOptions.Location = new System.Drawing.Point(0, 42);
            this.pOptions.Name = "pOptions";
            this.pOptions.Size = new System.Drawing.Size(920, 113);
            this.pOptions.TabIndex = 2;
            // 
            // filterOptionsControl
            // 
            this.filterOptionsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.filterOptionsControl.Appearance.Options.UseFont = true;
            this.filterOptionsControl.AutoSize = true;
            this.filterOptionsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterOptionsControl.Location = new System.Drawing.Point(0, 0);
            this.filterOptionsControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.filterOptionsControl.Name = "filterOptionsControl";
            this.filterOptionsControl.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.filterOptionsControl.Size = new System.Drawing.Size(920, 113);
            this.filterOptionsControl.TabIndex = 0;
            // 
            // filterMenuControl
            // 
            this.filterMenuControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.filterMenuControl.Appearance.Options.UseFont = true;
            this.filterMenuControl.AutoSize = true;
            this.filterMenuControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.filterMenuControl.Location = new System.Drawing.Point(0, 0);
            this.filterMenuControl.Margin = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.filterMenuControl.Name = "filterMenuControl";
            this.filterMenuControl.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.filterMenuControl.Size = new System.Drawing.Size(920, 42);
            this.filterMenuControl.TabIndex = 1;
            // 
            // ReportFilterUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(248)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pMenu);
            this.Name = "ReportFilterUserControl";
            this.Size = new System.Drawing.Size(920, 155);
            ((System.ComponentModel.ISupportInitialize)(this.pMenu)).EndInit();
            this.pMenu.ResumeLayout(false);
            this.pMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pOptions)).EndInit();
            this.pOptions.ResumeLayout(false);
            this.pOptions.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
