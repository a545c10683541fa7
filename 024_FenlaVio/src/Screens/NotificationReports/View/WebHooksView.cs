/*
 * Binds a screen for managing webhooks to a WebHooksViewModel: the entry fields, the auth-type
 * lookup and the Add button's enabled state are two-way bound to view-model properties, and the
 * grid shows the view model's item list. Grid selection is pushed into the view model as a list,
 * and the row button either deletes or tests a connection. The view listens for HookType changes
 * to switch which credential fields can be edited. LoadLanguage fills the lookup's data source,
 * which the HookType binding set up in LoadData then reads and writes.
 */
using FenlaVio.Localization;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using FenlaVio.Context;
using DevExpress.XtraGrid.Columns;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.NotificationReports.Model;
using FenlaVio.Screens.NotificationReports.ViewModel;
using DevExpress.Utils;
using FenlaVio.Controls;
using FenlaVio.Extensions;

namespace FenlaVio.Screens.NotificationReports.View
{
    public partial class WebHooksView : Common.Screen
    {
        #region Fields

        private readonly WebHooksViewModel _viewModel;

        #endregion// Fields

        #region Constructors and destructors

        public WebHooksView(IGuiContext context, WebHooksViewModel viewModel)
            : base(context)
        {       
            InitializeComponent();
            _viewModel = viewModel;
            // Subscribed here so HookType changes, including those coming back through the lookup
            // binding, toggle the credential fields.
            _viewModel.PropertyChanged += _viewModel_PropertyChanged;

            SetBestSize(550, 750);
            
        }

        #endregion// Constructors and destructors

        #region Methods

        protected override void LoadLanguage()
        {
            // Keyed by the enum because the designer sets ValueMember to "Key", so the lookup's
            // EditValue is a WebHookAuthType that binds straight to HookType; "Value" is the shown
            // text.
            var dataSource = new Dictionary<WebHookAuthType, string>
            {
                {WebHookAuthType.None, GuiContext.Tools.GetString(WebhookScreen.NoneType)},
                {WebHookAuthType.Basic, GuiContext.Tools.GetString(WebhookScreen.BasicType)},
                {WebHookAuthType.ApiKey, GuiContext.Tools.GetString(WebhookScreen.ApiKeyType)},
            };

            leUrlType.Properties.DataSource = dataSource;
            // One row per entry, so all three types show without a scrollbar.
            leUrlType.Properties.DropDownRows = dataSource.Count;

            lciName.Text = GuiContext.Tools.GetString(WebhookScreen.Name);
            lciAuthType.Text = GuiContext.Tools.GetString(WebhookScreen.AuthType);
            lciUrl.Text = GuiContext.Tools.GetString(WebhookScreen.Url);
            lciUser.Text = GuiContext.Tools.GetString(WebhookScreen.User);
            lciPassword.Text = GuiContext.Tools.GetString(WebhookScreen.Password);
            lciApiKey.Text = GuiContext.Tools.GetString(WebhookScreen.ApiKey);
            lcDescription.Text = GuiContext.Tools.GetString(WebhookScreen.Note);

            gcName.Caption = GuiContext.Tools.GetString(WebhookScreen.HookTableName);
            gcUrl.Caption = GuiContext.Tools.GetString(WebhookScreen.HookTableUrl);
            gcHookType.Caption = GuiContext.Tools.GetString(WebhookScreen.HookTableType);

            bAdd.Text = GuiContext.Tools.GetString(WebhookScreen.AddButton);
            bSelect.Text = GuiContext.Tools.GetString(FenlaVio.Localization.Common.Select);
            bClose.Text = GuiContext.Tools.GetString(FenlaVio.Localization.Common.Close);
            // Only the first button gets this tooltip; it is the one that runs the connection test
            // in Delete_ButtonClick.
            ribeDelete.Buttons[0].ToolTip = GuiContext.Tools.GetString(WebhookScreen.TestConnection);
        }

        protected override void LoadData()
        {
            
            // The grid allows multi-select, so each change resends the full selection rather than
            // one row.
            dgvHooks.SelectionChanged += GridSelectionChanged;
            gcHooks.DataSource = _viewModel.ViewModels;

            AddDataBindings(teName, nameof(WebHooksViewModel.Name));
            AddDataBindings(teUrl,  nameof(WebHooksViewModel.Url));
            AddDataBindings(teUser, nameof(WebHooksViewModel.User));
            AddDataBindings(teApiKey, nameof(WebHooksViewModel.ApiKey));
            AddDataBindings(teUserPassword, nameof(WebHooksViewModel.Password));

            // Enabled follows NewCanBeAdded, so whether Add can be clicked is decided by the view
            // model.
            bAdd.AddDataBindings("Enabled", _viewModel, nameof(WebHooksViewModel.NewCanBeAdded), true, DataSourceUpdateMode.OnPropertyChanged);
            leUrlType.AddDataBindings("EditValue", _viewModel, nameof(WebHooksViewModel.HookType), true, DataSourceUpdateMode.OnPropertyChanged);

            bAdd.Click += (sender, argv) => _viewModel.AddNewHook();
        }

        private void AddDataBindings(IBindableComponent control, string propertyName)
        {
            // OnPropertyChanged writes to the view model on every Text change, not only when focus
            // leaves the editor.
            control.AddDataBindings("Text", _viewModel, propertyName, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void GridSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Row handles become item view models; with rows 0 and 2 selected the list holds those
            // two items in selection order.
            var selection = dgvHooks.GetSelectedRows().Select(selectedRow => (WebHookItemViewModel) dgvHooks.GetRow(selectedRow)).ToList();
            _viewModel.Select(selection);
        }

        #region EventHandlers

        /// <summary>
        /// Only HookType is handled; every other property change is ignored.
        /// </summary>
        private void _viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(WebHooksViewModel.HookType):
                    switch (_viewModel.HookType)
                    {
                        case WebHookAuthType.Basic:
                            lciUser.Enabled = true;
                            lciPassword.Enabled = true;
                            lciApiKey.Enabled = false;
                            break;
                        case WebHookAuthType.ApiKey:
                            lciUser.Enabled = false;
                            lciPassword.Enabled = false;
                            lciApiKey.Enabled = true;
                            break;
                        // Covers None and any other value: all three credential fields are
                        // disabled, matching their disabled state in the designer.
                        default:
                            lciUser.Enabled = false;
                            lciPassword.Enabled = false;
                            lciApiKey.Enabled = false;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Neither call passes the clicked row; the view model gets rows only through Select in
        /// GridSelectionChanged.
        /// </summary>
        private void Delete_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The button's Tag picks the action: true deletes, false runs the connection test.
            if ((bool) e.Button.Tag)
            {
                _viewModel.DeleteItems();
            }
            else
            {
                _viewModel.TestConnection();
            }
        }
        #endregion// EventHandlers

        #endregion// Methods
    }
}
