/*
 * Drives the deploy wizard. It shows the computers found by a shared SearchComputersViewModel,
 * lets the user select them, and starts deployment with the saved credentials and key. The
 * constructor loads settings, subscribes to additions to the found list, and starts a task that
 * waits for the search to end or for disposal. Each added row gets a PropertyChanged handler, so
 * that selecting a row recomputes OperationCanBeExecuted. Deploy saves the settings, then passes
 * the selected rows to the service. Disposal removes the handlers and releases the waiting task.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using FenlaVio.Context;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Workflows.AddComputer.Service;
using BranoMex.Entities.Db.System;

namespace FenlaVio.Screens.Workflows.AddComputer.ViewModel
{
    public sealed class WizardDeployViewModel : AbstractDeployViewModel
    {
        private readonly SearchComputersViewModel _searchComputersViewModel;

        private IWizardDeployService WizardDeployService => DeployService as IWizardDeployService;

        #region Public Fields

        public ObservableCollection<ComputerViewModel> NewComputerViewModels => _searchComputersViewModel.FoundComputers;

        public bool SearchComputersInProgress
        {
            get
            {
                return GetProperty(() => SearchComputersInProgress);
            }
            set
            {
                SetProperty(() => SearchComputersInProgress, value);
            }
        }

        public string Filter
        {
            get
            {
                return GetProperty(() => Filter);
            }
            set
            {
                SetProperty(() => Filter, value);
            }
        }

        public bool FilteringCanBeExecuted
        {
            get
            {
                return GetProperty(() => FilteringCanBeExecuted);
            }
            set
            {
                SetProperty(() => FilteringCanBeExecuted, value);
            }
        }

        public List<ComputerGroup> ComputerGroups => WizardDeployService.ComputerGroups;
        #endregion

        #region Constructors
        /// <summary>
        /// Set by CleanupResources so that the waiting task can end without touching the view.
        /// </summary>
        private readonly ManualResetEvent _stopProcessingEvent = new ManualResetEvent(false);

        public WizardDeployViewModel(IGuiContext context, IBaseDeployPackageService packageService, SearchComputersViewModel searchComputersViewModel) : base(context, packageService)
        {
            _searchComputersViewModel = searchComputersViewModel;

            // Filtering stays off until the search reports it has finished.
            FilteringCanBeExecuted = false;
            LoadData();

            _searchComputersViewModel.FoundComputers.CollectionChanged += FoundComputersCollectionChanged;
            Task.Factory.StartNew(UpdateSearchComputersInProgress);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs on a worker thread. WaitAny returns the index of the handle that was signalled, and
        /// index 0 is the stop event. If disposal came first, it returns without updating the view.
        /// Otherwise it clears the progress flag and enables filtering through FormContext.Invoke.
        /// </summary>
        private void UpdateSearchComputersInProgress()
        {
            SearchComputersInProgress = true;

            var waitHandles = new WaitHandle[] { _stopProcessingEvent, _searchComputersViewModel.FoudComputerStopEvent };
            if (WaitHandle.WaitAny(waitHandles) == Array.IndexOf(waitHandles, _stopProcessingEvent))
                return;


            Context.FormContext.Invoke(_ =>
            {
                SearchComputersInProgress = false;
                FilteringCanBeExecuted = true;
            }, null);
        }

        private void FoundComputersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only additions are handled. Removed or replaced rows keep any handler they had.
            if (e.Action != NotifyCollectionChangedAction.Add) return;

            foreach (ComputerViewModel newItem in e.NewItems)
                newItem.PropertyChanged += ComputerViewModelPropertyChanged;
        }

        private void ComputerViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ComputerViewModel.IsSelected))
                UpdateOperationCanBeExcecuted();
        }

        protected override bool GetOperationCanBeExcecuted()
        {
            // Adds one condition to the credential rule: at least one found computer must be
            // selected.
            return base.GetOperationCanBeExcecuted() && _searchComputersViewModel.FoundComputers.Any(entry => entry.IsSelected);
        }
        #endregion

        #region Public Methods
        public void SelectComputers(List<ComputerViewModel> selectedComputers)
        {
            // Loops over a snapshot so that handlers fired by each IsSelected change do not
            // disturb the enumeration. A row is selected exactly when List.Contains finds it in
            // the argument.
            foreach (var entry in _searchComputersViewModel.FoundComputers.ToArray())
                entry.IsSelected = selectedComputers.Contains(entry);

            // This call covers the case where no flag changed and so no handler ran.
            UpdateOperationCanBeExcecuted();
        }

        public void Deploy(ScreenController controller)
        {
            // Saves first, so the service holds the current key and credentials before the
            // computers are built and deployment starts.
            SaveSettings();
            var deployParameters = _searchComputersViewModel.FoundComputers
                .Where(entry => entry.IsSelected)
                .ToList();

            var newComputers = WizardDeployService.GetComputers(deployParameters);

            WizardDeployService.StartDeploy(newComputers, controller);
        }

        protected override void CleanupResources()
        {
            base.CleanupResources();

            // Unsubscribes from a snapshot of every row, including rows that never had a handler,
            // where the removal has no effect.
            foreach (var entry in _searchComputersViewModel.FoundComputers.ToArray())
                entry.PropertyChanged -= ComputerViewModelPropertyChanged;

            _stopProcessingEvent.Set();
        }

        #endregion
    }
}
