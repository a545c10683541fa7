using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BLToolkit.Data.Linq;
using System.Collections.Generic;
using System.Linq;

namespace BranoMex.Dal.DbVersions.System
{
    class Point_1_0_16_0_RemoveOutOfDateSettingsRule : SystemMigrationPoint
    {
        public Point_1_0_16_0_RemoveOutOfDateSettingsRule() : base(new MigrationPointVersion(DbName.System, "1.0.16.0", "Remove out-of-date Rules"))
        {

        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            DeleteRuleWithPolicies(dbManager, "Change language");
            DeleteRuleWithPolicies(dbManager, "Community");
            DeleteRuleWithPolicies(dbManager, "HiJackFree");
            DeleteRuleWithPolicies(dbManager, "Scheduled scans");
            DeleteRuleWithPolicies(dbManager, 9);
        }

        static void DeleteRuleWithPolicies(IDbManager dbManager, string ruleName)
        {
            var ruleTable = dbManager.GetTable<Entities.Db.System.Rule>();
            // The whole policy table is read into memory before any delete, and the rows to remove
            // are picked from this list instead of being queried again.
            var userPolicies = dbManager.GetTable<Entities.Db.System.UserGroupPolicy>().ToList();
            // Only the first rule with this name is looked up, but every rule row that shares its
            // RuleId is then deleted.
            var rule = ruleTable.FirstOrDefault(r => (r.Name == ruleName));
            if (rule != null)
            {
                ruleTable.Delete(r => (r.RuleId == rule.RuleId));

                // Policies are removed one at a time by their own key, after the rule row itself
                // has already been deleted.
                List<Entities.Db.System.UserGroupPolicy> elementsToDelete = userPolicies.FindAll(r => (r.RuleId == rule.RuleId));
                var userGroupPolicyTable = dbManager.GetTable<Entities.Db.System.UserGroupPolicy>();
                foreach (var rulePolicy in elementsToDelete)
                {
                    userGroupPolicyTable.Delete(r => (r.UserGroupPolicyId == rulePolicy.UserGroupPolicyId));
                }
            }
        }

        /// <summary>
        /// Follows the same steps as the name overload but looks the rule up by its key; it is
        /// called above with 9.
        /// </summary>
        static void DeleteRuleWithPolicies(IDbManager dbManager, long ruleId)
        {
            var ruleTable = dbManager.GetTable<Entities.Db.System.Rule>();
            var userPolicies = dbManager.GetTable<Entities.Db.System.UserGroupPolicy>().ToList();
            var rule = ruleTable.FirstOrDefault(r => (r.RuleId == ruleId));
            if (rule != null)
            {
                ruleTable.Delete(r => (r.RuleId == rule.RuleId));

                List<Entities.Db.System.UserGroupPolicy> elementsToDelete = userPolicies.FindAll(r => (r.RuleId == rule.RuleId));
                var userGroupPolicyTable = dbManager.GetTable<Entities.Db.System.UserGroupPolicy>();
                foreach (var rulePolicy in elementsToDelete)
                {
                    userGroupPolicyTable.Delete(r => (r.UserGroupPolicyId == rulePolicy.UserGroupPolicyId));
                }
            }
        }
    }
}
