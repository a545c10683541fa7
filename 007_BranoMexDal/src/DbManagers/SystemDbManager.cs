/*
 * Manager bound to the System database; all behavior comes from BaseDbManager.
 */
using BranoMex.Entities;

namespace BranoMex.Dal.DbManagers
{
    public sealed class SystemDbManager : BaseDbManager
    {
        public SystemDbManager(DbConfigurationManager configurationManager) : base(configurationManager, DbName.System) { }
    }
}
