/*
 * Drives the quarantine screen for one computer: it keeps an observable list of item view models
 * in step with IQuarantineService and runs delete, restore, false-detection reporting and rescan
 * jobs. Each job asks the user through the dialog service, sets the shared job-in-progress state,
 * and calls the service on a background task. It then applies the results inside dialog-service
 * Invoke callbacks. A successful job ends by calling LoadItems, which reconciles the list with the
 * service and clears the job state; failures show an error and clear it directly. The single- and
 * multiple-selection flags depend on both selection and job state.
 */
using System;

namespace FenlaVio.Screens.Quarantine.ViewModel
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Task = System.Threading.Tasks.Task;

    using FenlaVio.Context;
    using FenlaVio.Localization;
    using FenlaVio.Screens.Quarantine.Service;
    using IQuarantineService = FenlaVio.Context.IQuarantineService;

    using BranoMex.Contracts.Quarantine;
    using BranoMex.Entities.Db.System;

    using DevExpress.Mvvm;
    using DevExpress.XtraLayout.Utils;

    public class QuarantineViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// This service performs the blocking quarantine calls; every call to it here runs on a
        /// Task.Factory task, not on the caller's thread.
        /// </summary>
        private readonly IQuarantineService _service;

        /// <summary>
        /// The dialog service shows questions, errors and localized strings, and its Invoke runs
        /// callbacks that touch the item list and job state.
        /// </summary>
        private readonly IQuarantineDialogService _quarantineDialogService;

        /// <summary>
        /// Passed unchanged to every service call, so all operations target this one computer.
        /// </summary>
        private readonly Computer _computer;

        #endregion

        #region Constructors and Destructors

        public QuarantineViewModel(IQuarantineService service, IQuarantineDialogService quarantineDialogService, Computer computer)
        {
            this._service = service;
            this._quarantineDialogService = quarantineDialogService;
            this._computer = computer;
            // The collection must exist before LoadItems starts, because the reconciliation
            // callback reads and edits it.
            this.QuarantineItems = new ObservableCollection<QuarantineItemViewModel>();
            this.LoadItems();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Every add or remove in this class happens inside a dialog-service Invoke callback.
        /// </summary>
        public ObservableCollection<QuarantineItemViewModel> QuarantineItems { get; }

        public bool IsJobInProgress
        {
            get
            {
                return this.GetProperty(() => this.IsJobInProgress);
            }

            set
            {
                // Recomputes the operation flags on change, so both go false as soon as a job
                // starts.
                this.SetProperty(() => this.IsJobInProgress, value, this.UpdateOperationCanBeExcecuted);
            }
        }

        public LayoutVisibility IsJobInProgressVisibility
        {
            get
            {
                return this.GetProperty(() => this.IsJobInProgressVisibility);
            }

            set
            {
                this.SetProperty(() => this.IsJobInProgressVisibility, value, this.UpdateOperationCanBeExcecuted);
            }
        }

        /// <summary>
        /// True only when no job runs and exactly one item is selected.
        /// </summary>
        public bool SingleOperationCanBeExecuted
        {
            get
            {
                return this.GetProperty(() => this.SingleOperationCanBeExecuted);
            }
            set
            {
                this.SetProperty(() => this.SingleOperationCanBeExecuted, value);
            }
        }

        /// <summary>
        /// True when no job runs and at least one item is selected.
        /// </summary>
        public bool MultipleOperationCanBeExecuted
        {
            get
            {
                return this.GetProperty(() => this.MultipleOperationCanBeExecuted);
            }
            set
            {
                this.SetProperty(() => this.MultipleOperationCanBeExecuted, value);
            }
        }

        public string StatusText
        {
            get
            {
                return this.GetProperty(() => this.StatusText);
            }
            set
            {
                this.SetProperty(() => this.StatusText, value);
            }
        }
        #endregion

        #region Public Methods

        public void Select(List<QuarantineItemViewModel> selectedItems)
        {
            // Each row is marked by membership in selectedItems: rows not listed are deselected,
            // an empty list clears all rows, and listed items that are not rows are ignored.
            foreach (var item in this.QuarantineItems.ToArray())
            {
                item.IsSelected = selectedItems.Contains(item);
            }

            this.UpdateOperationCanBeExcecuted();
        }

        #endregion

        #region Methods

        protected void UpdateOperationCanBeExcecuted()
        {
            // For example, with three rows, two selected and no job, Single is false and Multiple
            // is true; while a job runs, both are false.
            this.SingleOperationCanBeExecuted = !this.IsJobInProgress && this.QuarantineItems.Count(entry => entry.IsSelected) == 1;
            this.MultipleOperationCanBeExecuted = !this.IsJobInProgress && this.QuarantineItems.Any(entry => entry.IsSelected);
        }

        private void SetJobInProgress(bool value)
        {
            this.IsJobInProgress = value;
            this.IsJobInProgressVisibility = LayoutVisibilityConvertor.FromBoolean(value);

            // Ending a job clears the status line; starting one leaves it, so callers set
            // StatusText after this call.
            if (!value)
            {
                this.StatusText = string.Empty;
            }
        }

        /// <summary>
        /// Fetches the items on a background task and reconciles the list on the Invoke side. Rows
        /// missing from the result are removed, matching rows are updated, and new ones are added.
        /// For example, if the list holds A and B and the service returns B and C, then A is
        /// removed, B gets its Submitted refreshed, and C is added.
        /// </summary>
        private void LoadItems()
        {
            Task.Factory.StartNew(
                () =>
                    {
                        try
                        {
                            // Marks the job as running before the blocking fetch, so the operation
                            // flags are off while it runs.
                            this._quarantineDialogService.Invoke(
                                _ =>
                                    {
                                        this.SetJobInProgress(true);
                                        this.StatusText = this._quarantineDialogService.GetString(
                                            QuarantineScreen.LoadItemsStatus);
                                    });

                            var items = this._service.GetQuarantineItems(this._computer);

                            this._quarantineDialogService.Invoke(
                                _ =>
                                    {
                                        // Iterates a ToArray snapshot, because removing from the
                                        // ObservableCollection while enumerating it directly would
                                        // throw.
                                        foreach (var source in this.QuarantineItems.ToArray())
                                        {
                                            var quarantineItem = items.FirstOrDefault(entry => entry.Quarantine == source.Model.Quarantine);
                                            if (quarantineItem == null)
                                            {
                                                this.QuarantineItems.Remove(source);
                                            }
                                        }

                                        // Matching is by the Quarantine identifier, so the same
                                        // file keeps its row object and its IsSelected state.
                                        foreach (var quarantineItem in items)
                                        {
                                            var existingItem = this.QuarantineItems.FirstOrDefault(entry => entry.Model.Quarantine == quarantineItem.Quarantine);
                                            if (existingItem != null)
                                            {
                                                existingItem.UpdateModel(quarantineItem);
                                            }
                                            else
                                            {
                                                var item = new QuarantineItemViewModel(quarantineItem);
                                                this.QuarantineItems.Add(item);
                                            }
                                        }

                                        // Clears job state only after reconciliation, which also
                                        // ends the jobs that call LoadItems as their last step.
                                        this.SetJobInProgress(false);
                                    });
                        }
                        catch (Exception exception)
                        {
                            // A failed fetch leaves the list as it was, shows the exception
                            // message and clears the job state.
                            this._quarantineDialogService.Invoke(
                                _ =>
                                    {
                                        this._quarantineDialogService.ShowError(exception.Message);
                                        this.SetJobInProgress(false);
                                    });
                        }
                    });
        }

        public void DeleteItems()
        {
            // A declined confirmation returns before any state changes.
            if (!this._quarantineDialogService.AskUserAction(QuarantineScreen.DeleteQuestion, QuarantineScreen.Title))
                return;

            // The selected models are captured on the calling thread, so selection changes made
            // while the task runs don't alter the request.
            var selectedItems =
                this.QuarantineItems.Where(entry => entry.IsSelected)
                    .Select(vm => vm.Model)
                    .ToList();

            this.SetJobInProgress(true);
            this.StatusText = this._quarantineDialogService.GetString(QuarantineScreen.DeleteItemsStatus);

            Task.Factory.StartNew(
                () =>
                    {
                        try
                        {
                            // The service returns one result per file; the loop below looks each
                            // one up by its QuarantineFile identifier.
                            var results = this._service.DeleteQuarantineItems(this._computer, selectedItems);
                            this._quarantineDialogService.Invoke(
                                _ =>
                                    {
                                        foreach (var quarantineResult in results)
                                        {
                                            // A non-zero result leaves that row in the list.
                                            if (quarantineResult.Result != 0)
                                            {
                                                continue;
                                            }

                                            var item =
                                               this.QuarantineItems.FirstOrDefault(
                                                    entry => entry.Model.Quarantine == quarantineResult.QuarantineFile);
                                            if (item != null)
                                            {
                                                this.QuarantineItems.Remove(item);
                                            }
                                        }

                                        // Resyncs with the service; LoadItems also clears the job
                                        // state, which this path does not do itself.
                                        this.LoadItems();
                                    });
                        }
                        catch (Exception exception)
                        {
                            this._quarantineDialogService.Invoke(
                                _ =>
                                    {
                                        this._quarantineDialogService.ShowError(exception.Message);
                                        this.SetJobInProgress(false);
                                    });
                        }
                    });
        }

        public void RestoreItems()
        {
            // Restore has no yes/no question; the options dialog below acts as the confirmation.
            var selectedItems =
                this.QuarantineItems.Where(entry => entry.IsSelected)
                    .Select(vm => vm.Model)
                    .ToList();

            // Each request defaults to overwrite on and exclusions off before the options dialog
            // runs, and that dialog receives both the models and these requests.
            var itemsToRestore = selectedItems.Select(
                quarantineFile =>
                new QuarantineRestoreFile()
                    {
                        QuarantineFile = quarantineFile.Quarantine,
                        IsAddExclusions = false,
                        IsOverwrite = true
                    })
                .ToList();

            // With nothing selected, the dialog never opens; declining it returns before any state
            // changes.
            if (!itemsToRestore.Any() || !this._quarantineDialogService.AskRestoreOptions(selectedItems, itemsToRestore))
                return;

            this.SetJobInProgress(true);
            this.StatusText = this._quarantineDialogService.GetString(QuarantineScreen.RestoreItemsStatus);

            Task.Factory.StartNew(
                () =>
                    {
                        try
                        {
                            // The call is made on the worker thread with the request list that was
                            // passed to the options dialog.
                            var results = this._service.RestoreQuarantineItems(this._computer, itemsToRestore);
                            this._quarantineDialogService.Invoke(
                                _ =>
                                    {
                                        foreach (var quarantineResult in results)
                                        {
                                            // As in DeleteItems, only rows with a zero result are
                                            // removed before the resync.
                                            if (quarantineResult.Result != 0)
                                            {
                                                continue;
                                            }

                                            var item =
                                                this.QuarantineItems.FirstOrDefault(
                                                    entry => entry.Model.Quarantine == quarantineResult.QuarantineFile);
                                            if (item != null)
                                            {
                                                this.QuarantineItems.Remove(item);
                                            }
                                        }

                                        // LoadItems refreshes the remaining rows and ends the job.
                                        this.LoadItems();
                                    });
                        }
                        catch (Exception exception)
                        {
                            this._quarantineDialogService.Invoke(
                                _ =>
                                    {
                                        this._quarantineDialogService.ShowError(exception.Message);
                                        this.SetJobInProgress(false);
                                    });
                        }
                    });
        }

        public void ReportFalseDetection()
        {
            // Only the first selected row is reported, even if more are selected.
            var selectedItem =
                this.QuarantineItems.Where(entry => entry.IsSelected)
                    .Select(vm => vm.Model)
                    .FirstOrDefault();

            if (selectedItem == null)
            {
                return;
            }

            // Only the identifier is set here; the same object is passed to
            // AskFalseDetectionDetails on every loop pass, so input from an earlier pass is kept.
            var falseDetectedFile =
                new QuarantineFalseDetectedFile()
                    {
                        Quarantine = selectedItem.Quarantine
                    };

            // The loop runs on a worker so it can block while each dialog runs through Invoke.
            Task.Factory.StartNew(
                () =>
                    {
                        // This flag is shared between the worker and the Invoke callbacks; it is
                        // false once the user cancels or a report succeeds.
                        var continueAsking = true;
                        while (continueAsking)
                        {
                            // A fresh event each pass, so one pass's signal can't release the next
                            // wait.
                            var resultReady = new ManualResetEvent(false);
                            this._quarantineDialogService.Invoke(
                                _ =>
                                    {
                                        try
                                        {
                                            // A false answer from the dialog ends the loop without
                                            // touching the job state.
                                            continueAsking = this._quarantineDialogService.AskFalseDetectionDetails(
                                                falseDetectedFile);
                                            if (!continueAsking)
                                                return;

                                            this.SetJobInProgress(true);
                                            this.StatusText = this._quarantineDialogService.GetString(
                                                QuarantineScreen.FalseDetectionStatus);
                                        }
                                        finally
                                        {
                                            // Set in finally, so the worker wakes even if the
                                            // dialog or status lookup throws.
                                            resultReady.Set();
                                        }
                                    });

                            // Blocks until the UI callback has run, so continueAsking holds the
                            // dialog's answer.
                            resultReady.WaitOne();

                            if (continueAsking)
                            {
                                try
                                {
                                    var result = this._service.ReportFalseDetectedFile(
                                        this._computer,
                                        falseDetectedFile);

                                    this._quarantineDialogService.Invoke(
                                        _ =>
                                            {
                                                // On a non-zero result, continueAsking stays true,
                                                // so the loop shows the details dialog again with
                                                // the same object.
                                                if (result.Result != 0)
                                                {
                                                    this._quarantineDialogService.ShowError(
                                                        this._quarantineDialogService.GetString(
                                                            QuarantineScreen.FalseDetectionError));
                                                    this.SetJobInProgress(false);
                                                }
                                                else
                                                {
                                                    // On success, LoadItems refreshes the list and ends
                                                    // the job, and the loop stops.
                                                    this.LoadItems();
                                                    continueAsking = false;
                                                }
                                            });
                                }
                                catch (Exception exception)
                                {
                                    // An exception also leaves continueAsking true, so the user is
                                    // asked again after the error.
                                    this._quarantineDialogService.Invoke(
                                        _ =>
                                            {
                                                this._quarantineDialogService.ShowError(exception.Message);
                                                this.SetJobInProgress(false);
                                            });
                                }
                            }
                            else
                            {
                                continueAsking = false;
                                // Clears the job state and status line on cancel, including after
                                // an earlier failed pass.
                                this._quarantineDialogService.Invoke(_ => this.SetJobInProgress(false));
                            }
                        }
                    });
        }

        public void Rescan()
        {
            // A declined confirmation returns before any state changes.
            if (!this._quarantineDialogService.AskUserAction(QuarantineScreen.RescanQuestion, QuarantineScreen.Title))
                return;

            this.SetJobInProgress(true);
            this.StatusText = this._quarantineDialogService.GetString(QuarantineScreen.RescanStatus);
            Task.Factory.StartNew(
                () =>
                    {
                        try
                        {
                            // Blocking rescan on the worker; it is followed by a reload because it
                            // returns nothing the list uses.
                            this._service.RescanQuarantine(this._computer);
                            // LoadItems starts its own task and marshals its work through Invoke,
                            // so calling it from the worker is fine. Its final step ends the job
                            // started above.
                            this.LoadItems();
                        }
                        catch (Exception exception)
                        {
                            this._quarantineDialogService.Invoke(
                                _ =>
                                    {
                                        // If the rescan throws, LoadItems is skipped, so the list
                                        // keeps its previous rows.
                                        this._quarantineDialogService.ShowError(exception.Message);
                                        this.SetJobInProgress(false);
                                    });
                        }
                    });
        }
        #endregion
    }
}
