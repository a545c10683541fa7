using FenlaVio.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenlaVio.Screens.NotificationReports.View
{
    internal partial class NewNotificationView
    {
        private IContainer components = null;

        private LayoutControl lcMain;
        private LayoutControlGroup lcgMain;
        private LookUpEdit cboNotificationType;
        private LayoutControlItem lciNotificationType;
        private TreeList tlEvents;
        private LayoutControlItem lciEvents;
        private LookUpEdit cboHow;
        private LookUpEdit cboWhen;
        private LayoutControlItem lciWhen;
        private LayoutControlItem lciHow;
        private TextEdit teDelivery;
        private LayoutControlItem lciDelivery;
        private TreeListColumn tlColVisibleName;
        private CustomButton bDeleteNotification;
        private LayoutControlItem lciDelete;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem lciUrl;
        private ComboBoxEdit leUrl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lcMain = new LayoutControl();
            bDeleteNotification = new CustomButton();
            teDelivery = new TextEdit();
            cboHow = new LookUpEdit();
            cboWhen = new LookUpEdit();
            tlEvents = new TreeList();
            tlColVisibleName = new TreeListColumn();
            cboNotificationType = new LookUpEdit();
            leUrl = new ComboBoxEdit();
            lcgMain = new LayoutControlGroup();
            lciNotificationType = new LayoutControlItem();
            lciEvents = new LayoutControlItem();
            lciWhen = new LayoutControlItem();
            lciHow = new LayoutControlItem();
            lciDelivery = new LayoutControlItem();
            lciDelete = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            lciUrl = new LayoutControlItem();
            ((ISupportInitialize)lcMain).BeginInit();
            lcMain.SuspendLayout();
            ((ISupportInitialize)teDelivery.Properties).BeginInit();
            ((ISupportInitialize)cboHow.Properties).BeginInit();
            ((ISupportInitialize)cboWhen.Properties).BeginInit();
            ((ISupportInitialize)tlEvents).BeginInit();
            ((ISupportInitialize)cboNotificationType.Properties).BeginInit();
            ((ISupportInitialize)leUrl.Properties).BeginInit();
            ((ISupportInitialize)lcgMain).BeginInit();
            ((ISupportInitialize)lciNotificationType).BeginInit();
            ((ISupportInitialize)lciEvents).BeginInit();
            ((ISupportInitialize)lciWhen).BeginInit();
            ((ISupportInitialize)lciHow).BeginInit();
            ((ISupportInitialize)lciDelivery).BeginInit();
            ((ISupportInitialize)lciDelete).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)lciUrl).BeginInit();
            SuspendLayout();
            // 
            // lcMain
            // 
            lcMain.Controls.Add(bDeleteNotification);
            lcMain.Controls.Add(teDelivery);
            lcMain.Controls.Add(cboHow);
            lcMain.Controls.Add(cboWhen);
            lcMain.Controls.Add(tlEvents);
            lcMain.Controls.Add(cboNotificationType);
            lcMain.Controls.Add(leUrl);
            lcMain.Dock = DockStyle.Fill;
            lcMain.Location = new Point(0, 0);
            lcMain.Name = "lcMain";
            lcMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(917, 245, 250, 350);
            lcMain.Root = lcgMain;
            lcMain.Size = new Size(458, 497);
            lcMain.TabIndex = 0;
            lcMain.Text = "layoutControl1";
            // 
            // bDeleteNotification
            // 
            bDeleteNotification.CustomStyle = CustomStyle.Invert;
            bDeleteNotification.Location = new Point(318, 453);
            bDeleteNotification.MaximumSize = new Size(130, 0);
            bDeleteNotification.MinimumSize = new Size(130, 34);
            bDeleteNotification.Name = "bDeleteNotification";
            bDeleteNotification.Size = new Size(130, 34);
            bDeleteNotification.StyleController = lcMain;
            bDeleteNotification.TabIndex = 12;
            bDeleteNotification.Text = "Delete";
            bDeleteNotification.Click += DeleteNotification_Click;
            // 
            // teDelivery
            // 
            teDelivery.Location = new Point(89, 340);
            teDelivery.MinimumSize = new Size(0, 34);
            teDelivery.Name = "teDelivery";
            teDelivery.Properties.Appearance.Font = new Font("Segoe UI", 10.5f);
            teDelivery.Properties.Appearance.Options.UseFont = true;
            teDelivery.Size = new Size(359, 34);
            teDelivery.StyleController = lcMain;
            teDelivery.TabIndex = 11;
            // 
            // cboHow
            // 
            cboHow.Location = new Point(89, 286);
            cboHow.MinimumSize = new Size(0, 34);
            cboHow.Name = "cboHow";
            cboHow.Properties.AllowDropDownWhenReadOnly = DefaultBoolean.False;
            cboHow.Properties.AllowNullInput = DefaultBoolean.False;
            cboHow.Properties.Appearance.BackColor = SystemColors.Window;
            cboHow.Properties.Appearance.Font = new Font("Segoe UI", 10.5f);
            cboHow.Properties.Appearance.ForeColor = Color.FromArgb(3, 133, 198);
            cboHow.Properties.Appearance.Options.UseBackColor = true;
            cboHow.Properties.Appearance.Options.UseFont = true;
            cboHow.Properties.Appearance.Options.UseForeColor = true;
            cboHow.Properties.AppearanceDropDown.Font = new Font("Segoe UI", 10.5f);
            cboHow.Properties.AppearanceDropDown.Options.UseFont = true;
            cboHow.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cboHow.Properties.Columns.AddRange(new LookUpColumnInfo[]
            {
                new LookUpColumnInfo("Key", "Key", 20, FormatType.None, "", false, HorzAlignment.Default),
                new LookUpColumnInfo("Value", "Value")
            });
            cboHow.Properties.DisplayMember = "Value";
            cboHow.Properties.NullText = "";
            cboHow.Properties.NullValuePromptShowForEmptyValue = true;
            cboHow.Properties.ShowFooter = false;
            cboHow.Properties.ShowHeader = false;
            cboHow.Properties.ValueMember = "Key";
            cboHow.Size = new Size(359, 34);
            cboHow.StyleController = lcMain;
            cboHow.TabIndex = 10;
            // 
            // cboWhen
            // 
            cboWhen.Location = new Point(89, 232);
            cboWhen.MinimumSize = new Size(0, 34);
            cboWhen.Name = "cboWhen";
            cboWhen.Properties.AllowDropDownWhenReadOnly = DefaultBoolean.False;
            cboWhen.Properties.AllowNullInput = DefaultBoolean.False;
            cboWhen.Properties.Appearance.BackColor = SystemColors.Window;
            cboWhen.Properties.Appearance.Font = new Font("Segoe UI", 10.5f);
            cboWhen.Properties.Appearance.ForeColor = Color.FromArgb(3, 133, 198);
            cboWhen.Properties.Appearance.Options.UseBackColor = true;
            cboWhen.Properties.Appearance.Options.UseFont = true;
            cboWhen.Properties.Appearance.Options.UseForeColor = true;
            cboWhen.Properties.AppearanceDropDown.Font = new Font("Segoe UI", 10.5f);
            cboWhen.Properties.AppearanceDropDown.Options.UseFont = true;
            cboWhen.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cboWhen.Properties.Columns.AddRange(new LookUpColumnInfo[]
            {
                new LookUpColumnInfo("Key", "Key", 20, FormatType.None, "", false, HorzAlignment.Default),
                new LookUpColumnInfo("Value", "Value")
            });
            cboWhen.Properties.DisplayMember = "Value";
            cboWhen.Properties.NullText = "";
            cboWhen.Properties.NullValuePromptShowForEmptyValue = true;
            cboWhen.Properties.ShowFooter = false;
            cboWhen.Properties.ShowHeader = false;
            cboWhen.Properties.ValueMember = "Key";
            cboWhen.Size = new Size(359, 34);
            cboWhen.StyleController = lcMain;
            cboWhen.TabIndex = 9;
            // 
            // tlEvents
            // 
            tlEvents.Appearance.Empty.BackColor = Color.White;
            tlEvents.Appearance.Empty.Options.UseBackColor = true;
            tlEvents.Appearance.FocusedCell.BackColor = Color.White;
            tlEvents.Appearance.FocusedCell.Options.UseBackColor = true;
            tlEvents.Appearance.FocusedRow.BackColor = Color.White;
            tlEvents.Appearance.FocusedRow.Options.UseBackColor = true;
            tlEvents.Appearance.Row.BackColor = Color.White;
            tlEvents.Appearance.Row.Options.UseBackColor = true;
            tlEvents.Columns.AddRange(new TreeListColumn[] { tlColVisibleName });
            tlEvents.Location = new Point(89, 64);
            tlEvents.Name = "tlEvents";
            tlEvents.OptionsView.ShowCheckBoxes = true;
            tlEvents.OptionsView.ShowIndicator = false;
            tlEvents.Size = new Size(359, 148);
            tlEvents.TabIndex = 8;
            tlEvents.BeforeCheckNode += Events_BeforeCheckNode;
            // 
            // tlColVisibleName
            // 
            tlColVisibleName.Caption = "Event name";
            tlColVisibleName.FieldName = "VisibleName";
            tlColVisibleName.MinWidth = 34;
            tlColVisibleName.Name = "tlColVisibleName";
            tlColVisibleName.OptionsColumn.AllowEdit = false;
            tlColVisibleName.Visible = true;
            tlColVisibleName.VisibleIndex = 0;
            tlColVisibleName.Width = 93;
            // 
            // cboNotificationType
            // 
            cboNotificationType.Location = new Point(89, 10);
            cboNotificationType.MinimumSize = new Size(0, 34);
            cboNotificationType.Name = "cboNotificationType";
            cboNotificationType.Properties.AllowDropDownWhenReadOnly = DefaultBoolean.False;
            cboNotificationType.Properties.AllowNullInput = DefaultBoolean.False;
            cboNotificationType.Properties.Appearance.BackColor = SystemColors.Window;
            cboNotificationType.Properties.Appearance.Font = new Font("Segoe UI", 10.5f);
            cboNotificationType.Properties.Appearance.ForeColor = Color.FromArgb(3, 133, 198);
            cboNotificationType.Properties.Appearance.Options.UseBackColor = true;
            cboNotificationType.Properties.Appearance.Options.UseFont = true;
            cboNotificationType.Properties.Appearance.Options.UseForeColor = true;
            cboNotificationType.Properties.AppearanceDropDown.Font = new Font("Segoe UI", 10.5f);
            cboNotificationType.Properties.AppearanceDropDown.Options.UseFont = true;
            cboNotificationType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cboNotificationType.Properties.Columns.AddRange(new LookUpColumnInfo[]
            {
                new LookUpColumnInfo("Key", "Key", 20, FormatType.None, "", false, HorzAlignment.Default),
                new LookUpColumnInfo("Value", "Value")
            });
            cboNotificationType.Properties.DisplayMember = "Value";
            cboNotificationType.Properties.NullText = "";
            cboNotificationType.Properties.NullValuePromptShowForEmptyValue = true;
            cboNotificationType.Properties.ShowFooter = false;
            cboNotificationType.Properties.ShowHeader = false;
            cboNotificationType.Properties.ValueMember = "Key";
            cboNotificationType.Size = new Size(359, 34);
            cboNotificationType.StyleController = lcMain;
            cboNotificationType.TabIndex = 7;
            // 
            // leUrl
            // 
            leUrl.Location = new Point(88, 394);
            leUrl.MinimumSize = new Size(0, 34);
            leUrl.Name = "leUrl";
            leUrl.Properties.AllowDropDownWhenReadOnly = DefaultBoolean.False;
            leUrl.Properties.AllowNullInput = DefaultBoolean.False;
            leUrl.Properties.Appearance.BackColor = SystemColors.Window;
            leUrl.Properties.Appearance.Font = new Font("Segoe UI", 10.5f);
            leUrl.Properties.Appearance.ForeColor = Color.FromArgb(3, 133, 198);
            leUrl.Properties.Appearance.Options.UseBackColor = true;
            leUrl.Properties.Appearance.Options.UseFont = true;
            leUrl.Properties.Appearance.Options.UseForeColor = true;
            leUrl.Properties.AppearanceDropDown.Font = new Font("Segoe UI", 10.5f);
            leUrl.Properties.AppearanceDropDown.Options.UseFont = true;
            leUrl.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Plus)
            });
            leUrl.Properties.NullValuePromptShowForEmptyValue = true;
            leUrl.Properties.PopupSizeable = true;
            leUrl.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            leUrl.Size = new Size(360, 34);
            leUrl.StyleController = lcMain;
            leUrl.TabIndex = 13;
            // 
            // lcgMain
            // 
            lcgMain.EnableIndentsWithoutBorders = DefaultBoolean.True;
            lcgMain.GroupBordersVisible = false;
            lcgMain.Items.AddRange(new BaseLayoutItem[]
            {
                lciNotificationType,
                lciEvents,
                lciWhen,
                lciHow,
                lciDelivery,
                lciDelete,
                emptySpaceItem1,
                lciUrl
            });
            lcgMain.Location = new Point(0, 0);
            lcgMain.Name = "Root";
            lcgMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            lcgMain.Size = new Size(458, 497);
            lcgMain.TextVisible = false;
            // 
            // lciNotificationType
            // 
            lciNotificationType.AppearanceItemCaption.Font = new Font("Segoe UI", 10.5f);
            lciNotificationType.AppearanceItemCaption.ForeColor = Color.FromArgb(107, 107, 107);
            lciNotificationType.AppearanceItemCaption.Options.UseFont = true;
            lciNotificationType.AppearanceItemCaption.Options.UseForeColor = true;
            lciNotificationType.Control = cboNotificationType;
            lciNotificationType.Location = new Point(0, 0);
            lciNotificationType.Name = "lciNotificationType";
            lciNotificationType.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciNotificationType.Size = new Size(458, 54);
            lciNotificationType.Text = "Type:";
            lciNotificationType.TextAlignMode = TextAlignModeItem.CustomSize;
            lciNotificationType.TextSize = new Size(64, 19);
            lciNotificationType.TextToControlDistance = 15;
            // 
            // lciEvents
            // 
            lciEvents.AppearanceItemCaption.Font = new Font("Segoe UI", 10.5f);
            lciEvents.AppearanceItemCaption.ForeColor = Color.FromArgb(107, 107, 107);
            lciEvents.AppearanceItemCaption.Options.UseFont = true;
            lciEvents.AppearanceItemCaption.Options.UseForeColor = true;
            lciEvents.Control = tlEvents;
            lciEvents.Location = new Point(0, 54);
            lciEvents.Name = "lciEvents";
            lciEvents.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciEvents.Size = new Size(458, 168);
            lciEvents.Text = "Events:";
            lciEvents.TextAlignMode = TextAlignModeItem.CustomSize;
            lciEvents.TextSize = new Size(64, 19);
            lciEvents.TextToControlDistance = 15;
            // 
            // lciWhen
            // 
            lciWhen.AppearanceItemCaption.Font = new Font("Segoe UI", 10.5f);
            lciWhen.AppearanceItemCaption.ForeColor = Color.FromArgb(107, 107, 107);
            lciWhen.AppearanceItemCaption.Options.UseFont = true;
            lciWhen.AppearanceItemCaption.Options.UseForeColor = true;
            lciWhen.Control = cboWhen;
            lciWhen.Location = new Point(0, 222);
            lciWhen.Name = "lciWhen";
            lciWhen.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciWhen.Size = new Size(458, 54);
            lciWhen.Text = "When:";
            lciWhen.TextAlignMode = TextAlignModeItem.CustomSize;
            lciWhen.TextSize = new Size(64, 19);
            lciWhen.TextToControlDistance = 15;
            // 
            // lciHow
            // 
            lciHow.AppearanceItemCaption.Font = new Font("Segoe UI", 10.5f);
            lciHow.AppearanceItemCaption.ForeColor = Color.FromArgb(107, 107, 107);
            lciHow.AppearanceItemCaption.Options.UseFont = true;
            lciHow.AppearanceItemCaption.Options.UseForeColor = true;
            lciHow.Control = cboHow;
            lciHow.Location = new Point(0, 276);
            lciHow.Name = "lciHow";
            lciHow.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciHow.Size = new Size(458, 54);
            lciHow.Text = "How:";
            lciHow.TextAlignMode = TextAlignModeItem.CustomSize;
            lciHow.TextSize = new Size(64, 19);
            lciHow.TextToControlDistance = 15;
            // 
            // lciDelivery
            // 
            lciDelivery.AppearanceItemCaption.Font = new Font("Segoe UI", 10.5f);
            lciDelivery.AppearanceItemCaption.ForeColor = Color.FromArgb(107, 107, 107);
            lciDelivery.AppearanceItemCaption.Options.UseFont = true;
            lciDelivery.AppearanceItemCaption.Options.UseForeColor = true;
            lciDelivery.Control = teDelivery;
            lciDelivery.Location = new Point(0, 330);
            lciDelivery.Name = "lciDelivery";
            lciDelivery.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciDelivery.Size = new Size(458, 54);
            lciDelivery.Text = "Recipients:";
            lciDelivery.TextAlignMode = TextAlignModeItem.CustomSize;
            lciDelivery.TextSize = new Size(64, 19);
            lciDelivery.TextToControlDistance = 15;
            // 
            // lciDelete
            // 
            lciDelete.Control = bDeleteNotification;
            lciDelete.Location = new Point(308, 438);
            lciDelete.Name = "lciDelete";
            lciDelete.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            lciDelete.Size = new Size(150, 59);
            lciDelete.TextSize = new Size(0, 0);
            lciDelete.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(0, 438);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(308, 59);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // lciUrl
            // 
            lciUrl.AppearanceItemCaption.Font = new Font("Segoe UI", 10.5f);
            lciUrl.AppearanceItemCaption.ForeColor = Color.FromArgb(107, 107, 107);
            lciUrl.AppearanceItemCaption.Options.UseFont = true;
            lciUrl.AppearanceItemCaption.Options.UseForeColor = true;
            lciUrl.Control = leUrl;
            lciUrl.Location = new Point(0, 384);
            lciUrl.Name = "lciUrl";
            lciUrl.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciUrl.Size = new Size(458, 54);
            lciUrl.Text = "Url:";
            lciUrl.TextAlignMode = TextAlignModeItem.CustomSize;
            lciUrl.TextSize = new Size(50, 20);
            lciUrl.TextToControlDistance = 28;
            // 
            // NewNotificationView
            // 
            Appearance.BackColor = Color.White;
            Appearance.Font = new Font("Segoe UI", 10.5f);
            Appearance.ForeColor = Color.FromArgb(3, 133, 198);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            BackgroundImageLayout = ImageLayout.None;
            Controls.Add(lcMain);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "NewNotificationView";
            Size = new Size(458, 497);
            ((ISupportInitialize)lcMain).EndInit();
            lcMain.ResumeLayout(false);
            ((ISupportInitialize)teDelivery.Properties).EndInit();
            ((ISupportInitialize)cboHow.Properties).EndInit();
            ((ISupportInitialize)cboWhen.Properties).EndInit();
            ((ISupportInitialize)tlEvents).EndInit();
            ((ISupportInitialize)cboNotificationType.Properties).EndInit();
            ((ISupportInitialize)leUrl.Properties).EndInit();
            ((ISupportInitialize)lcgMain).EndInit();
            ((ISupportInitialize)lciNotificationType).EndInit();
            ((ISupportInitialize)lciEvents).EndInit();
            ((ISupportInitialize)lciWhen).EndInit();
            ((ISupportInitialize)lciHow).EndInit();
            ((ISupportInitialize)lciDelivery).EndInit();
            ((ISupportInitialize)lciDelete).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)lciUrl).EndInit();
            ResumeLayout(false);
        }
    }
}
