/*
 * Config migration point that sets no defaults and only removes a config row, selected by its
 * literal name.
 */
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    /// <summary>
    /// Point_1.0.3 - Remove AD Check item
    /// </summary>
    internal sealed class Point_1_0_03_ADCheckRemove : ConfigMigrationPoint
    {
        public Point_1_0_03_ADCheckRemove() :
            base(new MigrationPointVersion(DbName.Config, new[]
            {
                "1.0.3.0"
            }, "Remove AD check flag"))
        { }

        /// <summary>
        /// The predicate compares Name, not EntryTypeId, so every row whose Name equals that exact
        /// string matches.
        /// </summary>
        protected override void InitDefaults(IDbManager dbManager)
        {
            //remove UseActiveDirectory config item
            dbManager.Delete<ApplicationConfigEntry>(item => item.Name == "System.UseActiveDirectory");
        }
    }
}
