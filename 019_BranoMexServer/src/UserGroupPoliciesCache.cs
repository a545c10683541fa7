/*
 * Computes each user group's effective policies by merging the group's own stored entries with
 * those of its ancestors, and caches the results by group id together with the parent id. On a
 * cache miss it loads the whole group list once, then walks up the parent chain recursively. Every
 * ancestor it passes is cached, and the walk stops at a group that is already cached or at the
 * group with id -10, whose policies are read directly. InvalidateGroup removes a group and, by
 * walking the same list downward, every descendant, so later lookups rebuild them from the data
 * service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.GroupsHierarchy.GroupCache;
using BranoMex.Contracts;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Server.Caches;
using BranoMex.Server.Localization;

namespace BranoMex.Server
{
    /// <summary>
    /// Cache for user group policies. Takes recursively User-group inheritance into account.
    /// </summary>
    public class UserGroupPoliciesCache
    {
        private readonly IApplicationTools _tools;
        private readonly IDbManagerExecutor _dbManager;
        private readonly IDalService _dalService;
        private readonly GroupCache<long, CacheItem<List<PolicyEntry>>, List<PolicyEntry>> _userGroupCache = new GroupCache<long, CacheItem<List<PolicyEntry>>, List<PolicyEntry>>();

        public UserGroupPoliciesCache(IApplicationTools tools, IDalService dalService)
        {
            _tools = tools;
            _dalService = dalService;
            _dbManager = dalService.SystemDbExecutor;
        }

        public List<PolicyEntry> GetUserGroupFilledPolicies(UserGroup userGroup)
        {
            List<PolicyEntry> policies = null;

            try
            {
                // Any failure, including a null group, is logged and yields null instead of
                // throwing; a failure inside GetAndUpdateCache also comes back as null.
                if (!_userGroupCache.TryGetValue(userGroup.UserGroupId, out policies))
                {
                    policies = GetAndUpdateCache(userGroup);
                }
            }
            catch (Exception ex)
            {
                _tools.LogException(ex);
            }

            return policies;
        }

        private List<PolicyEntry> GetAndUpdateCache(UserGroup userGroup)
        {
            List<PolicyEntry> parentUserGroupPolicy = null;
            try
            {
                var userGroups = _tools.Execute(() => _dbManager.Execute(c => c.GetItemList<UserGroup>()));
                parentUserGroupPolicy = GetUserGroupPolicies(userGroup, userGroups);
            }
            catch (Exception ex)
            {
                _tools.LogException(ex);
            }

            return parentUserGroupPolicy;
        }

        private List<PolicyEntry> GetUserGroupPolicies(UserGroup userGroup, List<UserGroup> userGroups)
        {
            List<PolicyEntry> parentUserGroupPolicy;
            if (!_userGroupCache.TryGetValue(userGroup.UserGroupId, out parentUserGroupPolicy))
            {
                if (userGroup.UserGroupId != -10L)
                {
                    // Parents are resolved before the child, so the child is filled from fully
                    // merged parent entries. For a chain where 7's parent is 5 and 5's parent is
                    // -10, a miss on 7 caches -10 first, then 5, then 7.
                    UserGroup parentUserGroup = userGroups.FirstOrDefault(entry => entry.UserGroupId == userGroup.ParentUserGroupId);
                    var parentPolicyEntries = GetUserGroupPolicies(parentUserGroup, userGroups);
                    parentUserGroupPolicy = CreateAndFillUserGroupItem(userGroup, parentPolicyEntries);
                }
                else
                {
                    parentUserGroupPolicy = _dalService.GetUserGroupPolicy(userGroup);
                }

                _tools.LogDebug(_tools.GetString(LogDebugString.AddedToCache) + userGroup.Name);
                // Each group is added here once, after its own entries are complete, so a cache
                // hit never returns a partly merged list.
                _userGroupCache.Add(userGroup.UserGroupId, userGroup.ParentUserGroupId, parentUserGroupPolicy);
            }
            return parentUserGroupPolicy;
        }

        /// <summary>
        /// Takes the group's own stored entries and lets FillParentSettings complete them from the
        /// already merged parent list, so the result reflects every ancestor.
        /// </summary>
        private List<PolicyEntry> CreateAndFillUserGroupItem(UserGroup userGroup, List<PolicyEntry> parentPolicyEntries)
        {
            // Get policies from database for userGroup
            List<PolicyEntry> policyEntries = _dalService.GetUserGroupPolicy(userGroup);
            // Fill policies from database with informations from parent policies
            policyEntries.FillParentSettings(parentPolicyEntries);
            return policyEntries;
        }

        /// <summary>
        /// Removes UserGroup with all inherited UserGroups from cache
        /// </summary>
        /// <param name="userGroup"></param>
        public void InvalidateGroup(UserGroup userGroup)
        {
            // Reads the full group list so descendants can be found by parent id even when they
            // were never cached.
            var userGroups = _tools.Execute(() => _dbManager.Execute(c => c.GetItemList<UserGroup>()));

            RemoveFromCacheRecursively(userGroup, userGroups);
        }

        private void RemoveFromCacheRecursively(UserGroup userGroup, List<UserGroup> userGroups)
        {
            _tools.LogDebug(_tools.GetString(LogDebugString.RemoveFromCache) + userGroup.Name);

            _userGroupCache.Remove(userGroup.UserGroupId);

            // Removes the group before visiting its children and follows ParentUserGroupId links
            // downward, so invalidating 5 in the chain above removes 5, then 7 and any children of
            // 7.
            foreach (var entry in userGroups.FindAll(entry => { return entry.ParentUserGroupId == userGroup.UserGroupId; }))
            {
                RemoveFromCacheRecursively(entry, userGroups);
            }
        }
    }
}
