using System;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Obsolete;
using BLToolkit.Data.Linq;

namespace BranoMex.Dal.DbVersions.Config
{
    internal sealed class Beta : ConfigMigrationPoint
    {
        public Beta() : base(new MigrationPointVersion(DbName.Config, "0.3.0.0", "Beta"))
        { }

        protected override void InitDefaults(IDbManager dbManager)
        {
            Table<Entities.Obsolete.Config> dbConfig = dbManager.GetTable<Entities.Obsolete.Config>();
            // One timestamp is taken before the update, so every row except the administrator
            // password gets the same Modified value, while ConfigId, Value and Name are copied
            // from each row unchanged.
            DateTime modified = DateTime.Now;
            dbConfig.Update(_ => _.ConfigId != Entities.Obsolete.Config.System.AdministratorPassword.ConfigId,
                            _ => new Entities.Obsolete.Config
                            {
                                ConfigId = _.ConfigId,
                                Value = _.Value,
                                Name = _.Name,
                                Modified = modified
                            });
        }
    }
}
