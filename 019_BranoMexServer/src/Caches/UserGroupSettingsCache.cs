/*
 * Caches one UserGroupSettings per user group, each filled from its parent group's settings, on
 * the same scheme as the computer group cache above. A miss loads all user groups once, then
 * recurses up the parent chain until it reaches a cached ancestor or the group with id -10,
 * building and caching entries on the way back. Unlike the computer group variant, entries are the
 * UserGroupSettings objects read from the database, and no proxy adjustment is made.
 * InvalidateGroup drops a group and all of its descendants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Contracts;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.GroupsHierarchy.GroupCache;

namespace BranoMex.Server.Caches
{
    /// <summary>
    /// The class is used to store one instance of UserGroupSettings
    /// for each user group
    /// </summary>
    public class UserGroupSettingsCache
    {
        private readonly IApplicationTools _tools;
        private readonly IDbManagerExecutor _dbManager;
        /// <summary>
        /// Keyed by UserGroupId; entries are added with their parent's id.
        /// </summary>
        private readonly GroupCache<long, CacheItem<UserGroupSettings>,UserGroupSettings> _userGroupCache =
            new GroupCache<long, CacheItem<UserGroupSettings>,UserGroupSettings>();

        public UserGroupSettingsCache(IApplicationTools tools, IDalService dalService)
        {
            _tools = tools;
            _dbManager = dalService.SystemDbExecutor;
        }

        public UserGroupSettings GetUserGroupFilledDataEntry(UserGroup userGroup)
        {
            UserGroupSettings userGroupItem = null;
            try
            {
                if (!_userGroupCache.TryGetValue(userGroup.UserGroupId, out userGroupItem))
                    userGroupItem = GetAndUpdateCache(userGroup);
            }
            catch (Exception ex)
            {
                _tools.LogException(ex);
            }
            // Null when building failed; the exception is logged, not rethrown.
            return userGroupItem;
        }

        private UserGroupSettings GetAndUpdateCache(UserGroup userGroup)
        {
            UserGroupSettings userGroupItem = null;
            
            try
            {
                // The full user group list is read once and reused by every recursion level.
                var userGroupList = _tools.Execute(() => _dbManager.Execute((c => c.GetItemList<UserGroup>())));
                userGroupItem = GetUserGroupItem(userGroup, userGroupList);
            }
            catch (Exception ex)
            {
                _tools.LogException(ex);
            }
            return userGroupItem;
        }

        private UserGroupSettings GetUserGroupItem(UserGroup userGroup, List<UserGroup> userGroups)
        {
            UserGroupSettings userGroupItem;

            if (!_userGroupCache.TryGetValue(userGroup.UserGroupId, out userGroupItem))
            {
                // Groups other than -10 resolve their parent first, so ancestors are cached before
                // descendants. A parent id absent from the list gives null and a throw, which
                // GetAndUpdateCache catches.
                if (userGroup.UserGroupId != -10)
                {
                    var parentUserGroup = userGroups.FirstOrDefault(entry => entry.UserGroupId == userGroup.ParentUserGroupId);
                    var parentUserGroupItem = GetUserGroupItem(parentUserGroup, userGroups);
                    userGroupItem = CreateAndFillUserGroupItem(userGroup, parentUserGroupItem);
                }
                else
                {
                    // Throws if no group with id -10 exists; the exception is caught and logged
                    // upstream.
                    var rootUserGroup = userGroups.First(entry => entry.UserGroupId == -10);
                    userGroupItem = CreateUserGroupItem(rootUserGroup);
                }

                _tools.LogDebug("UserGroupSettingsCache-> GetUserGroupItem: Added to cache:" + userGroup.Name);
                _userGroupCache.Add(userGroup.UserGroupId, userGroup.ParentUserGroupId, userGroupItem);
            }

            return userGroupItem;
        }

        public void InvalidateGroup(UserGroup userGroup)
        {
            var userGroups = _tools.Execute(() => _dbManager.Execute(c => c.GetItemList<UserGroup>()));
            RemoveFromCacheRecursively(userGroup, userGroups);
        }

        private void RemoveFromCacheRecursively(UserGroup userGroup, List<UserGroup> userGroups)
        {
            _tools.LogDebug("UserGroupSettingsCache-> InvalidateGroup: remove from cache:" + userGroup.Name);
            // Descendants are removed as well, since their entries were filled from this group's
            // entry.
            _userGroupCache.Remove(userGroup.UserGroupId);
            var childrenUserGroups = userGroups.FindAll(entry => entry.ParentUserGroupId == userGroup.UserGroupId);
            foreach (var childUserGroup in childrenUserGroups)
            {
                RemoveFromCacheRecursively(childUserGroup, userGroups);
            }
        }

        private UserGroupSettings CreateUserGroupItem(UserGroup userGroup)
        {
            // The root entry is the row exactly as read, with no parent filling.
            var rootSettingsGroup = _tools.Execute(() => _dbManager.Execute(c => c.FirstOrDefault<UserGroupSettings>(c1 => c1.UserGroupId == userGroup.UserGroupId)));

            return rootSettingsGroup;
        }

        private UserGroupSettings CreateAndFillUserGroupItem(UserGroup userGroup, UserGroupSettings parentUserGroupItem)
        {
            var userGroupItem = _tools.Execute(() => _dbManager.Execute(c => c.FirstOrDefault<UserGroupSettings>(c1 => c1.UserGroupId == userGroup.UserGroupId)));

            // Mutates the object just read. A missing row makes this line throw, which
            // GetAndUpdateCache logs.
            userGroupItem.FillParentSettings(parentUserGroupItem);

            return userGroupItem;
        }
    }
}
