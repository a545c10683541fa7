/*
 * Shows a dialog view for one reseller item, bound to a ResellerItemViewModel. A radio group
 * selects either a URL or a message, and each choice has its own text field. The constructor
 * subscribes to the view model's PropertyChanged and then calls the handler once, so the enabled
 * fields match the initial SelectedType. Data bindings are only attached in OnLoad. While the type
 * is Url, a URL error blocks focus from leaving the URL field, and Save and Cancel are passed
 * straight to the view model.
 */
using FenlaVio.Context;
using FenlaVio.Extensions;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using BranoMex.Common;
using BranoMex.Entities.Communication.ComputerSettings;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableResellertem
{
    internal class ResellerItemView : SaveScreen
    {
        private readonly ResellerItemViewModel _viewModel;

        private DevExpress.XtraLayout.LayoutControl lcMain;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMain;
        private DevExpress.XtraEditors.RadioGroup rgType;
        private DevExpress.XtraLayout.LayoutControlItem lciType;
        private DevExpress.XtraEditors.TextEdit teUrl;
        private DevExpress.XtraLayout.LayoutControlItem lciUr;
        private DevExpress.XtraLayout.LayoutControlItem lciMessage;
        private DevExpress.XtraEditors.TextEdit teMessage;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider;
        private FenlaVio.Controls.CustomButton btnCancel;
        private FenlaVio.Controls.CustomButton btnSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private System.ComponentModel.IContainer components = null;

        public ResellerItemView(IGuiContext context, ResellerItemViewModel viewModel) : base(context)
        {
            Contract.NotNull(new { context, viewModel });
            _viewModel = viewModel;
            InitializeComponent();
            _viewModel.PropertyChanged += ViewModel_PropertyChanged;
            // This one manual call applies the current SelectedType before any change event
            // arrives, overriding the enabled states set by the designer code.
            ViewModel_PropertyChanged(_viewModel,
                new PropertyChangedEventArgs(nameof(ResellerItemViewModel.SelectedType)));
            teUrl.Validating += Url_Validating;
        }
        
        private void Url_Validating(object sender, CancelEventArgs e)
        {
            // All three conditions must hold before an error is shown. For example, an empty
            // field, or invalid text while the type is Message, passes without an error.
            if (!string.IsNullOrWhiteSpace(teUrl.Text) && !URLValidator.IsValid(teUrl.Text) &&
                _viewModel.SelectedType == ResellerItemType.Url)
            {
                errorProvider.SetError(teUrl,
                    GuiContext.Tools.GetString(ResellerItemDialog.AddressError));
                // Cancelling the validation keeps focus in the URL field until the text is valid
                // or the type changes.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Wired up in InitializeComponent, this runs only after Url_Validating did not cancel, and
        /// it clears any earlier error.
        /// </summary>
        private void Url_Validated(object sender, EventArgs e)
        {
            errorProvider.SetError(teUrl, string.Empty);
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ResellerItemViewModel.SelectedType))
            {
                if (_viewModel.SelectedType == ResellerItemType.Url)
                {
                    lciUr.Enabled = true;
                    lciMessage.Enabled = false;
                }
                else
                {
                    lciUr.Enabled = false;
                    lciMessage.Enabled = true;
                    // The URL field is disabled in Message mode, so any stale error icon on it is
                    // cleared here.
                    errorProvider.SetError(teUrl,string.Empty);
                }
            }
        }

        protected override void LoadLanguage()
        {
            lciType.Text = GuiContext.Tools.GetString(ResellerItemDialog.TypeCaption);
            lciUr.Text = GuiContext.Tools.GetString(ResellerItemDialog.UrlCaption);
            lciMessage.Text = GuiContext.Tools.GetString(ResellerItemDialog.MessageCaption);
            lciType.Text = GuiContext.Tools.GetString(ResellerItemDialog.TypeCaption);
            btnCancel.Text = GuiContext.Tools.GetString(Localization.Common.Cancel);
            btnSave.Text = GuiContext.Tools.GetString(Localization.Common.Ok);

            // Each radio item carries a ResellerItemType as its Value. This lets rgType.EditValue
            // bind directly to SelectedType.
            var radioItems = new List<RadioGroupItem>();
            var urlSelectItem = new RadioGroupItem
            {
                Description = GuiContext.Tools.GetString(ResellerItemDialog.UrlDescription),
                Value = ResellerItemType.Url
            };
            var messageSelectItem = new RadioGroupItem
            {
                Description = GuiContext.Tools.GetString(ResellerItemDialog.MessageDescription),
                Value = ResellerItemType.Message
            };

            radioItems.Add(urlSelectItem);
            radioItems.Add(messageSelectItem);
            rgType.Properties.Items.AddRange(radioItems.ToArray());
        }

        protected override void OnLoad(EventArgs eventArgs)
        {
            teUrl.AddDataBindings(nameof(teUrl.EditValue),
                _viewModel, nameof(ResellerItemViewModel.Url));
            teMessage.AddDataBindings(nameof(teMessage.EditValue),
                _viewModel, nameof(ResellerItemViewModel.Message));
            rgType.AddDataBindings(nameof(rgType.EditValue),
                _viewModel, nameof(ResellerItemViewModel.SelectedType), false);
        }

        /// <summary>
        /// btnSave leaves CausesValidation at its default, so an invalid URL can hold focus before
        /// this handler runs.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            _viewModel.Save();
        }

        /// <summary>
        /// btnCancel has CausesValidation set to false, so Cancel still works while the URL is
        /// invalid.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            _viewModel.Cancel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components owns the errorProvider, so disposing it releases the provider.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lcMain = new DevExpress.XtraLayout.LayoutControl();
            this.btnCancel = new FenlaVio.Controls.CustomButton();
            this.btnSave = new FenlaVio.Controls.CustomButton();
            this.teUrl = new DevExpress.XtraEditors.TextEdit();
            this.rgType = new DevExpress.XtraEditors.RadioGroup();
            this.teMessage = new DevExpress.XtraEditors.TextEdit();
            this.lcgMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUr = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMessage = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).BeginInit();
            this.lcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMessage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lcMain
            // 
            this.lcMain.Controls.Add(this.btnCancel);
            this.lcMain.Controls.Add(this.btnSave);
            this.lcMain.Controls.Add(this.teUrl);
            this.lcMain.Controls.Add(this.rgType);
            this.lcMain.Controls.Add(this.teMessage);
            this.lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcMain.Location = new System.Drawing.Point(0, 0);
            this.lcMain.Name = "lcMain";
            this.lcMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(64, 396, 450, 400);
            this.lcMain.Root = this.lcgMain;
            this.lcMain.Size = new System.Drawing.Size(363, 259);
            this.lcMain.TabIndex = 0;
            this.lcMain.Text = "layoutControl1";
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.AutoWidthInLayoutControl = true;
            this.btnCancel.CausesValidation = false;
            this.btnCancel.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.btnCancel.Location = new System.Drawing.Point(213, 205);
            this.btnCancel.MinimumSize = new System.Drawing.Size(130, 34);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(130, 34);
            this.btnCancel.StyleController = this.lcMain;
            this.btnCancel.TabIndex = 111;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.AutoWidthInLayoutControl = true;
            this.btnSave.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.btnSave.Location = new System.Drawing.Point(20, 205);
            this.btnSave.MinimumSize = new System.Drawing.Size(130, 34);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(130, 34);
            this.btnSave.StyleController = this.lcMain;
            this.btnSave.TabIndex = 110;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.Save_Click);
            // 
            // teUrl
            // 
            this.teUrl.Location = new System.Drawing.Point(84, 92);
            this.teUrl.MinimumSize = new System.Drawing.Size(0, 34);
            this.teUrl.Name = "teUrl";
            this.teUrl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teUrl.Properties.Appearance.Options.UseFont = true;
            this.teUrl.Size = new System.Drawing.Size(259, 34);
            this.teUrl.StyleController = this.lcMain;
            this.teUrl.TabIndex = 108;
            this.teUrl.Validated += new System.EventHandler(this.Url_Validated);
            // 
            // rgType
            // 
            this.rgType.CausesValidation = false;
            this.rgType.Location = new System.Drawing.Point(84, 7);
            this.rgType.Name = "rgType";
            this.rgType.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.rgType.Properties.Appearance.Options.UseFont = true;
            this.rgType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgType.Size = new System.Drawing.Size(259, 65);
            this.rgType.StyleController = this.lcMain;
            this.rgType.TabIndex = 4;
            // 
            // teMessage
            // 
            this.teMessage.Location = new System.Drawing.Point(84, 146);
            this.teMessage.MinimumSize = new System.Drawing.Size(0, 34);
            this.teMessage.Name = "teMessage";
            this.teMessage.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teMessage.Properties.Appearance.Options.UseFont = true;
            this.teMessage.Size = new System.Drawing.Size(259, 34);
            this.teMessage.StyleController = this.lcMain;
            this.teMessage.TabIndex = 109;
            // 
            // lcgMain
            // 
            this.lcgMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgMain.GroupBordersVisible = false;
            this.lcgMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciType,
            this.lciUr,
            this.lciMessage,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.lcgMain.Location = new System.Drawing.Point(0, 0);
            this.lcgMain.Name = "Root";
            this.lcgMain.OptionsItemText.TextToControlDistance = 7;
            this.lcgMain.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 5, 10);
            this.lcgMain.Size = new System.Drawing.Size(363, 259);
            this.lcgMain.TextVisible = false;
            // 
            // lciType
            // 
            this.lciType.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciType.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lciType.AppearanceItemCaption.Options.UseFont = true;
            this.lciType.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciType.Control = this.rgType;
            this.lciType.Location = new System.Drawing.Point(0, 0);
            this.lciType.Name = "lciType";
            this.lciType.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 10);
            this.lciType.Size = new System.Drawing.Size(343, 77);
            this.lciType.Text = "Type:";
            this.lciType.TextSize = new System.Drawing.Size(57, 19);
            // 
            // lciUr
            // 
            this.lciUr.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciUr.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lciUr.AppearanceItemCaption.Options.UseFont = true;
            this.lciUr.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciUr.Control = this.teUrl;
            this.lciUr.CustomizationFormText = "lciUr";
            this.lciUr.Location = new System.Drawing.Point(0, 77);
            this.lciUr.Name = "lciUr";
            this.lciUr.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciUr.Size = new System.Drawing.Size(343, 54);
            this.lciUr.Text = "URL:";
            this.lciUr.TextSize = new System.Drawing.Size(57, 19);
            // 
            // lciMessage
            // 
            this.lciMessage.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciMessage.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lciMessage.AppearanceItemCaption.Options.UseFont = true;
            this.lciMessage.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciMessage.Control = this.teMessage;
            this.lciMessage.Enabled = false;
            this.lciMessage.Location = new System.Drawing.Point(0, 131);
            this.lciMessage.Name = "lciMessage";
            this.lciMessage.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciMessage.Size = new System.Drawing.Size(343, 54);
            this.lciMessage.Text = "Message:";
            this.lciMessage.TextSize = new System.Drawing.Size(57, 19);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnSave;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 185);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            this.layoutControlItem1.Size = new System.Drawing.Size(150, 59);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnCancel;
            this.layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem2.Location = new System.Drawing.Point(150, 185);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            this.layoutControlItem2.Size = new System.Drawing.Size(193, 59);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ResellerItemView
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
            this.Name = "ResellerItemView";
            this.Size = new System.Drawing.Size(363, 259);
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).EndInit();
            this.lcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMessage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
