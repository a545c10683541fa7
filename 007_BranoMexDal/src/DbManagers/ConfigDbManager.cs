/*
 * Manager bound to the Config database; all behavior comes from BaseDbManager.
 */
using BranoMex.Entities;

namespace BranoMex.Dal.DbManagers
{
    public sealed class ConfigDbManager : BaseDbManager
    {
        public ConfigDbManager(DbConfigurationManager configurationManager) : base(configurationManager, DbName.Config) { }
    }
}
