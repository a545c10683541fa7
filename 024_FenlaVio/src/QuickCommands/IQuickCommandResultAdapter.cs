/*
 * Collects quick command results per computer id, as a string with a result or as an integer, and
 * returns them keyed by id.
 */
using System.Collections.Generic;

namespace FenlaVio.QuickCommands
{
    public interface IQuickCommandResultAdapter
    {
        void AddComputerResult(long computerId, System.Tuple<string, QuickCommandResult> tuple);

        void AddComputerResult(long computerId, int result);

        Dictionary<long, System.Tuple<string, QuickCommandResult>> GetComputersResults();
    }
}
