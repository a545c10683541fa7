using FenlaVio.Controls;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.RuleTemplatesListEditor
{
  partial class RuleTemplatesListContainerControl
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
            this.pButtons = new DevExpress.XtraEditors.PanelControl();
            this.pMain = new DevExpress.XtraEditors.PanelControl();
            this.bCancel = new FenlaVio.Controls.CustomButton();
            this.bSave = new FenlaVio.Controls.CustomButton();
            ((System.ComponentModel.ISupportInitialize)(this.pButtons)).BeginInit();
            this.pButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pButtons
            // 
            this.pButtons.Appearance.BackColor = System.Drawing.Color.White;
            this.pButtons.Appearance.Options.UseBackColor = true;
            this.pButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pButtons.Controls.Add(this.bCancel);
            this.pButtons.Controls.Add(this.bSave);
            this.pButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pButtons.Location = new System.Drawing.Point(0, 445);
            this.pButtons.Name = "pButtons";
            this.pButtons.Size = new System.Drawing.Size(650, 55);
            this.pButtons.TabIndex = 0;
            // 
            // pMain
            // 
            this.pMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pMain.Appearance.BackColor = System.Drawing.Color.White;
            this.pMain.Appearance.Options.UseBackColor = true;
            this.pMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pMain.Location = new System.Drawing.Point(3, 3);
            this.pMain.Name = "pMain";
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.TabIndex = 1;
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bCancel.Appearance.Options.UseFont = true;
            this.bCancel.Appearance.Options.UseForeColor = true;
            this.bCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.bCancel.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bCancel.AppearanceHovered.Options.UseForeColor = true;
            this.bCancel.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bCancel.AppearancePressed.Options.UseForeColor = true;
            this.bCancel.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bCancel.Location = new System.Drawing.Point(565, 21);
            this.bCancel.LookAndFeel.SkinName = "TorteTec";
            this.bCancel.MinimumSize = new System.Drawing.Size(120, 34);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(120, 34);
            this.bCancel.TabIndex = 1;
            this.bCancel.Text = "Cancel";
            this.bCancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bSave.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bSave.Appearance.Options.UseFont = true;
            this.bSave.Appearance.Options.UseForeColor = true;
            this.bSave.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bSave.AppearanceDisabled.Options.UseForeColor = true;
            this.bSave.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bSave.AppearanceHovered.Options.UseForeColor = true;
            this.bSave.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bSave.AppearancePressed.Options.UseForeColor = true;
            this.bSave.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bSave.Location = new System.Drawing.Point(484, 21);
            this.bSave.LookAndFeel.SkinName = "TorteTec";
            this.bSave.MinimumSize = new System.Drawing.Size(120, 34);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(120, 34);
            this.bSave.TabIndex = 0;
            this.bSave.Text = "OK";
            this.bSave.Click += new System.EventHandler(this.Save_Click);
            // 
            // RuleTemplatesListContainerControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.pMain);
            this.Controls.Add(this.pButtons);
            this.Size = new System.Drawing.Size(750, 500);
            ((System.ComponentModel.ISupportInitialize)(this.pButtons)).EndInit();
            this.pButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion
    }
}
