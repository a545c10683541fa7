/*
 * Manager bound to the Logs database; all behavior comes from BaseDbManager.
 */
using BranoMex.Entities;

namespace BranoMex.Dal.DbManagers
{
    public sealed class LogDbManager : BaseDbManager
    {
        public LogDbManager(DbConfigurationManager configurationManager) : base(configurationManager, DbName.Logs) { }
    }
}
