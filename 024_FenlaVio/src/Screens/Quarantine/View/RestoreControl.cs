/*
 * Shows a question about restoring one quarantined file, with answer buttons and an overwrite
 * check box. The constructor builds the layout and, for a single file, hides the two batch
 * buttons. LoadLanguage fills in the texts, and LoadData binds the check box to the restore
 * record. The answer is reported only through the DialogResult of the button pressed.
 */
using BranoMex.Contracts.Quarantine;
using FenlaVio.Localization;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Extensions;
using FenlaVio.Screens.Common;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using System.Drawing;
using Control = System.Windows.Forms.Control;

namespace FenlaVio.Screens.Quarantine.View
{
    internal sealed class RestoreControl : Screen
    {
        private readonly QuarantineFile _quarantineFile;
        /// <summary>
        /// Restore record whose IsOverwrite flag the overwrite check box edits in place.
        /// </summary>
        private readonly QuarantineRestoreFile _fileName;

        private CustomButton bYes;
        private CustomButton bNo;
        private CustomButton bNoAll;
        private CustomButton bYesAll;
        private LayoutControl lcMain;
        private LayoutControlGroup lcgMain;
        private EmptySpaceItem esiQuestion;
        private LayoutControlItem lciYesAll;
        private LayoutControlItem lciNoAll;
        private LayoutControlItem lciYes;
        private LayoutControlItem lciNo;
        private CheckEdit cheOverWrite;
        private LayoutControlItem layoutControlItem1;
        private System.ComponentModel.IContainer components = null;

        public RestoreControl(IGuiContext guiContext, QuarantineFile quarantineFile, QuarantineRestoreFile fileName, bool singleFile) : base(guiContext)
        {
            _quarantineFile = quarantineFile;
            _fileName = fileName;

            InitializeComponent();
            SetBestSize(700, 280);
            // With several files pending, all four buttons stay visible; a single file leaves only
            // Yes and No.
            if (!singleFile) return;

            lciYesAll.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciNoAll.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        protected override void LoadLanguage()
        {
            bYes.Text = GuiContext.Tools.GetString(FenlaVio.Localization.Common.Yes);
            bNo.Text = GuiContext.Tools.GetString(FenlaVio.Localization.Common.No);
            bYesAll.Text = GuiContext.Tools.GetString(FenlaVio.Localization.QuarantineScreen.YesAll);
            bNoAll.Text = GuiContext.Tools.GetString(FenlaVio.Localization.QuarantineScreen.NoAll);

            cheOverWrite.Text = GuiContext.Tools.GetString(FenlaVio.Localization.QuarantineScreen.RestoreItemOverwrite);
            // The file's Source is passed as a format argument into the localized question.
            esiQuestion.Text = GuiContext.Tools.GetString(FenlaVio.Localization.QuarantineScreen.RestoreItemQuestion, _quarantineFile.Source);
        }

        protected override void LoadData()
        {
            base.LoadData();

            // OnPropertyChanged writes each toggle to IsOverwrite at once, rather than waiting for
            // validation.
            cheOverWrite.AddDataBindings("Checked", _fileName, nameof(_fileName.IsOverwrite), true, DataSourceUpdateMode.OnPropertyChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons encode the answers as DialogResult values: Yes, No, OK for Yes to all and
        /// Ignore for No to all, so callers must map these four values and not the button texts.
        /// </summary>
        private void InitializeComponent()
        {
            bYes = new CustomButton();
            lcMain = new LayoutControl();
            cheOverWrite = new CheckEdit();
            bNo = new CustomButton();
            bNoAll = new CustomButton();
            bYesAll = new CustomButton();
            lcgMain = new LayoutControlGroup();
            esiQuestion = new EmptySpaceItem();
            lciYesAll = new LayoutControlItem();
            lciNoAll = new LayoutControlItem();
            lciYes = new LayoutControlItem();
            lciNo = new LayoutControlItem();
            layoutControlItem1 = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)lcMain).BeginInit();
            lcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cheOverWrite.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lcgMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)esiQuestion).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciYesAll).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciNoAll).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciYes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciNo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            SuspendLayout();
            //
            // bYes
            //
            bYes.Anchor = AnchorStyles.Bottom;
            bYes.Appearance.Font = new Font("Segoe UI", 10.5f);
            bYes.Appearance.ForeColor = Color.FromArgb(3, 133, 198);
            bYes.Appearance.Options.UseFont = true;
            bYes.Appearance.Options.UseForeColor = true;
            bYes.AppearanceDisabled.ForeColor = Color.FromArgb(203, 232, 249);
            bYes.AppearanceDisabled.Options.UseForeColor = true;
            bYes.AppearanceHovered.ForeColor = Color.FromArgb(4, 169, 251);
            bYes.AppearanceHovered.Options.UseForeColor = true;
            bYes.AppearancePressed.ForeColor = Color.FromArgb(2, 101, 151);
            bYes.AppearancePressed.Options.UseForeColor = true;
            bYes.CustomStyle = CustomStyle.Invert;
            bYes.DialogResult = DialogResult.Yes;
            bYes.Location = new Point(365, 154);
            bYes.MaximumSize = new Size(130, 0);
            bYes.MinimumSize = new Size(130, 34);
            bYes.Name = "bYes";
            bYes.Size = new Size(130, 34);
            bYes.StyleController = lcMain;
            bYes.TabIndex = 93;
            bYes.Text = "Yes";
            //
            // lcMain
            //
            lcMain.Controls.Add(cheOverWrite);
            lcMain.Controls.Add(bNo);
            lcMain.Controls.Add(bYes);
            lcMain.Controls.Add(bNoAll);
            lcMain.Controls.Add(bYesAll);
            lcMain.Dock = DockStyle.Fill;
            lcMain.Location = new Point(0, 0);
            lcMain.Name = "lcMain";
            lcMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(965, 169, 250, 350);
            lcMain.Root = lcgMain;
            lcMain.Size = new Size(678, 221);
            lcMain.TabIndex = 94;
            lcMain.Text = "layoutControl1";
            //
            // cheOverWrite
            //
            cheOverWrite.Location = new Point(33, 111);
            cheOverWrite.Name = "cheOverWrite";
            cheOverWrite.Properties.Appearance.Font = new Font("Segoe UI", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 204);
            cheOverWrite.Properties.Appearance.Options.UseFont = true;
            cheOverWrite.Properties.Caption = "Overwrite if exist";
            cheOverWrite.Size = new Size(612, 23);
            cheOverWrite.StyleController = lcMain;
            cheOverWrite.TabIndex = 120;
            //
            // bNo
            //
            bNo.Anchor = AnchorStyles.Bottom;
            bNo.Appearance.Font = new Font("Segoe UI", 10.5f);
            bNo.Appearance.ForeColor = Color.FromArgb(3, 133, 198);
            bNo.Appearance.Options.UseFont = true;
            bNo.Appearance.Options.UseForeColor = true;
            bNo.AppearanceDisabled.ForeColor = Color.FromArgb(203, 232, 249);
            bNo.AppearanceDisabled.Options.UseForeColor = true;
            bNo.AppearanceHovered.ForeColor = Color.FromArgb(4, 169, 251);
            bNo.AppearanceHovered.Options.UseForeColor = true;
            bNo.AppearancePressed.ForeColor = Color.FromArgb(2, 101, 151);
            bNo.AppearancePressed.Options.UseForeColor = true;
            bNo.CustomStyle = CustomStyle.Invert;
            bNo.DialogResult = DialogResult.No;
            bNo.Location = new Point(515, 154);
            bNo.MaximumSize = new Size(130, 0);
            bNo.MinimumSize = new Size(130, 34);
            bNo.Name = "bNo";
            bNo.Size = new Size(130, 34);
            bNo.StyleController = lcMain;
            bNo.TabIndex = 92;
            bNo.Text = "No";
            //
            // bNoAll
            //
            bNoAll.Anchor = AnchorStyles.Bottom;
            bNoAll.Appearance.Font = new Font("Segoe UI", 10.5f);
            bNoAll.Appearance.ForeColor = Color.FromArgb(3, 133, 198);
            bNoAll.Appearance.Options.UseFont = true;
            bNoAll.Appearance.Options.UseForeColor = true;
            bNoAll.AppearanceDisabled.ForeColor = Color.FromArgb(203, 232, 249);
            bNoAll.AppearanceDisabled.Options.UseForeColor = true;
            bNoAll.AppearanceHovered.ForeColor = Color.FromArgb(4, 169, 251);
            bNoAll.AppearanceHovered.Options.UseForeColor = true;
            bNoAll.AppearancePressed.ForeColor = Color.FromArgb(2, 101, 151);
            bNoAll.AppearancePressed.Options.UseForeColor = true;
            bNoAll.CustomStyle = CustomStyle.Invert;
            bNoAll.DialogResult = DialogResult.Ignore;
            bNoAll.Location = new Point(183, 154);
            bNoAll.MaximumSize = new Size(130, 0);
            bNoAll.MinimumSize = new Size(130, 34);
            bNoAll.Name = "bNoAll";
            bNoAll.Size = new Size(130, 34);
            bNoAll.StyleController = lcMain;
            bNoAll.TabIndex = 91;
            bNoAll.Text = "No to all";
            //
            // bYesAll
            //
            bYesAll.Anchor = AnchorStyles.Bottom;
            bYesAll.Appearance.Font = new Font("Segoe UI", 10.5f);
            bYesAll.Appearance.ForeColor = Color.FromArgb(3, 133, 198);
            bYesAll.Appearance.Options.UseFont = true;
            bYesAll.Appearance.Options.UseForeColor = true;
            bYesAll.AppearanceDisabled.ForeColor = Color.FromArgb(203, 232, 249);
            bYesAll.AppearanceDisabled.Options.UseForeColor = true;
            bYesAll.AppearanceHovered.ForeColor = Color.FromArgb(4, 169, 251);
            bYesAll.AppearanceHovered.Options.UseForeColor = true;
            bYesAll.AppearancePressed.ForeColor = Color.FromArgb(2, 101, 151);
            bYesAll.AppearancePressed.Options.UseForeColor = true;
            bYesAll.CustomStyle = CustomStyle.Invert;
            bYesAll.DialogResult = DialogResult.OK;
            bYesAll.Location = new Point(33, 154);
            bYesAll.MaximumSize = new Size(130, 0);
            bYesAll.MinimumSize = new Size(130, 34);
            bYesAll.Name = "bYesAll";
            bYesAll.Size = new Size(130, 34);
            bYesAll.StyleController = lcMain;
            bYesAll.TabIndex = 90;
            bYesAll.Text = "Yes to all";
            //
            // lcgMain
            //
            lcgMain.EnableIndentsWithoutBorders = DefaultBoolean.True;
            lcgMain.GroupBordersVisible = false;
            lcgMain.Items.AddRange(new BaseLayoutItem[] { esiQuestion, lciNoAll, lciYes, lciNo, layoutControlItem1, lciYesAll });
            lcgMain.Location = new Point(0, 0);
            lcgMain.Name = "lcgMain";
            lcgMain.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            lcgMain.Size = new Size(678, 221);
            lcgMain.TextVisible = false;
            //
            // esiQuestion
            //
            esiQuestion.AllowHotTrack = false;
            esiQuestion.AppearanceItemCaption.Font = new Font("Segoe UI", 10.5f);
            esiQuestion.AppearanceItemCaption.Options.UseFont = true;
            esiQuestion.AppearanceItemCaption.Options.UseTextOptions = true;
            esiQuestion.AppearanceItemCaption.TextOptions.VAlignment = VertAlignment.Top;
            esiQuestion.AppearanceItemCaption.TextOptions.WordWrap = WordWrap.Wrap;
            esiQuestion.Location = new Point(0, 0);
            esiQuestion.MinSize = new Size(120, 40);
            esiQuestion.Name = "esiQuestion";
            esiQuestion.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            esiQuestion.Size = new Size(632, 81);
            esiQuestion.SizeConstraintsType = SizeConstraintsType.SupportHorzAlignment;
            esiQuestion.Text = "Do you also want to add the file to exclusions?";
            esiQuestion.TextSize = new Size(0, 0);
            esiQuestion.TextVisible = true;
            //
            // lciYesAll
            //
            lciYesAll.Control = bYesAll;
            lciYesAll.Location = new Point(0, 124);
            lciYesAll.Name = "lciYesAll";
            lciYesAll.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciYesAll.Size = new Size(150, 54);
            lciYesAll.TextSize = new Size(0, 0);
            lciYesAll.TextVisible = false;
            //
            // lciNoAll
            //
            lciNoAll.Control = bNoAll;
            lciNoAll.Location = new Point(150, 124);
            lciNoAll.Name = "lciNoAll";
            lciNoAll.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciNoAll.Size = new Size(150, 54);
            lciNoAll.TextSize = new Size(0, 0);
            lciNoAll.TextVisible = false;
            //
            // lciYes
            //
            lciYes.Control = bYes;
            lciYes.ControlAlignment = ContentAlignment.MiddleRight;
            lciYes.Location = new Point(300, 124);
            lciYes.Name = "lciYes";
            lciYes.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciYes.Size = new Size(182, 54);
            lciYes.SizeConstraintsType = SizeConstraintsType.Custom;
            lciYes.TextSize = new Size(0, 0);
            lciYes.TextVisible = false;
            //
            // lciNo
            //
            lciNo.Control = bNo;
            lciNo.Location = new Point(482, 124);
            lciNo.Name = "lciNo";
            lciNo.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciNo.Size = new Size(150, 54);
            lciNo.TextSize = new Size(0, 0);
            lciNo.TextVisible = false;
            //
            // layoutControlItem1
            //
            layoutControlItem1.Control = cheOverWrite;
            layoutControlItem1.Location = new Point(0, 81);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem1.Size = new Size(632, 43);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            //
            // RestoreControl
            //
            Appearance.BackColor = Color.White;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lcMain);
            Name = "RestoreControl";
            Size = new Size(678, 221);
            ((System.ComponentModel.ISupportInitialize)lcMain).EndInit();
            lcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)cheOverWrite.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lcgMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)esiQuestion).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciYesAll).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciNoAll).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciYes).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciNo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);
        }
    }
}
