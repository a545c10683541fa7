using FenlaVio.Controls;

namespace FenlaVio.Grid.FilterControlClasses.View
{
    partial class FilterMenuControl
    {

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlMenuPanel = new System.Windows.Forms.TableLayoutPanel();
            this.bCollapse = new CustomButton();
            this.bAddNewTitle = new CustomButton();
            this.tlMenuPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlMenuPanel
            // 
            this.tlMenuPanel.AutoSize = true;
            this.tlMenuPanel.BackColor = GuiSettings.SubmenuBackgroundColor;
            this.tlMenuPanel.ColumnCount = 5;
            this.tlMenuPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlMenuPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlMenuPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlMenuPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlMenuPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlMenuPanel.Controls.Add(this.bCollapse, 4, 0);
            this.tlMenuPanel.Controls.Add(this.bAddNewTitle, 3, 0);
            this.tlMenuPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlMenuPanel.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tlMenuPanel.Location = new System.Drawing.Point(0, 0);
            this.tlMenuPanel.MinimumSize = new System.Drawing.Size(0, 32);
            this.tlMenuPanel.Name = "tlMenuPanel";
            this.tlMenuPanel.RowCount = 1;
            this.tlMenuPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlMenuPanel.Size = new System.Drawing.Size(991, 32);
            this.tlMenuPanel.TabIndex = 1;
            // 
            // bCollapse
            // 
            this.bCollapse.AllowFocus = false;
            this.bCollapse.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bCollapse.Appearance.Options.UseForeColor = true;
            this.bCollapse.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bCollapse.AppearanceDisabled.Options.UseForeColor = true;
            this.bCollapse.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bCollapse.AppearanceHovered.Options.UseForeColor = true;
            this.bCollapse.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bCollapse.AppearancePressed.Options.UseForeColor = true;
            this.bCollapse.CustomStyle = CustomStyle.Invert;
            this.bCollapse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bCollapse.Image = global::FenlaVio.Properties.Resources.filterExpand;
            this.bCollapse.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.bCollapse.Location = new System.Drawing.Point(959, 3);
            this.bCollapse.Name = "bCollapse";
            this.bCollapse.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.bCollapse.Size = new System.Drawing.Size(29, 26);
            this.bCollapse.TabIndex = 1;
            this.bCollapse.Click += new System.EventHandler(this.bCollapse_Click);
            // 
            // bAddNewTitle
            // 
            this.bAddNewTitle.AllowFocus = false;
            this.bAddNewTitle.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bAddNewTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bAddNewTitle.Appearance.Options.UseFont = true;
            this.bAddNewTitle.Appearance.Options.UseForeColor = true;
            this.bAddNewTitle.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bAddNewTitle.AppearanceDisabled.Options.UseForeColor = true;
            this.bAddNewTitle.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bAddNewTitle.AppearanceHovered.Options.UseForeColor = true;
            this.bAddNewTitle.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bAddNewTitle.AppearancePressed.Options.UseForeColor = true;
            this.bAddNewTitle.CustomStyle = CustomStyle.Invert;
            this.bAddNewTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bAddNewTitle.Location = new System.Drawing.Point(720, 3);
            this.bAddNewTitle.Name = "bAddNewTitle";
            this.bAddNewTitle.MaximumSize = new System.Drawing.Size(0, 26);
            this.bAddNewTitle.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.bAddNewTitle.Size = new System.Drawing.Size(233, 26);
            this.bAddNewTitle.TabIndex = 4;
            this.bAddNewTitle.Text = "+ Create new view";
            this.bAddNewTitle.Click += new System.EventHandler(this.AddNewTitle_Click);

            // 
            // FilterMenuControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.Controls.Add(this.tlMenuPanel);
            this.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.Name = "FilterMenuControl";
            this.Size = new System.Drawing.Size(991, 32);
            this.tlMenuPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomButton bCollapse;
        private System.Windows.Forms.TableLayoutPanel tlMenuPanel;
        private CustomButton bAddNewTitle;

    }
}
