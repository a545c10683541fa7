/*
 * Drives the package wizard. It lists searched computers plus any computers the user types in,
 * tracks which are selected, and creates install packages for the selected ones. It follows the
 * same pattern as the deploy wizard: load settings, subscribe to additions so that selection
 * changes recompute OperationCanBeExecuted, and wait on a worker for the search to finish or for
 * disposal. AddNewComputer parses a typed "DOMAIN\NAME" or a bare "NAME" into a new row in the
 * shared FoundComputers list. CreatePackages checks the port, then hands the selected rows and the
 * package settings to the service.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using DevExpress.XtraLayout.Utils;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.Workflows.AddComputer.Service;
using BranoMex.Entities.Db.System;

namespace FenlaVio.Screens.Workflows.AddComputer.ViewModel
{
    public sealed class WizardPackageViewModel : AbstractPackageViewModel
    {
        private readonly SearchComputersViewModel _searchComputersViewModel;

        private IWizardPackageService WizardSevice => PackageService as IWizardPackageService;

        #region Public Fields

        /// <summary>
        /// Read through PackageService rather than the wizard-specific cast.
        /// </summary>
        public List<ComputerGroup> ComputerGroups => PackageService.ComputerGroups;

        public ObservableCollection<ComputerViewModel> NewComputersViewModel => _searchComputersViewModel.FoundComputers;

        public string AddingComputer
        {
            get
            {
                return GetProperty(() => AddingComputer);
            }
            set
            {
                // Each change enables adding when the text is non-empty, and shows the domain flag
                // only when the text contains a backslash, which is when the user names a domain
                // or workgroup.
                SetProperty(() => AddingComputer, value, () =>
                {
                    ComputerCanBeAdded = !string.IsNullOrEmpty(AddingComputer);
                    VisibilityOfDomainFlag = AddingComputer.Contains("\\") ? LayoutVisibility.Always : LayoutVisibility.Never;
                });
            }
        }

        public bool IsDomainFlag
        {
            get
            {
                return GetProperty(() => IsDomainFlag);
            }
            set
            {
                SetProperty(() => IsDomainFlag, value);
            }
        }

        public LayoutVisibility VisibilityOfDomainFlag
        {
            get
            {
                return GetProperty(() => VisibilityOfDomainFlag);
            }
            set
            {
                SetProperty(() => VisibilityOfDomainFlag, value);
            }
        }

        public bool ComputerCanBeAdded
        {
            get
            {
                return GetProperty(() => ComputerCanBeAdded);
            }
            set
            {
                SetProperty(() => ComputerCanBeAdded, value);
            }
        }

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
        #endregion

        #region Constructors

        private readonly ManualResetEvent _stopProcessingEvent = new ManualResetEvent(false);

        public WizardPackageViewModel(IGuiContext context, IBasePackageService packageService, SearchComputersViewModel searchComputersViewModel) : base(context, packageService)
        {
            _searchComputersViewModel = searchComputersViewModel;

            LoadData();

            _searchComputersViewModel.FoundComputers.CollectionChanged += FoundComputersCollectionChanged;
            Task.Factory.StartNew(UpdateSearchComputersInProgress);
        }
        #endregion

        #region Private Methods

        protected override bool GetOperationCanBeExcecuted()
        {
            // Adds a selected computer as a requirement on top of the package rule (key, server,
            // port, path).
            return base.GetOperationCanBeExcecuted()
                && _searchComputersViewModel.FoundComputers.Any(entry => entry.IsSelected);
        }

        /// <summary>
        /// The same wait as in the deploy wizard. Index 0 means disposal, and then it returns.
        /// Otherwise it only clears the progress flag on the form context.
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
            }, null);
        }

        private void FoundComputersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action != NotifyCollectionChangedAction.Add)
                return;

            foreach (ComputerViewModel newItem in e.NewItems)
                newItem.PropertyChanged += ComputerViewModelPropertyChanged;
        }

        private void ComputerViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ComputerViewModel.IsSelected))
                UpdateOperationCanBeExcecuted();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns without adding anything when the text is empty or the service rejects the name.
        /// </summary>
        public void AddNewComputer()
        {
            if (!ComputerCanBeAdded)
                return;

            if (!WizardSevice.IsValidComputerName(AddingComputer))
                return;

            // Upper-cases the text and turns backslashes into slashes before splitting. Example:
            // "office\pc1" becomes ["OFFICE","PC1"], and "pc1" becomes ["PC1"].
            var splittedName = AddingComputer.ToUpper().Replace('\\', '/').Split('/');
            string computerName, domainOrWorkGroup;
            bool isDomain;

            // A bare name takes its domain or workgroup, and whether that is a domain, from the
            // service default.
            if (splittedName.Length == 1)
            {
                computerName = splittedName[0];
                var defaultDomainOrWorkgroup = WizardSevice.GetDefaultDomainOrWorkgroup();
                domainOrWorkGroup = defaultDomainOrWorkgroup.Item1;
                isDomain = defaultDomainOrWorkgroup.Item2;
            }
            else
            {
                // With a prefix, the first part is the domain or workgroup and the second is the
                // name. Parts after the second are ignored. The domain flag comes from the user's
                // checkbox.
                computerName = splittedName[1];
                domainOrWorkGroup = splittedName[0];
                isDomain = IsDomainFlag;
            }

            var defaultGroup = WizardSevice.GetDefaultGroup();

            // Adding raises CollectionChanged, so the new row gets its selection handler. The row
            // starts unselected, so the operation state is unchanged.
            _searchComputersViewModel.FoundComputers.Add(new ComputerViewModel
            {
                ComputerName = computerName,
                Workgroup = domainOrWorkGroup,
                IsDomain = isDomain,
                ComputerGroupId = defaultGroup.ComputerGroupId
            });
            // Clearing the text disables adding again and hides the domain flag, through the
            // AddingComputer callback.
            AddingComputer = string.Empty;
        }

        public override bool CreatePackages()
        {
            // An invalid port stops the method before any package is made, and it returns false.
            if (!PackageService.ValidatePackageParameters(Port))
                return false;

            var selectedComputers = _searchComputersViewModel.FoundComputers
                .Where(entry => entry.IsSelected)
                .ToList();

            // The last argument is the inverse of IsLightPackage, so full packages get true.
            return WizardSevice.CreatePackages(selectedComputers, PackagePath, Server, Port, SelectedKey, ValidDate, !IsLightPackage);
        }

        public void SelectComputers(List<ComputerViewModel> selectedComputers)
        {
            // Uses a snapshot loop, as in the deploy wizard. Each row's selection is set from
            // whether List.Contains finds it in the argument.
            foreach (var entry in _searchComputersViewModel.FoundComputers.ToArray())
                entry.IsSelected = selectedComputers.Contains(entry);

            UpdateOperationCanBeExcecuted();
        }
        protected override void CleanupResources()
        {
            base.CleanupResources();

            // Removes the selection handler from every current row, then signals the stop event so
            // that the waiting task exits.
            foreach (var entry in _searchComputersViewModel.FoundComputers.ToArray())
                entry.PropertyChanged -= ComputerViewModelPropertyChanged;

            _stopProcessingEvent.Set();
        }
        #endregion
    }
}
