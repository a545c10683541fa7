/*
 * Seeds the built-in exclusion-settings rule and a policy row for it in every user group. Nothing
 * happens when a rule with that id already exists, so a repeated run adds no duplicate rows.
 * Groups -10, 0 and -9 are taken out of the general loop and get their own policies afterwards,
 * with an explicit Allowed value for two of them.
 */
using System.Linq;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BLToolkit.Data.Linq;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_41_0_AddExlusionSettingsRule : SystemMigrationPoint
    {
        public Point_1_0_41_0_AddExlusionSettingsRule() : base(new MigrationPointVersion(DbName.System, new[] { "1.0.41.0" }, "Add exlusion settings to policies"))
        {
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            // The rule definition is an expression, so it is compiled and invoked only to read its
            // RuleId.
            var ruleId = Rule.ExclusionSettings.Compile()().RuleId;
            var rules = dbManager.GetTable<Rule>();
            var rule = rules.FirstOrDefault(r => r.RuleId == ruleId);
            if (rule == null)
            {
                rules.Insert(Rule.ExclusionSettings);
                // The rule is read again after the insert so that the policies refer to the stored
                // row.
                rules = dbManager.GetTable<Rule>();
                rule = rules.FirstOrDefault(r => r.RuleId == ruleId);

                var allUserGroups = dbManager.GetTable<UserGroup>().ToList();
                // First throws if any of these three groups is missing, so all three must already
                // exist before this point runs.
                allUserGroups.Remove(allUserGroups.First(entry => entry.UserGroupId == -10L));
                allUserGroups.Remove(allUserGroups.First(entry => entry.UserGroupId == 0L));
                allUserGroups.Remove(allUserGroups.First(entry => entry.UserGroupId == -9L));
                foreach (var userGroup in allUserGroups)
                    dbManager.AddItemWithIdentity(() => new UserGroupPolicy { RuleId = rule.RuleId, UserGroupId = userGroup.UserGroupId});

                // Group -10 is allowed, 0 keeps the default Allowed value and -9 is denied.
                dbManager.AddItemWithIdentity(() => new UserGroupPolicy{RuleId = rule.RuleId, UserGroupId = -10L, Allowed = true});
                dbManager.AddItemWithIdentity(() => new UserGroupPolicy { RuleId = rule.RuleId, UserGroupId = 0L });
                dbManager.AddItemWithIdentity(() => new UserGroupPolicy { RuleId = rule.RuleId, UserGroupId = -9L, Allowed = false });
            }
        }

    }
}
