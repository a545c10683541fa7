/*
 * Drives the forensic log screen for one or more computers. The constructor sets up state and
 * calls LoadItems at once, which fetches logs from the service on a background task and sends each
 * UI change through _context.FormContext.Invoke: first the busy flag and status text, then the
 * built rows, and last a reset of the busy state. A chosen row can be opened in a dialog backed by
 * ForensicsLogDetailsViewModel.
 */
using System.Linq;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Windows.Forms;
using FenlaVio.Dialogs;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.System;
using BranoMex.Interop.ForensicsLogFolder;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.XtraLayout.Utils;
using FenlaVio.Context;
using FenlaVio.Localization;
using BranoMex.Contracts.Localization;

namespace FenlaVio.Screens.ForensicsLogFolder
{
    public class ForensicsLogViewModel : ViewModelBase
    {
        private readonly IGuiContext _context;
        private readonly IForensicsLogService _service;
        private readonly Computer[] _computers;
        private readonly IGridLocalizer gridLocalizer;
        public ObservableCollection<ForensicsLogItem> ForensicsLogItems { get; }
        public bool ComputerVisible { get;}
        public bool IsJobInProgress { get { return GetProperty(() => IsJobInProgress); } set { SetProperty(() => IsJobInProgress, value); } }
        public LayoutVisibility IsJobInProgressVisibility { get { return GetProperty(() => IsJobInProgressVisibility); } set { SetProperty(() => IsJobInProgressVisibility, value); } }
        public string StatusText { get { return GetProperty(() => StatusText); } set { SetProperty(() => StatusText, value); } }

        public ForensicsLogViewModel(IGuiContext context, IForensicsLogService service, params Computer[] computers)
        {
            _context = context;
            _service = service;
            _computers = computers;
            // The computer column only helps when logs from more than one computer are shown; zero
            // or one computer hides it.
            ComputerVisible = _computers.Length > 1;
            ForensicsLogItems = new ObservableCollection<ForensicsLogItem>();
            // Resolved from the DevExpress service container, preferring a locally registered
            // localizer, before LoadItems needs it to build rows.
            gridLocalizer = ServiceContainer.Default.GetService<IGridLocalizer>(ServiceSearchMode.PreferLocal);
            LoadItems();
        }

        /// <summary>
        /// Keeps IsJobInProgress and its layout visibility in step; status text is cleared only
        /// when the job ends, so callers set it after switching the flag on.
        /// </summary>
        private void SetJobInProgress(bool value)
        {
            IsJobInProgress = value;
            IsJobInProgressVisibility = LayoutVisibilityConvertor.FromBoolean(value);
            if (!value)
            {
                StatusText = string.Empty;
            }
        }

        private void LoadItems()
        {
            Task.Factory.StartNew(() =>
            {
                _context.FormContext.Invoke(_ =>
                {
                    SetJobInProgress(true);
                    StatusText = _context.Tools.GetString(FenlaVio.Localization.ForensicsLogControl.LoadItemsStatus);
                }, null);
                // Grouped records whose Action is in this list are left out; ungrouped records are
                // not filtered by it.
                var skippedActions = new[] {140};
                try
                {
                    var groupedLogs = _service.GetForensicsLogs(_computers);
                    _context.FormContext.Invoke(_ =>
                    {
                        // Ungrouped records become one row each and are added before the grouped
                        // rows, which form one row per GroupId.
                        var logsWithoutGroup = groupedLogs.Where(fl => !fl.GroupId.HasValue);
                        var logsWithGroup = groupedLogs.Where(fl => !skippedActions.Contains(fl.Action) && fl.GroupId.HasValue)
                            .GroupBy(fl => fl.GroupId);

                        foreach (var forensicsLog in logsWithoutGroup)
                        {
                            ForensicsLogItems.Add(new ForensicsLogItem(gridLocalizer, forensicsLog));
                        }

                        foreach (var group in logsWithGroup)
                        {
                            ForensicsLogItems.Add(new ForensicsLogItem(gridLocalizer, group));
                        }
                    }, null);
                }
                finally
                {
                    // Runs in finally so the busy indicator and status text are reset even when
                    // the service call or row building throws.
                    _context.FormContext.Invoke(_ => SetJobInProgress(false), null);
                }
            });
        }

        public void ShowDetailsControl(IWin32Window parent, ForensicsLogItem forensicsLogItem)
        {
            var forensicsLogDetailsViewModel = new ForensicsLogDetailsViewModel(forensicsLogItem);

            // The dialog gets parent as its owner and is disposed once ShowDialog returns.
            using (var buttonlessDialog = new ButtonlessDialog(context => new ForensicsLogDetailsControl(context, forensicsLogDetailsViewModel), _context, 
                FenlaVio.Localization.Common.ApplicationName, _context.LORDEMEXName))
            {
                buttonlessDialog.ShowDialog(parent);
            }
        }
    }
}
