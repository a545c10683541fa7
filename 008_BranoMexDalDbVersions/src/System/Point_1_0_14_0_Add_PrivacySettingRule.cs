/*
 * Migration step that replaces the privacy-settings rule in the system database.
 */
using BLToolkit.Data.Linq;
using BranoMex.Contracts.Dal;
using BranoMex.Entities.Db.System;

namespace BranoMex.Dal.DbVersions.System {
    internal class Point_1_0_14_0_Add_PrivacySettingRule : SystemMigrationPoint {
        public Point_1_0_14_0_Add_PrivacySettingRule() : base(
            new MigrationPointVersion(
                Entities.DbName.System,
                new[] { "1.0.14.0" },
                "Add PrivacySetting to Rules" //C-2358
            ))
        { }
        protected override void InitBuiltInEntities(IDbManager dbManager) {
            var ruleTable = dbManager.GetTable<Rule>();
            // Deleting by name before the insert keeps repeated runs from stacking copies of a
            // rule carrying that name.
            ruleTable.Delete(rule => rule.Name == Rule.PrivacySettingsName);
            ruleTable.Insert(Rule.PrivacySettings);
        }
    }
}
