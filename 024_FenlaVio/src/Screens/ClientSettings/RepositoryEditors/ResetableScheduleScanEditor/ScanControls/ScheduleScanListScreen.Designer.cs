namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor.ScanControls
{
    partial class ScheduleScanListScreen
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.bsScans = new System.Windows.Forms.BindingSource(this.components);
            this.pMain = new DevExpress.XtraEditors.PanelControl();
            this.scrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
            this.gcScheduledScans = new DevExpress.XtraGrid.GridControl();
            this.lvScans = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.colImage = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colScanType = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colScanType = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colScanAt = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colScanAt = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colScanTimeDescripton = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colScanTimeDescripton = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colComments = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colComments = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bsScans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMain)).BeginInit();
            this.pMain.SuspendLayout();
            this.scrollableControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcScheduledScans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvScans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colScanType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colScanAt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colScanTimeDescripton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // bsScans
            // 
            this.bsScans.DataSource = typeof(FenlaVio.Screens.ClientSettings.ScheduledScanGridEntry);
            // 
            // pMain
            // 
            this.pMain.Appearance.BackColor = System.Drawing.Color.White;
            this.pMain.Appearance.Options.UseBackColor = true;
            this.pMain.Controls.Add(this.scrollableControl);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 0);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(571, 361);
            this.pMain.TabIndex = 1;
            // 
            // scrollableControl
            // 
            this.scrollableControl.AlwaysScrollActiveControlIntoView = false;
            this.scrollableControl.Controls.Add(this.gcScheduledScans);
            this.scrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollableControl.Location = new System.Drawing.Point(2, 2);
            this.scrollableControl.Name = "scrollableControl";
            this.scrollableControl.Size = new System.Drawing.Size(567, 357);
            this.scrollableControl.TabIndex = 1;
            // 
            // gcScheduledScans
            // 
            this.gcScheduledScans.DataSource = this.bsScans;
            this.gcScheduledScans.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcScheduledScans.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gcScheduledScans.Location = new System.Drawing.Point(0, 0);
            this.gcScheduledScans.LookAndFeel.SkinName = "TorteTec";
            this.gcScheduledScans.MainView = this.lvScans;
            this.gcScheduledScans.Name = "gcScheduledScans";
            this.gcScheduledScans.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit1});
            this.gcScheduledScans.Size = new System.Drawing.Size(567, 346);
            this.gcScheduledScans.TabIndex = 0;
            this.gcScheduledScans.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.lvScans});
            // 
            // lvScans
            // 
            this.lvScans.ActiveFilterEnabled = false;
            this.lvScans.Appearance.Card.BackColor = System.Drawing.Color.White;
            this.lvScans.Appearance.Card.BackColor2 = System.Drawing.Color.White;
            this.lvScans.Appearance.Card.BorderColor = System.Drawing.Color.White;
            this.lvScans.Appearance.Card.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.Card.Options.UseBackColor = true;
            this.lvScans.Appearance.Card.Options.UseBorderColor = true;
            this.lvScans.Appearance.Card.Options.UseFont = true;
            this.lvScans.Appearance.CardCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.CardCaption.Options.UseFont = true;
            this.lvScans.Appearance.FieldCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.FieldCaption.Options.UseFont = true;
            this.lvScans.Appearance.FieldEditingValue.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.FieldEditingValue.Options.UseFont = true;
            this.lvScans.Appearance.FieldValue.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.FieldValue.Options.UseFont = true;
            this.lvScans.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.FilterCloseButton.Options.UseFont = true;
            this.lvScans.Appearance.FilterPanel.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.FilterPanel.Options.UseFont = true;
            this.lvScans.Appearance.FocusedCardCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.FocusedCardCaption.Options.UseFont = true;
            this.lvScans.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.HeaderPanel.Options.UseFont = true;
            this.lvScans.Appearance.HideSelectionCardCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.HideSelectionCardCaption.Options.UseFont = true;
            this.lvScans.Appearance.SelectedCardCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.SelectedCardCaption.Options.UseFont = true;
            this.lvScans.Appearance.SelectionFrame.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.SelectionFrame.Options.UseFont = true;
            this.lvScans.Appearance.SeparatorLine.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.SeparatorLine.Options.UseFont = true;
            this.lvScans.Appearance.ViewBackground.BackColor = System.Drawing.Color.White;
            this.lvScans.Appearance.ViewBackground.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.ViewBackground.Options.UseBackColor = true;
            this.lvScans.Appearance.ViewBackground.Options.UseFont = true;
            this.lvScans.Appearance.ViewCaption.BackColor = System.Drawing.Color.White;
            this.lvScans.Appearance.ViewCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.ViewCaption.Options.UseBackColor = true;
            this.lvScans.Appearance.ViewCaption.Options.UseFont = true;
            this.lvScans.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lvScans.CardHorzInterval = 4;
            this.lvScans.CardMinSize = new System.Drawing.Size(165, 86);
            this.lvScans.CardVertInterval = 4;
            this.lvScans.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.colImage,
            this.colScanType,
            this.colScanAt,
            this.colScanTimeDescripton,
            this.colComments});
            this.lvScans.GridControl = this.gcScheduledScans;
            this.lvScans.Name = "lvScans";
            this.lvScans.OptionsBehavior.ScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.lvScans.OptionsCustomization.AllowFilter = false;
            this.lvScans.OptionsCustomization.AllowSort = false;
            this.lvScans.OptionsCustomization.ShowGroupCardCaptions = false;
            this.lvScans.OptionsCustomization.ShowGroupCardIndents = false;
            this.lvScans.OptionsCustomization.ShowGroupCards = false;
            this.lvScans.OptionsCustomization.ShowGroupFields = false;
            this.lvScans.OptionsCustomization.ShowGroupHiddenItems = false;
            this.lvScans.OptionsCustomization.ShowGroupLayout = false;
            this.lvScans.OptionsCustomization.ShowGroupLayoutTreeView = false;
            this.lvScans.OptionsCustomization.ShowGroupView = false;
            this.lvScans.OptionsCustomization.ShowResetShrinkButtons = false;
            this.lvScans.OptionsCustomization.ShowSaveLoadLayoutButtons = false;
            this.lvScans.OptionsView.AllowHotTrackFields = false;
            this.lvScans.OptionsView.CardArrangeRule = DevExpress.XtraGrid.Views.Layout.LayoutCardArrangeRule.AllowPartialCards;
            this.lvScans.OptionsView.ShowCardBorderIfCaptionHidden = false;
            this.lvScans.OptionsView.ShowCardCaption = false;
            this.lvScans.OptionsView.ShowCardExpandButton = false;
            this.lvScans.OptionsView.ShowCardLines = false;
            this.lvScans.OptionsView.ShowFieldHints = false;
            this.lvScans.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.lvScans.OptionsView.ShowHeaderPanel = false;
            this.lvScans.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Column;
            this.lvScans.PaintStyleName = "Skin";
            this.lvScans.TemplateCard = this.layoutViewCard1;
            this.lvScans.CustomDrawCardBackground += new DevExpress.XtraGrid.Views.Layout.Events.LayoutViewCustomDrawCardBackgroundEventHandler(this.Scans_CustomDrawCardBackground);
            this.lvScans.Click += new System.EventHandler(this.lvScans_Click);
            // 
            // colImage
            // 
            this.colImage.Caption = "colImage";
            this.colImage.FieldName = "Image";
            this.colImage.LayoutViewField = this.layoutViewField_layoutViewColumn1;
            this.colImage.Name = "colImage";
            this.colImage.OptionsColumn.AllowEdit = false;
            this.colImage.OptionsColumn.AllowFocus = false;
            this.colImage.OptionsColumn.AllowIncrementalSearch = false;
            this.colImage.OptionsColumn.AllowMove = false;
            this.colImage.OptionsColumn.AllowShowHide = false;
            this.colImage.OptionsColumn.AllowSize = false;
            this.colImage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colImage.OptionsColumn.ShowInCustomizationForm = false;
            this.colImage.OptionsColumn.ShowInExpressionEditor = false;
            this.colImage.OptionsColumn.TabStop = false;
            this.colImage.OptionsFilter.AllowAutoFilter = false;
            this.colImage.OptionsFilter.AllowFilter = false;
            // 
            // layoutViewField_layoutViewColumn1
            // 
            this.layoutViewField_layoutViewColumn1.EditorPreferredWidth = 64;
            this.layoutViewField_layoutViewColumn1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutViewField_layoutViewColumn1.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_layoutViewColumn1.Name = "layoutViewField_layoutViewColumn1";
            this.layoutViewField_layoutViewColumn1.Size = new System.Drawing.Size(103, 66);
            this.layoutViewField_layoutViewColumn1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_layoutViewColumn1.TextVisible = false;
            // 
            // colScanType
            // 
            this.colScanType.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 15F);
            this.colScanType.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.colScanType.AppearanceCell.Options.UseFont = true;
            this.colScanType.AppearanceCell.Options.UseForeColor = true;
            this.colScanType.FieldName = "ScanType";
            this.colScanType.LayoutViewField = this.layoutViewField_colScanType;
            this.colScanType.Name = "colScanType";
            this.colScanType.OptionsColumn.AllowEdit = false;
            this.colScanType.OptionsColumn.AllowFocus = false;
            this.colScanType.OptionsColumn.AllowIncrementalSearch = false;
            this.colScanType.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colScanType.OptionsColumn.AllowMove = false;
            this.colScanType.OptionsColumn.AllowShowHide = false;
            this.colScanType.OptionsColumn.AllowSize = false;
            this.colScanType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colScanType.OptionsColumn.ShowCaption = false;
            this.colScanType.OptionsColumn.ShowInCustomizationForm = false;
            this.colScanType.OptionsColumn.ShowInExpressionEditor = false;
            this.colScanType.OptionsColumn.TabStop = false;
            this.colScanType.OptionsFilter.AllowAutoFilter = false;
            this.colScanType.OptionsFilter.AllowFilter = false;
            this.colScanType.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // layoutViewField_colScanType
            // 
            this.layoutViewField_colScanType.EditorPreferredWidth = 137;
            this.layoutViewField_colScanType.Location = new System.Drawing.Point(103, 0);
            this.layoutViewField_colScanType.Name = "layoutViewField_colScanType";
            this.layoutViewField_colScanType.Size = new System.Drawing.Size(141, 22);
            this.layoutViewField_colScanType.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_colScanType.TextVisible = false;
            // 
            // colScanAt
            // 
            this.colScanAt.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 15F);
            this.colScanAt.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.colScanAt.AppearanceCell.Options.UseFont = true;
            this.colScanAt.AppearanceCell.Options.UseForeColor = true;
            this.colScanAt.AppearanceCell.Options.UseTextOptions = true;
            this.colScanAt.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colScanAt.FieldName = "ScanAt";
            this.colScanAt.LayoutViewField = this.layoutViewField_colScanAt;
            this.colScanAt.Name = "colScanAt";
            this.colScanAt.OptionsColumn.AllowEdit = false;
            this.colScanAt.OptionsColumn.AllowFocus = false;
            this.colScanAt.OptionsColumn.AllowIncrementalSearch = false;
            this.colScanAt.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colScanAt.OptionsColumn.AllowMove = false;
            this.colScanAt.OptionsColumn.AllowShowHide = false;
            this.colScanAt.OptionsColumn.AllowSize = false;
            this.colScanAt.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colScanAt.OptionsColumn.ShowCaption = false;
            this.colScanAt.OptionsColumn.ShowInCustomizationForm = false;
            this.colScanAt.OptionsColumn.ShowInExpressionEditor = false;
            this.colScanAt.OptionsColumn.TabStop = false;
            this.colScanAt.OptionsFilter.AllowAutoFilter = false;
            this.colScanAt.OptionsFilter.AllowFilter = false;
            this.colScanAt.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.colScanAt.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // layoutViewField_colScanAt
            // 
            this.layoutViewField_colScanAt.EditorPreferredWidth = 235;
            this.layoutViewField_colScanAt.Location = new System.Drawing.Point(244, 0);
            this.layoutViewField_colScanAt.Name = "layoutViewField_colScanAt";
            this.layoutViewField_colScanAt.Size = new System.Drawing.Size(239, 22);
            this.layoutViewField_colScanAt.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_colScanAt.TextVisible = false;
            // 
            // colScanTimeDescripton
            // 
            this.colScanTimeDescripton.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.colScanTimeDescripton.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.colScanTimeDescripton.AppearanceCell.Options.UseFont = true;
            this.colScanTimeDescripton.AppearanceCell.Options.UseForeColor = true;
            this.colScanTimeDescripton.FieldName = "ScanTimeDescripton";
            this.colScanTimeDescripton.LayoutViewField = this.layoutViewField_colScanTimeDescripton;
            this.colScanTimeDescripton.Name = "colScanTimeDescripton";
            this.colScanTimeDescripton.OptionsColumn.AllowEdit = false;
            this.colScanTimeDescripton.OptionsColumn.AllowFocus = false;
            this.colScanTimeDescripton.OptionsColumn.AllowIncrementalSearch = false;
            this.colScanTimeDescripton.OptionsColumn.AllowMove = false;
            this.colScanTimeDescripton.OptionsColumn.AllowShowHide = false;
            this.colScanTimeDescripton.OptionsColumn.AllowSize = false;
            this.colScanTimeDescripton.OptionsColumn.ShowCaption = false;
            this.colScanTimeDescripton.OptionsColumn.ShowInCustomizationForm = false;
            this.colScanTimeDescripton.OptionsColumn.ShowInExpressionEditor = false;
            this.colScanTimeDescripton.OptionsColumn.TabStop = false;
            this.colScanTimeDescripton.OptionsFilter.AllowAutoFilter = false;
            this.colScanTimeDescripton.OptionsFilter.AllowFilter = false;
            this.colScanTimeDescripton.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // layoutViewField_colScanTimeDescripton
            // 
            this.layoutViewField_colScanTimeDescripton.EditorPreferredWidth = 376;
            this.layoutViewField_colScanTimeDescripton.Location = new System.Drawing.Point(103, 22);
            this.layoutViewField_colScanTimeDescripton.Name = "layoutViewField_colScanTimeDescripton";
            this.layoutViewField_colScanTimeDescripton.Size = new System.Drawing.Size(380, 22);
            this.layoutViewField_colScanTimeDescripton.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_colScanTimeDescripton.TextVisible = false;
            // 
            // colComments
            // 
            this.colComments.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.colComments.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.colComments.AppearanceCell.Options.UseFont = true;
            this.colComments.AppearanceCell.Options.UseForeColor = true;
            this.colComments.FieldName = "Comments";
            this.colComments.LayoutViewField = this.layoutViewField_colComments;
            this.colComments.Name = "colComments";
            this.colComments.OptionsColumn.AllowEdit = false;
            this.colComments.OptionsColumn.AllowFocus = false;
            this.colComments.OptionsColumn.AllowIncrementalSearch = false;
            this.colComments.OptionsColumn.AllowMove = false;
            this.colComments.OptionsColumn.AllowShowHide = false;
            this.colComments.OptionsColumn.AllowSize = false;
            this.colComments.OptionsColumn.ShowCaption = false;
            this.colComments.OptionsColumn.ShowInCustomizationForm = false;
            this.colComments.OptionsColumn.ShowInExpressionEditor = false;
            this.colComments.OptionsColumn.TabStop = false;
            this.colComments.OptionsFilter.AllowAutoFilter = false;
            this.colComments.OptionsFilter.AllowFilter = false;
            this.colComments.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // layoutViewField_colComments
            // 
            this.layoutViewField_colComments.EditorPreferredWidth = 376;
            this.layoutViewField_colComments.Location = new System.Drawing.Point(103, 44);
            this.layoutViewField_colComments.Name = "layoutViewField_colComments";
            this.layoutViewField_colComments.Size = new System.Drawing.Size(380, 22);
            this.layoutViewField_colComments.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_colComments.TextVisible = false;
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.CustomizationFormText = "TemplateCard";
            this.layoutViewCard1.GroupBordersVisible = false;
            this.layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colScanType,
            this.layoutViewField_colScanTimeDescripton,
            this.layoutViewField_colScanAt,
            this.layoutViewField_layoutViewColumn1,
            this.layoutViewField_colComments});
            this.layoutViewCard1.Name = "layoutViewTemplateCard";
            this.layoutViewCard1.OptionsItemText.TextToControlDistance = 5;
            this.layoutViewCard1.Text = "TemplateCard";
            // 
            // repositoryItemImageEdit1
            // 
            this.repositoryItemImageEdit1.AutoHeight = false;
            this.repositoryItemImageEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            this.repositoryItemImageEdit1.NullText = " ";
            this.repositoryItemImageEdit1.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.Image;
            this.repositoryItemImageEdit1.ReadOnly = true;
            this.repositoryItemImageEdit1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repositoryItemImageEdit1.ShowMenu = false;
            // 
            // ScheduleScanListScreen
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(91)))), ((int)(((byte)(135)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.pMain);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ScheduleScanListScreen";
            this.Size = new System.Drawing.Size(571, 361);
            ((System.ComponentModel.ISupportInitialize)(this.bsScans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pMain)).EndInit();
            this.pMain.ResumeLayout(false);
            this.scrollableControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcScheduledScans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvScans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colScanType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colScanAt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colScanTimeDescripton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bsScans;
        private DevExpress.XtraEditors.PanelControl pMain;
        private DevExpress.XtraGrid.GridControl gcScheduledScans;
        private DevExpress.XtraGrid.Views.Layout.LayoutView lvScans;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colImage;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colScanType;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colScanAt;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colScanTimeDescripton;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colComments;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colScanType;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colScanAt;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colScanTimeDescripton;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colComments;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
        private DevExpress.XtraEditors.XtraScrollableControl scrollableControl;
    }
}
