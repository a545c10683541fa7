namespace FenlaVio.Screens
{
    partial class LogMonitorScreen
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip _cmsMain;
        private System.Windows.Forms.ToolStripMenuItem _tsmiCopy;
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._cmsMain = new System.Windows.Forms.ContextMenuStrip();
            this._tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.timer = new System.Windows.Forms.Timer();
            this._lvLogs = new DevExpress.XtraTreeList.TreeList();
            this._Type = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._Time = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._Message = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._Details = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._cmsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._lvLogs)).BeginInit();
            this.SuspendLayout();
            // 
            // _cmsMain
            // 
            this._cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiCopy});
            this._cmsMain.Name = "_cmsMain";
            this._cmsMain.Size = new System.Drawing.Size(103, 26);
            // 
            // _tsmiCopy
            // 
            this._tsmiCopy.Name = "_tsmiCopy";
            this._tsmiCopy.Size = new System.Drawing.Size(102, 22);
            this._tsmiCopy.Text = "Copy";
            this._tsmiCopy.Click += new System.EventHandler(this._tsmiCopy_Click);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            // 
            // _lvLogs
            // 
            this._lvLogs.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._Type,
            this._Time,
            this._Message,
            this._Details});
            this._lvLogs.Cursor = System.Windows.Forms.Cursors.Default;
            this._lvLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lvLogs.Location = new System.Drawing.Point(0, 0);
            this._lvLogs.LookAndFeel.SkinName = "TorteTec";
            this._lvLogs.Name = "_lvLogs";
            this._lvLogs.Size = new System.Drawing.Size(700, 600);
            this._lvLogs.TabIndex = 1;
            // 
            // _Type
            // 
            this._Type.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._Type.AppearanceCell.Options.UseFont = true;
            this._Type.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this._Type.AppearanceHeader.Options.UseFont = true;
            this._Type.Caption = "Type";
            this._Type.FieldName = "LogType";
            this._Type.Format.FormatString = "G";
            this._Type.Name = "_Type";
            this._Type.OptionsColumn.AllowEdit = false;
            this._Type.OptionsColumn.AllowMove = false;
            this._Type.OptionsColumn.AllowMoveToCustomizationForm = false;
            this._Type.OptionsColumn.FixedWidth = true;
            this._Type.Visible = true;
            this._Type.VisibleIndex = 0;
            this._Type.Width = 77;
            // 
            // _Time
            // 
            this._Time.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this._Time.AppearanceCell.Options.UseFont = true;
            this._Time.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this._Time.AppearanceHeader.Options.UseFont = true;
            this._Time.Caption = "Time";
            this._Time.FieldName = "Time";
            this._Time.Format.FormatString = "G";
            this._Time.Name = "_Time";
            this._Time.OptionsColumn.AllowEdit = false;
            this._Time.OptionsColumn.AllowMove = false;
            this._Time.OptionsColumn.AllowMoveToCustomizationForm = false;
            this._Time.OptionsColumn.FixedWidth = true;
            this._Time.OptionsColumn.ShowInCustomizationForm = false;
            this._Time.OptionsColumn.ShowInExpressionEditor = false;
            this._Time.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedCell;
            this._Time.Visible = true;
            this._Time.VisibleIndex = 1;
            this._Time.Width = 120;
            // 
            // _Message
            // 
            this._Message.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this._Message.AppearanceCell.Options.UseFont = true;
            this._Message.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this._Message.AppearanceHeader.Options.UseFont = true;
            this._Message.Caption = "Message";
            this._Message.FieldName = "Message";
            this._Message.Name = "_Message";
            this._Message.OptionsColumn.AllowEdit = false;
            this._Message.OptionsColumn.AllowMove = false;
            this._Message.OptionsColumn.AllowMoveToCustomizationForm = false;
            this._Message.OptionsColumn.ShowInCustomizationForm = false;
            this._Message.OptionsColumn.ShowInExpressionEditor = false;
            this._Message.Visible = true;
            this._Message.VisibleIndex = 2;
            this._Message.Width = 528;
            // 
            // _Details
            // 
            this._Details.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this._Details.AppearanceCell.Options.UseFont = true;
            this._Details.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this._Details.AppearanceHeader.Options.UseFont = true;
            this._Details.Caption = "Details";
            this._Details.FieldName = "Details";
            this._Details.Name = "_Details";
            this._Details.OptionsColumn.AllowMove = false;
            this._Details.OptionsColumn.AllowMoveToCustomizationForm = false;
            this._Details.OptionsColumn.AllowSize = false;
            this._Details.OptionsColumn.AllowSort = false;
            this._Details.OptionsColumn.FixedWidth = true;
            this._Details.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this._Details.Visible = true;
            this._Details.VisibleIndex = 3;
            // 
            // LogMonitorScreen
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lvLogs);
            this.Name = "LogMonitorScreen";
            this.Size = new System.Drawing.Size(700, 600);
            this._cmsMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._lvLogs)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer;
        private DevExpress.XtraTreeList.TreeList _lvLogs;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _Type;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _Time;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _Message;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _Details;


    }
}
