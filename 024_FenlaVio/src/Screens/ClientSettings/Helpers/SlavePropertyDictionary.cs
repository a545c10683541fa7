/*
 * Tracks boolean master properties and the sibling properties they gate, so a caller can ask
 * whether a property path should be enabled. UpdateMasterProperty registers a master the first
 * time it is seen, storing its value and pairing each slave name, prefixed with the master's
 * parent path, with the master's full path. IsEnabled finds every pair whose slave path matches
 * and requires all of their masters to be true.
 */
using System.Collections.Generic;
using System.Linq;
using BranoMex.Common.Extensions;

namespace FenlaVio.Screens.ClientSettings.Helpers
{
    internal class SlavePropertyDictionary
    {
        private readonly Dictionary<string, bool> _masterValues;
        private readonly List<KeyValuePair<string, string>> _masterSlaves; 

        internal SlavePropertyDictionary()
        {
            this._masterValues = new Dictionary<string, bool>();
            this._masterSlaves = new List<KeyValuePair<string, string>>();
        }


        public void UpdateMasterProperty(string masterPropertyFullPath ,IEnumerable<string> slaves, bool value)
        {
            if (!this._masterValues.ContainsKey(masterPropertyFullPath))
            {
                this._masterValues.Add(masterPropertyFullPath, value);
                int n = masterPropertyFullPath.LastIndexOf(".", System.StringComparison.Ordinal);
                string parentPropertyPath = masterPropertyFullPath.RemoveLast(masterPropertyFullPath.Length - n);
                foreach (var slave in slaves)
                {
                    this._masterSlaves.Add(new KeyValuePair<string, string>(string.Format("{0}.{1}", parentPropertyPath, slave), masterPropertyFullPath));
                }

            }
            // For an already registered master only the value changes; any slaves passed in later
            // calls are ignored.
            this._masterValues[masterPropertyFullPath] = value;
        }

        public bool IsEnabled(string fullPropertyPath)
        {
            var bResult = true;
            var listSlavePairs = this._masterSlaves.Where(p => p.Key.EqualsInvariantCultureIgnoreCase(fullPropertyPath)).ToList();

            if (listSlavePairs.Any())
            {
                // A path with no pairs stays enabled. Every pair's master was added to the
                // dictionary together with the pair, so the lookup always finds it, but it
                // compares case-sensitively while slave matching ignores case.
                bResult = listSlavePairs.All(p => this._masterValues[p.Value]);
            }
            return bResult;
        }

        public bool IsMaster(string fullPropertyPath)
        {
            return this._masterValues.ContainsKey(fullPropertyPath);

        }

    }
}
