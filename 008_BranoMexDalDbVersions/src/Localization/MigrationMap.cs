/*
 * Holds one localizable string whose default text has a single {0} placeholder and whose section
 * is its own class name, MigrationMap.
 */
using BranoMex.Localization;

namespace BranoMex.Dal.DbVersions.Localization
{
    public static class MigrationMap
    {
        public static readonly LocalString MigrationSuccess = new LocalString
            {
                Key = "MigrationSuccess",
                DefaultValue = "Db migration: Applying {0} ...",
                Section = typeof(MigrationMap).Name
            };
    }
}
