/*
 * Wraps a list of SurfHost entities in per-host view models for an editor that adds, edits,
 * selects and deletes hosts. SetHosts builds one SurfHostViewModel per entity, and GetHosts writes
 * each view model's values back into its entity and returns the entities. Add and edit go through
 * the SurfHostView dialog with the shared GUI context, and a change is applied only when that
 * dialog returns true. Selection drives the CanBeEdited and CanBeDeleted flags.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using BranoMex.Entities.Communication.ComputerSettings;
using FenlaVio.Context;
using DevExpress.Mvvm;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableSurfHosts
{
    public class SurfHostsViewModel : ViewModelBase
    {
        /// <summary>
        /// Context handed to the SurfHostView dialog for both adding and editing.
        /// </summary>
        private readonly IGuiContext _context;

        public ObservableCollection<SurfHostViewModel> HostViewModels { get; private set; }

        public SurfHostsViewModel(IGuiContext context, List<SurfHost> hosts)
        {
            _context = context;
            HostViewModels = new ObservableCollection<SurfHostViewModel>();
            SetHosts(hosts);
        }

        public string Filter
        {
            get { return GetProperty<string>(() => Filter); }
            set { SetProperty(() => Filter, value); }
        }

        public bool CanBeEdited
        {
            get { return GetProperty<bool>(() => CanBeEdited); }
            set { SetProperty(() => CanBeEdited, value); }
        }

        public bool CanBeDeleted
        {
            get { return GetProperty<bool>(() => CanBeDeleted); }
            set { SetProperty(() => CanBeDeleted, value); }
        }

        /// <summary>
        /// Every host view model is set selected or unselected by whether selectedHosts contains
        /// it, so hosts missing from the list lose their selection. The command flags are
        /// recomputed afterwards.
        /// </summary>
        public void SelectHosts(List<SurfHostViewModel> selectedHosts)
        {
            foreach (var host in HostViewModels.ToArray())
            {
                host.IsSelected = selectedHosts.Contains(host);
            }

            UpdateOperationCanBeExcecuted();
        }

        /// <summary>
        /// Editing needs exactly one selected host and deleting needs at least one: with 2
        /// selected, CanBeEdited is false and CanBeDeleted is true; with 0 selected, both are
        /// false.
        /// </summary>
        private void UpdateOperationCanBeExcecuted()
        {
            CanBeEdited = HostViewModels.Count(entry => entry.IsSelected) == 1;
            CanBeDeleted = HostViewModels.Any(entry => entry.IsSelected);
        }

        public void AddNewHost()
        {
            // The new host starts with an empty name, the current local time, a fresh GUID string
            // and mode 0. It joins the list only if the dialog returns true; otherwise it is
            // discarded.
            SurfHostViewModel newSurfHostViewModel = new SurfHostViewModel(new SurfHost { HostName = string.Empty, AddedTime = DateTime.Now, Guid = Guid.NewGuid().ToString(), Mode = 0 });
            if (SurfHostView.GetHostValue(_context, newSurfHostViewModel))
                HostViewModels.Add(newSurfHostViewModel);
        }

        public void EditHost(SurfHostViewModel editableHost)
        {
            // The entity is updated only when the dialog reports acceptance.
            if (SurfHostView.GetHostValue(_context, editableHost))
                editableHost.SaveProperties();
        }

        public void DeleteHosts(IEnumerable<SurfHostViewModel> deleteHosts)
        {
            foreach (var host in deleteHosts)
            {
                // Removing a host that is not in the collection does nothing.
                HostViewModels.Remove(host);
            }
        }

        public void SetHosts(List<SurfHost> hosts)
        {
            // Clearing and rebuilding creates new view models, so any earlier selection flags are
            // gone.
            HostViewModels.Clear();
            foreach (var host in hosts)
            {
                HostViewModels.Add(new SurfHostViewModel(host));
            }
        }

        public List<SurfHost> GetHosts()
        {
            return HostViewModels.Select(surfHostViewModel => surfHostViewModel.GetHost()).ToList();
        }
    }

    public class SurfHostViewModel : ViewModelBase
    {
        private readonly SurfHost _host;

        public SurfHostViewModel(SurfHost host)
        {
            _host = host;
            LoadProperties();
        }

        public string HostName
        {
            get { return GetProperty<string>(() => HostName); }
            // Each change of HostName recomputes CanBeSaved, so a blank or whitespace-only name
            // keeps saving disabled.
            set { SetProperty(() => HostName, value, UpdateCanBeSaved);}
        }

        public int Mode
        {
            get { return GetProperty<int>(() => Mode); }
            set { SetProperty(() => Mode, value); }
        }

        public bool IsSelected
        {
            get { return GetProperty<bool>(() => IsSelected); }
            set { SetProperty(() => IsSelected, value); }
        }

        public string Filter
        {
            get { return GetProperty<string>(() => Filter); }
            set { SetProperty(() => Filter, value); }
        }

        public bool CanBeSaved
        {
            get { return GetProperty<bool>(() => CanBeSaved); }
            set { SetProperty(() => CanBeSaved, value); }
        }
        private void UpdateCanBeSaved()
        {
            CanBeSaved = !string.IsNullOrWhiteSpace(HostName);
        }

        public void LoadProperties()
        {
            HostName = _host.HostName;
            Mode = _host.Mode;
        }

        public void SaveProperties()
        {
            _host.HostName = HostName;
            _host.Mode = Mode;
        }
        /// <summary>
        /// Copies the current view-model values into the entity before returning it, so GetHosts
        /// always reflects what the view models hold.
        /// </summary>
        public SurfHost GetHost()
        {
            SaveProperties();
            return _host;
        }
    }
}
