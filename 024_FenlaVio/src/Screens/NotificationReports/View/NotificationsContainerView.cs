/*
 * Shows the user's notifications as cards in a DevExpress layout grid bound to a
 * NotificationsViewModel, and opens a modal dialog to edit a clicked card or to create a new
 * notification. After either dialog closes, the view model reloads its list and the grid redraws.
 * A one-minute timer walks a snapshot of the view models and has the view model update each
 * notification's time. The timer runs while the screen is active and is paused while the
 * new-notification dialog is open. The notifications panel takes the height of the grid plus the
 * button, capped by a maximum computed from the screen height.
 */
using Gui.Controls.DataTypes;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Extensions;
using FenlaVio.Helpers;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.NotificationReports.ViewModel;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.Events;
using FenlaVio.Screens.NotificationReports.Service;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using BranoMex.Entities.NotificationReportSettings.NotificationBuilder;

using BranoMex.Entities.Db.System;
using BranoMex;
using BranoMex.Entities.NotificationReportSettings;
using BranoMex.Entities.Db.Config;

namespace FenlaVio.Screens.NotificationReports.View
{
    internal class NotificationsContainerView : Screen
    {
        private readonly IGuiContext _context;
        private readonly INotificationDialogService _dialogService;
        private readonly NotificationsViewModel _notificationsViewModel;
        /// <summary>
        /// Upper bound for pcNotifications height, recomputed on every resize of the screen.
        /// </summary>
        private int _maxHeight;
        private readonly TimeSpan _freqRefreshTime = TimeSpan.FromMinutes(1);

        public NotificationsContainerView(ScreenController controller) : base(controller.GuiContext, controller)
        {
            InitializeComponent();
            _context = controller.GuiContext;

            // Runs after InitializeComponent because it reads the heights and padding that the
            // designer code sets.
            SetUpNotificationsMaxHeight();

            var notificationServerProxy = ServiceContainer.Default.GetService<INotificationServerProxy>();
            _dialogService = new NotificationDialogService(GuiContext, notificationServerProxy);
            _notificationsViewModel = new NotificationsViewModel(_context, notificationServerProxy);
            gcNotifications.DataSource = null;
            gcNotifications.AddDataBindings(@"DataSource", _notificationsViewModel, @"ViewModels", false, DataSourceUpdateMode.OnPropertyChanged);

            SetScrollHelper(new GridScrollHelper(scrollableControl, gcNotifications, 0, -4));
            refreshTimer.Tick += RefreshTimer_Tick;
            // One minute converts to an interval of 60000 ms.
            refreshTimer.Interval = (int) _freqRefreshTime.TotalMilliseconds;
            refreshTimer.Start();
        }

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            // Iterates over an array copy, so changes to ViewModels during the loop do not affect
            // which items are visited.
            NotificationViewModel[] notificationsCopy = _notificationsViewModel.ViewModels.ToArray();
            foreach (var notification in notificationsCopy)
            {
                // Checked before each item, so once the timer has been stopped the remaining items
                // are skipped.
                if (!refreshTimer.Enabled)
                    break;
                _notificationsViewModel.UpdateNotificationTime(notification);
            }
        }

        private void Notifications_Click(object sender, EventArgs e)
        {
            // Hit-tests the current mouse position in grid coordinates; clicks that land outside a
            // card field are ignored.
            LayoutViewHitInfo layoutHitInfo = lvNotifications.CalcHitInfo(gcNotifications.PointToClient(MousePosition));
            if (!layoutHitInfo.InField)
                return;

            // The row handle is used directly as an index into ViewModels, which relies on row
            // handles following list order; negative handles do not point at a data row.
            int index = layoutHitInfo.RowHandle;
            if (index < 0)
                return;

            NotificationViewModel viewModel = _notificationsViewModel.ViewModels[index];
            // The dialog edits the stored raw notification of the clicked card.
            var newNotificationView = new NewNotificationView(GuiContext, viewModel.RawNotification, _dialogService);

            using (OkCancelUserControlDialog dialog = new OkCancelUserControlDialog(
                newNotificationView, GuiContext, NotificationControls.EditNotificationTitle))
            {
                // Whatever the dialog result, the list is reloaded and the layout view is redrawn
                // afterwards.
                dialog.ShowDialog(this);
                _notificationsViewModel.RefreshNotifications();
                lvNotifications.RefreshData();
            }
        }

        private void Notifications_CustomDrawCardBackground(object sender, LayoutViewCustomDrawCardBackgroundEventArgs e)
        {
            e.CustomDrawLayoutViewBackground(GuiSettings.BlueBorderColor);
        }

        private void SetNotificationsHeight()
        {
            // Example: grid 150 + button 34 + 10 = 194, so the panel is 194 when the maximum is
            // 300, and is capped at 150 when the maximum is 150.
            int targetControlHeight = gcNotifications.Height + bAddNewNotification.Height + 10;

            pcNotifications.Height = targetControlHeight <= _maxHeight 
                ? targetControlHeight : _maxHeight;
        }

        private void NotificationsContainerView_SizeChanged(object sender, EventArgs e)
        {
            SetUpNotificationsMaxHeight();
        }

        private void SetUpMaxHeight(int value)
        {
            _maxHeight = value;
            SetNotificationsHeight();
        }

        private void SetUpNotificationsMaxHeight()
        {
            // Example: screen height 400 − button 34 − top padding 16 − bottom padding 23 gives a
            // maximum of 327.
            SetUpMaxHeight(Height - bAddNewNotification.Height - pcMain.Padding.Top - pcMain.Padding.Bottom);
        }

        private void AddNewNotification_Click(object sender, EventArgs e)
        {
            // Paused so that no time updates run while the modal dialog is open; it is restarted
            // after the dialog closes.
            refreshTimer.Stop();
            // Default draft: email delivery, immediate trigger, with the current user's configured
            // email address as the target.
            AbstractNotification notification = new ActionAlertNotificationBuilder()
                .AddDeliveryType(NotificationDeliveryType.Email)
                .AddTrigger(NotificationAlertTrigger.Immediatelly)
                .AddDeliveryTarget(GuiContext.Proxy.UserConfiguration[BranoMex.Entities.Db.Config.EnterpriseUserConfigEntry.System.EMail].Value)
                .Build();

            // Wraps the built notification in the same record shape the edit path takes from
            // RawNotification, with the notification serialized to XML.
            Notification notificationToEdit = new Notification
            {
                NotificationId = -1,
                NotificationType = notification.NotificationType,
                SerializedNotification = NotificationSerializer.ToXml(notification)
            };

            var newNotificationView = new NewNotificationView(GuiContext, notificationToEdit, _dialogService);
            using (OkCancelUserControlDialog dialog = new OkCancelUserControlDialog(
                newNotificationView, GuiContext, NotificationControls.NewNotificationTitle))
            {
                dialog.ShowDialog(this);
                _notificationsViewModel.RefreshNotifications();
                lvNotifications.RefreshData();
            }
            refreshTimer.Start();
        }

        private void ScrollableControl_SizeChanged(object sender, EventArgs e)
        {
            // Wired to the grid's SizeChanged, so the panel height follows the grid as cards are
            // added or removed.
            SetNotificationsHeight();
        }

        protected override void LoadLanguage()
        {
            // Replaces the designer's fixed button caption with the localized string.
            bAddNewNotification.Text = _context.Tools.GetString(NotificationControls.NewNotifications);
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            // Restarts the timer each time the screen becomes active, so time updates run only
            // while it is shown.
            refreshTimer.Start();
        }

        protected override void OnDeactivate()
        {
            base.OnDeactivate();
            refreshTimer.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                // The timer is created without the components container, so it has to be disposed
                // here explicitly.
                refreshTimer.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pcNotifications = new DevExpress.XtraEditors.PanelControl();
            this.scrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
            this.bAddNewNotification = new DevExpress.XtraEditors.SimpleButton();
            this.pcSpaceForButton = new DevExpress.XtraEditors.PanelControl();
            this.gcNotifications = new DevExpress.XtraGrid.GridControl();
            this.lvNotifications = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.colImage = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_Image = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colNotificationType = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colNotificationType = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colWhen = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colWhen = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colSendTime = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colHow = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colTargets = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colTargets = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.refreshTimer = new System.Windows.Forms.Timer();
            this.pcMain = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pcNotifications)).BeginInit();
            this.pcNotifications.SuspendLayout();
            this.scrollableControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcSpaceForButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcNotifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvNotifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colNotificationType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colWhen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colHow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colTargets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pcMain).BeginInit();
            this.pcMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcNotifications
            // 
            this.pcNotifications.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcNotifications.Controls.Add(this.scrollableControl);
            this.pcNotifications.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcNotifications.Location = new System.Drawing.Point(23, 16);
            this.pcNotifications.Name = "pcNotifications";
            this.pcNotifications.Size = new System.Drawing.Size(757, 195);
            this.pcNotifications.TabIndex = 7;
            // 
            // scrollableControl
            // 
            this.scrollableControl.Controls.Add(this.bAddNewNotification);
            this.scrollableControl.Controls.Add(this.pcSpaceForButton);
            this.scrollableControl.Controls.Add(this.gcNotifications);
            this.scrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollableControl.Location = new System.Drawing.Point(0, 0);
            this.scrollableControl.Name = "scrollableControl";
            this.scrollableControl.Size = new System.Drawing.Size(757, 195);
            this.scrollableControl.TabIndex = 2;
            // 
            // bAddNewNotification
            // 
            this.bAddNewNotification.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.bAddNewNotification.Appearance.Options.UseFont = true;
            this.bAddNewNotification.Dock = System.Windows.Forms.DockStyle.Top;
            this.bAddNewNotification.Location = new System.Drawing.Point(0, 154);
            this.bAddNewNotification.MaximumSize = new System.Drawing.Size(130, 0);
            this.bAddNewNotification.MinimumSize = new System.Drawing.Size(130, 34);
            this.bAddNewNotification.Name = "bAddNewNotification";
            this.bAddNewNotification.Size = new System.Drawing.Size(130, 34);
            this.bAddNewNotification.TabIndex = 6;
            this.bAddNewNotification.Text = "New notification";
            this.bAddNewNotification.Click += new System.EventHandler(this.AddNewNotification_Click);
            // 
            // pcSpaceForButton
            // 
            this.pcSpaceForButton.Appearance.BackColor = System.Drawing.Color.White;
            this.pcSpaceForButton.Appearance.Options.UseBackColor = true;
            this.pcSpaceForButton.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcSpaceForButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcSpaceForButton.Location = new System.Drawing.Point(0, 150);
            this.pcSpaceForButton.Name = "pcSpaceForButton";
            this.pcSpaceForButton.Size = new System.Drawing.Size(757, 4);
            this.pcSpaceForButton.TabIndex = 7;
            // 
            // gcNotifications
            // 
            this.gcNotifications.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcNotifications.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gcNotifications.Location = new System.Drawing.Point(0, 0);
            this.gcNotifications.LookAndFeel.SkinName = "TorteTec";
            this.gcNotifications.MainView = this.lvNotifications;
            this.gcNotifications.Name = "gcNotifications";
            this.gcNotifications.Size = new System.Drawing.Size(757, 150);
            this.gcNotifications.TabIndex = 0;
            this.gcNotifications.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.lvNotifications});
            this.gcNotifications.SizeChanged += new System.EventHandler(this.ScrollableControl_SizeChanged);
            // 
            // lvNotifications
            // 
            this.lvNotifications.ActiveFilterEnabled = false;
            this.lvNotifications.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lvNotifications.CardHorzInterval = 0;
            this.lvNotifications.CardMinSize = new System.Drawing.Size(429, 67);
            this.lvNotifications.CardVertInterval = 8;
            this.lvNotifications.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.colImage,
            this.colNotificationType,
            this.colWhen,
            this.colSendTime,
            this.colTargets});
            this.lvNotifications.GridControl = this.gcNotifications;
            this.lvNotifications.Name = "lvNotifications";
            this.lvNotifications.OptionsBehavior.ScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.lvNotifications.OptionsCustomization.AllowFilter = false;
            this.lvNotifications.OptionsCustomization.AllowSort = false;
            this.lvNotifications.OptionsCustomization.ShowGroupCardCaptions = false;
            this.lvNotifications.OptionsCustomization.ShowGroupCardIndents = false;
            this.lvNotifications.OptionsCustomization.ShowGroupCards = false;
            this.lvNotifications.OptionsCustomization.ShowGroupFields = false;
            this.lvNotifications.OptionsCustomization.ShowGroupHiddenItems = false;
            this.lvNotifications.OptionsCustomization.ShowGroupLayout = false;
            this.lvNotifications.OptionsCustomization.ShowGroupLayoutTreeView = false;
            this.lvNotifications.OptionsCustomization.ShowGroupView = false;
            this.lvNotifications.OptionsCustomization.ShowResetShrinkButtons = false;
            this.lvNotifications.OptionsCustomization.ShowSaveLoadLayoutButtons = false;
            this.lvNotifications.OptionsMultiRecordMode.MultiColumnScrollBarOrientation = DevExpress.XtraGrid.Views.Layout.ScrollBarOrientation.Vertical;
            this.lvNotifications.OptionsView.AllowHotTrackFields = false;
            this.lvNotifications.OptionsView.CardArrangeRule = DevExpress.XtraGrid.Views.Layout.LayoutCardArrangeRule.AllowPartialRightColumn;
            this.lvNotifications.OptionsView.ContentAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.lvNotifications.OptionsView.ShowCardCaption = false;
            this.lvNotifications.OptionsView.ShowCardExpandButton = false;
            this.lvNotifications.OptionsView.ShowCardLines = false;
            this.lvNotifications.OptionsView.ShowFieldHints = false;
            this.lvNotifications.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.SwitchOnClick;
            this.lvNotifications.OptionsView.ShowHeaderPanel = false;
            this.lvNotifications.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.MultiColumn;
            this.lvNotifications.PaintStyleName = "Flat";
            this.lvNotifications.TemplateCard = this.layoutViewCard1;
            this.lvNotifications.CustomDrawCardBackground += new DevExpress.XtraGrid.Views.Layout.Events.LayoutViewCustomDrawCardBackgroundEventHandler(this.Notifications_CustomDrawCardBackground);
            this.lvNotifications.Click += new System.EventHandler(this.Notifications_Click);
            // 
            // colImage
            // 
            this.colImage.Caption = "colImage";
            this.colImage.FieldName = "Image";
            this.colImage.LayoutViewField = this.layoutViewField_Image;
            this.colImage.Name = "colImage";
            this.colImage.OptionsColumn.AllowEdit = false;
            this.colImage.OptionsColumn.AllowFocus = false;
            this.colImage.OptionsColumn.AllowIncrementalSearch = false;
            this.colImage.OptionsColumn.AllowMove = false;
            this.colImage.OptionsColumn.AllowShowHide = false;
            this.colImage.OptionsColumn.AllowSize = false;
            this.colImage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colImage.OptionsColumn.ShowInCustomizationForm = false;
            this.colImage.OptionsColumn.ShowInExpressionEditor = false;
            this.colImage.OptionsColumn.TabStop = false;
            this.colImage.OptionsFilter.AllowAutoFilter = false;
            this.colImage.OptionsFilter.AllowFilter = false;
            // 
            // layoutViewField_Image
            // 
            this.layoutViewField_Image.EditorPreferredWidth = 48;
            this.layoutViewField_Image.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutViewField_Image.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_Image.Name = "layoutViewField_Image";
            this.layoutViewField_Image.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 8, 0);
            this.layoutViewField_Image.Size = new System.Drawing.Size(48, 65);
            this.layoutViewField_Image.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_Image.TextVisible = false;
            // 
            // colNotificationType
            // 
            this.colNotificationType.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold);
            this.colNotificationType.AppearanceCell.ForeColor = Color.FromArgb(0x6b, 0x6b, 0x6b);
            this.colNotificationType.AppearanceCell.Options.UseFont = true;
            this.colNotificationType.AppearanceCell.Options.UseForeColor = true;
            this.colNotificationType.Caption = "Notification Type:";
            this.colNotificationType.CustomizationCaption = "Notification Type";
            this.colNotificationType.FieldName = "NotificationType";
            this.colNotificationType.LayoutViewField = this.layoutViewField_colNotificationType;
            this.colNotificationType.Name = "colNotificationType";
            this.colNotificationType.OptionsColumn.AllowEdit = false;
            this.colNotificationType.OptionsColumn.AllowFocus = false;
            this.colNotificationType.OptionsColumn.AllowIncrementalSearch = false;
            this.colNotificationType.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colNotificationType.OptionsColumn.AllowMove = false;
            this.colNotificationType.OptionsColumn.AllowShowHide = false;
            this.colNotificationType.OptionsColumn.AllowSize = false;
            this.colNotificationType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colNotificationType.OptionsColumn.ShowCaption = false;
            this.colNotificationType.OptionsColumn.ShowInCustomizationForm = false;
            this.colNotificationType.OptionsColumn.ShowInExpressionEditor = false;
            this.colNotificationType.OptionsColumn.TabStop = false;
            this.colNotificationType.OptionsFilter.AllowAutoFilter = false;
            this.colNotificationType.OptionsFilter.AllowFilter = false;
            this.colNotificationType.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // layoutViewField_colNotificationType
            // 
            this.layoutViewField_colNotificationType.EditorPreferredWidth = 221;
            this.layoutViewField_colNotificationType.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.layoutViewField_colNotificationType.Location = new System.Drawing.Point(48, 0);
            this.layoutViewField_colNotificationType.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutViewField_colNotificationType.MinSize = new System.Drawing.Size(22, 25);
            this.layoutViewField_colNotificationType.Name = "layoutViewField_colNotificationType";
            this.layoutViewField_colNotificationType.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_colNotificationType.Size = new System.Drawing.Size(223, 25);
            this.layoutViewField_colNotificationType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutViewField_colNotificationType.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 0);
            this.layoutViewField_colNotificationType.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_colNotificationType.TextVisible = false;
            // 
            // colWhen
            // 
            this.colWhen.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold);
            this.colWhen.AppearanceCell.ForeColor = Color.FromArgb(0x6b, 0x6b, 0x6b);
            this.colWhen.AppearanceCell.Options.UseFont = true;
            this.colWhen.AppearanceCell.Options.UseForeColor = true;
            this.colWhen.AppearanceCell.Options.UseTextOptions = true;
            this.colWhen.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWhen.Caption = "When:";
            this.colWhen.CustomizationCaption = "When";
            this.colWhen.FieldName = "When";
            this.colWhen.LayoutViewField = this.layoutViewField_colWhen;
            this.colWhen.Name = "colWhen";
            this.colWhen.OptionsColumn.AllowEdit = false;
            this.colWhen.OptionsColumn.AllowFocus = false;
            this.colWhen.OptionsColumn.AllowIncrementalSearch = false;
            this.colWhen.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colWhen.OptionsColumn.AllowMove = false;
            this.colWhen.OptionsColumn.AllowShowHide = false;
            this.colWhen.OptionsColumn.AllowSize = false;
            this.colWhen.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colWhen.OptionsColumn.ShowCaption = false;
            this.colWhen.OptionsColumn.ShowInCustomizationForm = false;
            this.colWhen.OptionsColumn.ShowInExpressionEditor = false;
            this.colWhen.OptionsColumn.TabStop = false;
            this.colWhen.OptionsFilter.AllowAutoFilter = false;
            this.colWhen.OptionsFilter.AllowFilter = false;
            this.colWhen.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.True;
            this.colWhen.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // layoutViewField_colWhen
            // 
            this.layoutViewField_colWhen.EditorPreferredWidth = 139;
            this.layoutViewField_colWhen.Location = new System.Drawing.Point(271, 0);
            this.layoutViewField_colWhen.Name = "layoutViewField_colWhen";
            this.layoutViewField_colWhen.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_colWhen.Size = new System.Drawing.Size(156, 65);
            this.layoutViewField_colWhen.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 15, 3, 0);
            this.layoutViewField_colWhen.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_colWhen.TextVisible = false;
            // 
            // colSendTime
            // 
            this.colSendTime.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.colSendTime.AppearanceCell.ForeColor = Color.FromArgb(0x03, 0x85, 0xc6);
            this.colSendTime.AppearanceCell.Options.UseFont = true;
            this.colSendTime.AppearanceCell.Options.UseForeColor = true;
            this.colSendTime.AppearanceCell.Options.UseTextOptions = true;
            this.colSendTime.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colSendTime.Caption = "Send";
            this.colSendTime.CustomizationCaption = "Send";
            this.colSendTime.FieldName = "SendTime";
            this.colSendTime.LayoutViewField = this.layoutViewField_colHow;
            this.colSendTime.Name = "colSendTime";
            this.colSendTime.OptionsColumn.AllowEdit = false;
            this.colSendTime.OptionsColumn.AllowFocus = false;
            this.colSendTime.OptionsColumn.AllowIncrementalSearch = false;
            this.colSendTime.OptionsColumn.AllowMove = false;
            this.colSendTime.OptionsColumn.AllowShowHide = false;
            this.colSendTime.OptionsColumn.AllowSize = false;
            this.colSendTime.OptionsColumn.ShowCaption = false;
            this.colSendTime.OptionsColumn.ShowInCustomizationForm = false;
            this.colSendTime.OptionsColumn.ShowInExpressionEditor = false;
            this.colSendTime.OptionsColumn.TabStop = false;
            this.colSendTime.OptionsFilter.AllowAutoFilter = false;
            this.colSendTime.OptionsFilter.AllowFilter = false;
            this.colSendTime.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // layoutViewField_colHow
            // 
            this.layoutViewField_colHow.EditorPreferredWidth = 221;
            this.layoutViewField_colHow.Location = new System.Drawing.Point(48, 43);
            this.layoutViewField_colHow.Name = "layoutViewField_colHow";
            this.layoutViewField_colHow.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_colHow.Size = new System.Drawing.Size(223, 22);
            this.layoutViewField_colHow.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_colHow.TextVisible = false;
            // 
            // colTargets
            // 
            this.colTargets.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.colTargets.AppearanceCell.ForeColor = Color.FromArgb(0x6b, 0x6b, 0x6b);
            this.colTargets.AppearanceCell.Options.UseFont = true;
            this.colTargets.AppearanceCell.Options.UseForeColor = true;
            this.colTargets.AppearanceCell.Options.UseTextOptions = true;
            this.colTargets.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.colTargets.Caption = "Targets:";
            this.colTargets.FieldName = "Targets";
            this.colTargets.LayoutViewField = this.layoutViewField_colTargets;
            this.colTargets.Name = "colTargets";
            this.colTargets.OptionsColumn.AllowEdit = false;
            this.colTargets.OptionsColumn.AllowFocus = false;
            this.colTargets.OptionsColumn.AllowIncrementalSearch = false;
            this.colTargets.OptionsColumn.AllowMove = false;
            this.colTargets.OptionsColumn.AllowShowHide = false;
            this.colTargets.OptionsColumn.AllowSize = false;
            this.colTargets.OptionsColumn.ShowCaption = false;
            this.colTargets.OptionsColumn.ShowInCustomizationForm = false;
            this.colTargets.OptionsColumn.ShowInExpressionEditor = false;
            this.colTargets.OptionsColumn.TabStop = false;
            this.colTargets.OptionsFilter.AllowAutoFilter = false;
            this.colTargets.OptionsFilter.AllowFilter = false;
            this.colTargets.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // layoutViewField_colTargets
            // 
            this.layoutViewField_colTargets.EditorPreferredWidth = 221;
            this.layoutViewField_colTargets.Location = new System.Drawing.Point(48, 25);
            this.layoutViewField_colTargets.MaxSize = new System.Drawing.Size(0, 20);
            this.layoutViewField_colTargets.MinSize = new System.Drawing.Size(1, 1);
            this.layoutViewField_colTargets.Name = "layoutViewField_colTargets";
            this.layoutViewField_colTargets.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_colTargets.Size = new System.Drawing.Size(223, 18);
            this.layoutViewField_colTargets.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutViewField_colTargets.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_colTargets.TextVisible = false;
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.CustomizationFormText = "TemplateCard";
            this.layoutViewCard1.GroupBordersVisible = false;
            this.layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colNotificationType,
            this.layoutViewField_Image,
            this.layoutViewField_colTargets,
            this.layoutViewField_colWhen,
            this.layoutViewField_colHow});
            this.layoutViewCard1.Name = "layoutViewCard1";
            this.layoutViewCard1.OptionsItemText.TextToControlDistance = 5;
            this.layoutViewCard1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewCard1.Text = "TemplateCard";
            // 
            // pcMain
            // 
            this.pcMain.Appearance.BackColor = System.Drawing.Color.White;
            this.pcMain.Appearance.Options.UseBackColor = true;
            this.pcMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcMain.Controls.Add(this.pcNotifications);
            this.pcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcMain.Location = new System.Drawing.Point(0, 0);
            this.pcMain.Name = "pcMain";
            this.pcMain.Padding = new System.Windows.Forms.Padding(23, 16, 20, 23);
            this.pcMain.Size = new System.Drawing.Size(800, 400);
            this.pcMain.TabIndex = 8;
            // 
            // NotificationsContainerView
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.ForeColor = Color.FromArgb(0x2c, 0x5b, 0x87);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.pcMain);
            this.MinimumSize = new System.Drawing.Size(300, 150);
            this.Name = "NotificationsContainerView";
            this.Size = new System.Drawing.Size(800, 400);
            this.SizeChanged += new System.EventHandler(this.NotificationsContainerView_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pcNotifications)).EndInit();
            this.pcNotifications.ResumeLayout(false);
            this.scrollableControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcSpaceForButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcNotifications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvNotifications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colNotificationType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colWhen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colHow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colTargets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcMain)).EndInit();
            this.pcMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Its height is set by SetNotificationsHeight; it holds the scrollable area with the grid,
        /// a spacer and the add button.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl pcNotifications;
        private DevExpress.XtraEditors.SimpleButton bAddNewNotification;
        /// <summary>
        /// Drives RefreshTimer_Tick; started in the constructor and OnActivate, stopped in
        /// OnDeactivate and while the add dialog is open.
        /// </summary>
        private System.Windows.Forms.Timer refreshTimer;
        private DevExpress.XtraEditors.PanelControl pcMain;
        private DevExpress.XtraEditors.XtraScrollableControl scrollableControl;
        private DevExpress.XtraGrid.GridControl gcNotifications;
        private DevExpress.XtraGrid.Views.Layout.LayoutView lvNotifications;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colImage;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colNotificationType;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colWhen;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colSendTime;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colTargets;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_Image;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colNotificationType;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colWhen;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colHow;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colTargets;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
        private DevExpress.XtraEditors.PanelControl pcSpaceForButton;

        #endregion
    }
}
