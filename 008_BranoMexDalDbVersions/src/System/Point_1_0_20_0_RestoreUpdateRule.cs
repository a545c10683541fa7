/*
 * Re-creates the auto-update rule in the system database when it is missing, then gives every user
 * group a policy for it. The rule's id comes from compiling and running the Rule.AutoUpdateAMWS
 * expression, and nothing is written if a row with that id already exists, so a second run changes
 * nothing. Groups -10, 0 and -9 get their own policies with explicit settings, and every remaining
 * group gets a plain policy.
 */
using System.Linq;
using BranoMex.Contracts.Dal;
using BranoMex.Entities.Db.System;
using BLToolkit.Data.Linq;

namespace BranoMex.Dal.DbVersions.System
{
    internal class Point_1_0_20_0_RestoreUpdateRule : SystemMigrationPoint
	{
	    public Point_1_0_20_0_RestoreUpdateRule() : base(new MigrationPointVersion(Entities.DbName.System, "1.0.20.0", "Restore Auto-update rule"))
	    {}

	    protected override void InitBuiltInEntities(Contracts.Dal.IDbManager dbManager)
		{
            // Compiling and invoking the expression builds the rule object only to read its id;
            // the same expression is passed to Insert below.
            long ruleId = Rule.AutoUpdateAMWS.Compile()().RuleId;
            var t = dbManager.GetTable<Rule>();
            var updateRule = t.FirstOrDefault(r => r.RuleId == ruleId);

            if (updateRule == null)
            {
                t.Insert(Rule.AutoUpdateAMWS);
                // Reading the table again after the insert gives the stored row, and its RuleId is
                // what every policy below references.
                t = dbManager.GetTable<Rule>();
                updateRule = t.FirstOrDefault(r => r.RuleId == ruleId);

                var userGroups = dbManager.GetTable<UserGroup>().ToList();
                // First throws if any of the three special groups is absent. Taking them out of
                // the list keeps the loop from giving them a second policy on top of the explicit
                // ones further down.
                userGroups.Remove(userGroups.First(entry => entry.UserGroupId == -10L));
                userGroups.Remove(userGroups.First(entry => entry.UserGroupId == 0L));
                userGroups.Remove(userGroups.First(entry => entry.UserGroupId == -9L));

                foreach (var userGroup in userGroups)
                {
                    dbManager.AddItemWithIdentity<UserGroupPolicy>(() => new UserGroupPolicy { RuleId = updateRule.RuleId, UserGroupId = userGroup.UserGroupId });
                }

                dbManager.AddItemWithIdentity<UserGroupPolicy>(
                    () =>
                        new UserGroupPolicy
                        {
                            RuleId = updateRule.RuleId,
                            UserGroupId = -10L,
                            Allowed = true
                        });

                dbManager.AddItemWithIdentity<UserGroupPolicy>(
                    () =>
                        new UserGroupPolicy
                        {
                            RuleId = updateRule.RuleId,
                            UserGroupId = 0L
                        });

                // The three special groups end up as follows: -10 is allowed, -9 is denied, and 0
                // leaves Allowed unset, like the ordinary groups in the loop.
                dbManager.AddItemWithIdentity<UserGroupPolicy>(
                    () =>
                        new UserGroupPolicy
                        {
                            RuleId = updateRule.RuleId,
                            UserGroupId = -9L,
                            Allowed = false
                        });
            }
        }
    }
}
