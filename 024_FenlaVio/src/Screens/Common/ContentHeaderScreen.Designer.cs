namespace FenlaVio.Screens.Common
{
    internal sealed partial class ContentHeaderScreen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (ContentHeaderScreen));
            _lblTitle = new DevExpress.XtraEditors.LabelControl();
            _lblDescription = new DevExpress.XtraEditors.LabelControl();
            SuspendLayout();
            // 
            // _lblTitle
            // 
            _lblTitle.Appearance.Font = new System.Drawing.Font("Segoe UI", 22.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            _lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            _lblTitle.Location = new System.Drawing.Point(5, 5);
            _lblTitle.Name = "_lblTitle";
            _lblTitle.Size = new System.Drawing.Size(129, 30);
            _lblTitle.TabIndex = 0;
            _lblTitle.Text = "LgGmjWjaqQ";
            _lblTitle.Visible = false;
            // 
            // _lblDescription
            // 
            _lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            _lblDescription.Location = new System.Drawing.Point(5, 35);
            _lblDescription.Name = "_lblDescription";
            _lblDescription.Padding = new System.Windows.Forms.Padding(20, 5, 0, 0);
            _lblDescription.Size = new System.Drawing.Size(1359, 18);
            _lblDescription.TabIndex = 0;
            _lblDescription.Text = resources.GetString("_lblDescription.Text");
            _lblDescription.Visible = false;
            // 
            // ContentHeaderScreen
            // 
            Appearance.BackColor=System.Drawing.Color.White;
            Appearance.Font=new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            Appearance.Options.UseBackColor=true;
            Appearance.Options.UseFont=true;
            AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImageLayout=System.Windows.Forms.ImageLayout.Stretch;
            Controls.Add(_lblDescription);
            Controls.Add(_lblTitle);
            Name="ContentHeaderScreen";
            Padding=new System.Windows.Forms.Padding(5, 5, 0, 0);
            Size=new System.Drawing.Size(1058, 696);
            ResumeLayout(false);
            PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl _lblTitle;
        private DevExpress.XtraEditors.LabelControl _lblDescription;

        #endregion
    }
}
