/*
 * Holds a user group's policy entries in two lists. OriginalPolicies carries only the group's own
 * Allowed values, while Policies carries values inherited from the parent. Inheritance matches
 * entries by FullName, but the edit methods match by RuleName and use the first match.
 */
using BranoMex.Common.Extensions;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using System.Collections.Generic;
using System.Linq;

namespace BranoMex.GroupsHierarchy
{
    public class UserGroupItem
    {
        public UserGroupItem(UserGroup groupData)
        {
            GroupData = groupData;
        }

        public UserGroup GroupData { get; set; }

        /// <summary>
        /// The constructor does not set OriginalPolicies or Policies, so both must be assigned
        /// before the edit methods are called.
        /// </summary>
        public List<PolicyEntry> OriginalPolicies { get; set; }

        public List<PolicyEntry> Policies { get; set; }

        /// <summary>
        /// Fills empty values in dataEntry
        /// with corresponding values from parentDataEntry
        /// </summary>
        public static void FillParentSettings(List<PolicyEntry> policyEntries, List<PolicyEntry> parentPolicyEntries)
        {
            foreach (var policyEntry in policyEntries)
            {
                // An entry with its own Allowed value keeps it. A null entry takes the value of
                // the first parent entry with the same FullName.
                if (policyEntry.Allowed == null)
                {
                    var item = parentPolicyEntries.FirstOrDefault(entry => entry.FullName.Equals(policyEntry.FullName));

                    // If the parent has no entry with the same FullName, item is null and
                    // Allowed stays null.
                    if (item != null)
                    {
                        policyEntry.Allowed = item.Allowed;
                    }
                }
            }
        }

        public bool InheritedSettings(string propertyName)
        {
            var rule = OriginalPolicies.FirstOrDefault(r => r.RuleName == propertyName);
            // A name with no matching rule counts as not inherited.
            bool retVal = false;
            if (rule != null)
            {
                retVal = rule.Allowed == null;
            }

            return retVal;
        }

        public void SetNewOriginalSetting(string propertyName, object newValue)
        {
            var originalRule = OriginalPolicies.FirstOrDefault(r => r.RuleName == propertyName);
            var rule = Policies.FirstOrDefault(r => r.RuleName == propertyName);
            if (originalRule != null && rule != null)
            {
                // The cast accepts true, false or null, and both copies change only when both
                // lists contain the rule.
                originalRule.Allowed = (bool?)newValue;
                rule.Allowed = (bool?)newValue;
            }
        }

        public void ResetSettings(string propertyName)
        {
            var originalRule = OriginalPolicies.FirstOrDefault(r => r.RuleName == propertyName);
            var rule = Policies.FirstOrDefault(r => r.RuleName == propertyName);

            if (originalRule != null)
            {
                originalRule.Allowed = null;

                if (rule != null)
                {
                    // The working rule becomes null rather than the parent's value, so
                    // FillParentSettings must run again to restore inheritance.
                    rule.Allowed = null;
                }
            }
        }
    }
}
