namespace FenlaVio.Grid.FilterControlClasses.View
{
    partial class FilterUserControl
    {
        private FilterOptionsControl filterOptionsControl;
        private DevExpress.XtraEditors.PanelControl pOptions;
        private FilterMenuControl filterMenuControl;

        private System.ComponentModel.IContainer components = null;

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
            this.pOptions = new DevExpress.XtraEditors.PanelControl();
            this.filterOptionsControl = new FilterOptionsControl();
            this.filterMenuControl = new FilterMenuControl();
            ((System.ComponentModel.ISupportInitialize)(this.pOptions)).BeginInit();
            this.pOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pOptions
            // 
            this.pOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pOptions.Controls.Add(this.filterOptionsControl);
            this.pOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pOptions.Location = new System.Drawing.Point(0, 42);
            this.pOptions.Name = "pOptions";
            this.pOptions.Size = new System.Drawing.Size(974, 81);
            this.pOptions.TabIndex = 2;
            // 
            // filterOptionsControl
            // 
            this.filterOptionsControl.AutoSize = true;
            this.filterOptionsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterOptionsControl.Location = new System.Drawing.Point(0, 0);
            this.filterOptionsControl.Name = "filterOptionsControl";
            this.filterOptionsControl.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.filterOptionsControl.Size = new System.Drawing.Size(974, 81);
            this.filterOptionsControl.TabIndex = 0;
            // 
            // filterMenuControl
            // 
            this.filterMenuControl.Appearance.BackColor = System.Drawing.Color.FromArgb(244, 247, 248);
            this.filterMenuControl.Appearance.Options.UseBackColor = true;
            this.filterMenuControl.AutoSize = true;
            this.filterMenuControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.filterMenuControl.Location = new System.Drawing.Point(0, 0);
            this.filterMenuControl.Margin = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.filterMenuControl.Name = "filterMenuControl";
            this.filterMenuControl.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.filterMenuControl.Size = new System.Drawing.Size(974, 42);
            this.filterMenuControl.TabIndex = 1;
            // 
            // FilterUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pOptions);
            this.Controls.Add(this.filterMenuControl);
            this.Name = "FilterUserControl";
            this.Size = new System.Drawing.Size(974, 123);
            ((System.ComponentModel.ISupportInitialize)(this.pOptions)).EndInit();
            this.pOptions.ResumeLayout(false);
            this.pOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
