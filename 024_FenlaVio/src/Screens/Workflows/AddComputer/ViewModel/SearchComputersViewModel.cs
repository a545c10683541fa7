/*
 * Searches the network for computers on a background task started by the constructor and collects
 * them as ComputerViewModel rows in FoundComputers. The rows are added inside a callback given to
 * the context's ChangeGuiControls. When the search ends, whether it finds hosts, finds none or
 * throws, FoudComputerStopEvent is set, so the wizard view models waiting on it can stop their
 * progress indicators.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using FenlaVio.Context;
using FenlaVio.Screens.Workflows.AddComputer.Service;

namespace FenlaVio.Screens.Workflows.AddComputer.ViewModel
{
    public class SearchComputersViewModel : ViewModelBase
    {
        private readonly IGuiContext _context;
        private readonly ISearchService _searchService;

        #region Public Fields
        public ObservableCollection<ComputerViewModel> FoundComputers { get; }

        /// <summary>
        /// A manual-reset event that starts unsignalled. Once set, it stays set, so a waiter that
        /// arrives later also returns at once.
        /// </summary>
        public ManualResetEvent FoudComputerStopEvent { get; }
        #endregion

        #region Constructors
        public SearchComputersViewModel(IGuiContext context, ISearchService searchService)
        {
            FoundComputers = new ObservableCollection<ComputerViewModel>();
            FoudComputerStopEvent = new ManualResetEvent(false);

            _context = context;
            _searchService = searchService;

            // The search starts as soon as the object is built. Subscribers that attach later see
            // only the items added after they attach.
            Task.Factory.StartNew(SearchComputers);
        }
        #endregion

        #region Private Methods
        private void SearchComputers()
        {
            try
            {
                var discoveredComputers = _searchService.CollectNetworkComputers();
                if (discoveredComputers.Any())
                {
                    // Every discovered computer is added inside one callback rather than from the
                    // worker directly.
                    _context.ChangeGuiControls(_ =>
                    {
                        foreach (var entry in discoveredComputers)
                        {
                            FoundComputers.Add(new ComputerViewModel
                            {
                                ComputerGroupId = -9,
                                ComputerName = entry.HostName,
                                IsDomain = entry.IsDomain,
                                Workgroup = entry.Domain,
                                IP = entry.IP
                            });
                        }
                    }, null);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, so a failed search looks like an empty
                // result.
                _context.Tools.LogException(e);
            }

            finally
            {
                // Signalled in finally so that waiters are released on every path.
                FoudComputerStopEvent.Set();
            }
        }

        #endregion
    }
}
