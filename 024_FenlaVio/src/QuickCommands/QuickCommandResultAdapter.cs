/*
 * Collects one quick command message per computer and turns numeric server result codes into
 * message and severity pairs through a lookup table fixed when the adapter is built. CreateAdapter
 * is the only way to construct one.
 */
using System;
using System.Collections.Generic;
using BranoMex.Contracts.Server;

namespace FenlaVio.QuickCommands {

    public class QuickCommandResultAdapter : IQuickCommandResultAdapter {

        public static QuickCommandResultAdapter CreateAdapter(IDictionary<int, Tuple<string, QuickCommandResult>> values) {
            QuickCommandResultAdapter adapter = new QuickCommandResultAdapter();
            foreach (KeyValuePair<int, Tuple<string, QuickCommandResult>> pair in values) {
                // Each pair is copied into a new tuple, so the table keeps no tuple instances from
                // the caller's dictionary.
                adapter.Add(pair.Key, new Tuple<string, QuickCommandResult>(pair.Value.Item1, pair.Value.Item2));
            }
            return adapter;
        }

        private QuickCommandResultAdapter() {
            computerResults = new Dictionary<long, Tuple<string, QuickCommandResult>>();
            quickCommandResults = new Dictionary<int, Tuple<string, QuickCommandResult>>();
        }

        readonly Dictionary<long, Tuple<string, QuickCommandResult>> computerResults;

        readonly Dictionary<int, Tuple<string, QuickCommandResult>> quickCommandResults;

        private void Add(int result, Tuple<string, QuickCommandResult> tuple) {
            quickCommandResults.Add(result, tuple);
        }

        public void AddComputerResult(long computerId, Tuple<string, QuickCommandResult> tuple) {
            // Dictionary.Add throws if the same computer id is recorded twice, so each computer
            // may get at most one result.
            computerResults.Add(computerId, tuple);
        }

        public void AddComputerResult(long computerId, int result) {
            // An unknown code is ignored rather than reported, which leaves the computer with no
            // entry.
            if (quickCommandResults.ContainsKey(result)) {
                AddComputerResult(computerId, quickCommandResults[result]);
            }
        }

        public Dictionary<long, Tuple<string, QuickCommandResult>> GetComputersResults() {
            // Returns the live dictionary, not a copy, so changes made through it change the
            // adapter.
            return computerResults;
        }
    }
}
