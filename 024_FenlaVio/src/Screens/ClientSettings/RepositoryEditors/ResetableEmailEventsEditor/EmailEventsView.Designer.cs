using BranoMex.Common;
using FenlaVio.Context;
using DevExpress.XtraLayout.Utils;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableEmailEventsEditor
{
    partial class EmailEventsView
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lcMain = new DevExpress.XtraLayout.LayoutControl();
            this.tlEvents = new DevExpress.XtraTreeList.TreeList();
            this.tlColVisibleName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lcgMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciEvents = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).BeginInit();
            this.lcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEvents)).BeginInit();
            this.SuspendLayout();
            // 
            // lcMain
            // 
            this.lcMain.Controls.Add(this.tlEvents);
            this.lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcMain.Location = new System.Drawing.Point(0, 0);
            this.lcMain.Name = "lcMain";
            this.lcMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(529, 176, 450, 400);
            this.lcMain.Root = this.lcgMain;
            this.lcMain.Size = new System.Drawing.Size(482, 455);
            this.lcMain.TabIndex = 0;
            this.lcMain.Text = "layoutControl1";
            // 
            // tlEvents
            // 
            this.tlEvents.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.tlEvents.Appearance.Empty.Options.UseBackColor = true;
            this.tlEvents.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.tlEvents.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tlEvents.Appearance.FocusedRow.BackColor = System.Drawing.Color.White;
            this.tlEvents.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlEvents.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.tlEvents.Appearance.Row.Options.UseBackColor = true;
            this.tlEvents.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlColVisibleName});
            this.tlEvents.Location = new System.Drawing.Point(20, 42);
            this.tlEvents.Name = "tlEvents";
            this.tlEvents.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.tlEvents.OptionsBehavior.Editable = false;
            this.tlEvents.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFocus;
            this.tlEvents.OptionsView.ShowCheckBoxes = true;
            this.tlEvents.OptionsView.ShowIndicator = false;
            this.tlEvents.Size = new System.Drawing.Size(442, 393);
            this.tlEvents.TabIndex = 9;
            this.tlEvents.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.Events_BeforeCheckNode);
            // 
            // tlColVisibleName
            // 
            this.tlColVisibleName.Caption = "Event name";
            this.tlColVisibleName.FieldName = "VisibleName";
            this.tlColVisibleName.MinWidth = 34;
            this.tlColVisibleName.Name = "tlColVisibleName";
            this.tlColVisibleName.OptionsColumn.AllowEdit = false;
            this.tlColVisibleName.Visible = true;
            this.tlColVisibleName.VisibleIndex = 0;
            this.tlColVisibleName.Width = 93;
            // 
            // lcgMain
            // 
            this.lcgMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgMain.GroupBordersVisible = false;
            this.lcgMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciEvents} );
            this.lcgMain.Location = new System.Drawing.Point(0, 0);
            this.lcgMain.Name = "Root";
            this.lcgMain.Size = new System.Drawing.Size(482, 455);
            this.lcgMain.TextVisible = false;
            // 
            // lciEvents
            // 
            this.lciEvents.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciEvents.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lciEvents.AppearanceItemCaption.Options.UseFont = true;
            this.lciEvents.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciEvents.Control = this.tlEvents;
            this.lciEvents.Location = new System.Drawing.Point(0, 0);
            this.lciEvents.Name = "lciEvents";
            this.lciEvents.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciEvents.Size = new System.Drawing.Size(462, 435);
            this.lciEvents.Text = "Events:";
            this.lciEvents.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciEvents.TextSize = new System.Drawing.Size(43, 19);
            // 
            // EmailEventsView
            //
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.lcMain);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MinimumSize = new System.Drawing.Size(300, 150);
            this.Name = "EmailEventsView";
            this.Size = new System.Drawing.Size(482, 455);
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).EndInit();
            this.lcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEvents)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl lcMain;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMain;
        private DevExpress.XtraTreeList.TreeList tlEvents;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlColVisibleName;
        private DevExpress.XtraLayout.LayoutControlItem lciEvents;

    }
}
