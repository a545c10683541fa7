/*
 * Turns a result dictionary keyed by computer id into grid rows, one per given computer that has
 * an entry.
 */
using System.Collections.Generic;
using System.Linq;
using BranoMex.Entities.Db.System;

namespace FenlaVio.QuickCommands
{
    public class QuickCommandErrorsViewModel
    {
        private readonly Computer[] _computers;
        private readonly Dictionary<long, System.Tuple<string, QuickCommandResult>> _results;

        public QuickCommandErrorsViewModel(Dictionary<long, System.Tuple<string, QuickCommandResult>> results, params Computer[] computers)
        {
            _computers = computers;
            _results = results;
        }

        /// <summary>
        /// The order follows the computers array, and computers without a result are dropped. For
        /// example, ids 1, 2, 3 with results for 1 and 3 give rows for 1 then 3.
        /// </summary>
        public List<QuickCommandResultItem> GetQuickCommandErrors()
        {
            return _computers
                .Where(c => _results.ContainsKey(c.ComputerId))
                .Select(computer => new QuickCommandResultItem(computer, _results[computer.ComputerId].Item1, _results[computer.ComputerId].Item2))
                .ToList();
        }
    }
}
