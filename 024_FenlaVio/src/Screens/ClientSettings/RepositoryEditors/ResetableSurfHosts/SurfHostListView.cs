/*
 * Shows the host rules of a SurfHostsViewModel in a grid and routes user actions back to it.
 * LoadLanguage builds the localized mode names and LoadData reads them, so LoadData depends on
 * LoadLanguage having run first. The filter box and the Enabled state of the edit and delete
 * buttons are bound to view-model properties. A change to Filter is turned into a grid filter
 * string, and each grid selection change is copied into the view model through SelectHosts. The
 * add, edit and delete buttons call the view model, and edit and delete hold back hosts that are
 * managed.
 */
using System;
using System.Collections.Generic;
using BranoMex.Common;
using FenlaVio.Context;
using FenlaVio.Extensions;
using FenlaVio.Screens.Common;
using FenlaVio.Localization;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableSurfHosts
{
    partial class SurfHostListView : SaveScreen
    {
        private readonly SurfHostsViewModel _hostsViewModel;
        /// <summary>
        /// Maps each Mode value (0 to 3) to its localized caption for the Mode column's lookup; it
        /// is null until LoadLanguage runs.
        /// </summary>
        private Dictionary<int, string> _modes;

        public SurfHostListView(IGuiContext context, SurfHostsViewModel hostsViewModel)
            : base(context)
        {
            Contract.NotNull(new { context, hostsViewModel });

            _hostsViewModel = hostsViewModel;
            InitializeComponent();
            // Subscribed here, before any data is loaded, so every later selection change reaches
            // the view model.
            gHosts.SelectionChanged += GridSelectionChanged;
        }

        protected override void LoadLanguage()
        {
            Dictionary<int, string> tempModes = new Dictionary<int, string>()
            {
                {0,  GuiContext.Tools.GetString(SurfHostsView.DontBlock)},
                {1, GuiContext.Tools.GetString(SurfHostsView.Alert)},
                {2,  GuiContext.Tools.GetString(SurfHostsView.BlockAndNotify)},
                {3,  GuiContext.Tools.GetString(SurfHostsView.BlockSilently)}
            };
            
            _modes = tempModes;        
        }

        protected override void LoadData()
        {
            // The lookup turns each row's integer Mode into the text held in _modes.
            rileMode.SetUpDataSourceAndDropDownRows(_modes);
            gcHosts.DataSource = _hostsViewModel.HostViewModels;
            this.bAddNewRule.DataBindings.Clear();
            this.teHost.AddDataBindings("EditValue", _hostsViewModel, nameof(SurfHostsViewModel.Filter));

            bEditRule.AddDataBindings("Enabled", _hostsViewModel, nameof(SurfHostsViewModel.CanBeEdited));
            bDeleteRule.AddDataBindings("Enabled", _hostsViewModel, nameof(SurfHostsViewModel.CanBeDeleted));

            bAddNewRule.Click += (sender, argv) => _hostsViewModel.AddNewHost();
            bEditRule.Click += EditHost_ButtonClick;
            bDeleteRule.Click += DeleteHosts_ButtonClick;
            _hostsViewModel.PropertyChanged += (sender, argv) =>
            {
                if (argv.PropertyName == nameof(_hostsViewModel.Filter))
                {
                    // Typed text becomes a DevExpress criteria string. Blank or whitespace text
                    // clears the filter, and single quotes are doubled so the text stays inside
                    // the literal (a'b becomes 'a''b'). nameof yields "HostName", which must
                    // match gcHost's FieldName.
                    gHosts.ActiveFilterString = String.IsNullOrWhiteSpace(_hostsViewModel.Filter) ? String.Empty :
                        $"Contains([{nameof(SurfHostViewModel.HostName)}], '{(_hostsViewModel.Filter.Replace("'", "''"))}')";
                }
            };

        }

        private void DeleteHosts_ButtonClick(object sender, EventArgs e)
        {
            // The selection comes from the IsSelected flags that GridSelectionChanged keeps
            // updated through SelectHosts, not from the grid itself.
            SurfHostViewModel[] selectedHosts = this._hostsViewModel.HostViewModels.Where(entry => entry.IsSelected).ToArray();

            // Managed hosts are never deleted; if any were selected, one message is shown after
            // the others are removed.
            _hostsViewModel.DeleteHosts(selectedHosts.Where(sh => !sh.GetHost().IsManaged));

            if (selectedHosts.Any(h => h.GetHost().IsManaged))
            {
                GuiContext.ShowInfo(Localization.Common.PreventRemoveSelectedManagedOptions,
                    base.FindForm(), GuiContext.LORDEMEXName);
            }
        }

        private void EditHost_ButtonClick(object sender, EventArgs e)
        {
            // First throws when no row is selected; the button's Enabled state comes only from the
            // CanBeEdited binding.
            SurfHostViewModel hostViewModel = gHosts.GetSelectedRows()
                .Select(selectedRow => (SurfHostViewModel)gHosts.GetRow(selectedRow)).First();

            if (GuiContext.CheckForManaged(hostViewModel.GetHost(), this.FindForm()))
            {
                return;
            }

            _hostsViewModel.EditHost(hostViewModel);
        }

        private void GridSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // GetSelectedRows yields row handles, and GetRow maps each one back to its bound
            // SurfHostViewModel.
            List<SurfHostViewModel> selectedHosts = gHosts.GetSelectedRows()
                .Select(selectedRow => (SurfHostViewModel) gHosts.GetRow(selectedRow)).ToList();
            _hostsViewModel.SelectHosts(selectedHosts);
        }
    }
}
