using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Contracts;
using BranoMex.Contracts.Dal;
using BranoMex.Entities.Db.System;
using BranoMex.Server.EAMSettingsManagement;
using BranoMex.Server.EAMSettingsManagement.New;

// In BranoMex.Server, where its only user, UserInfoProvider, looks for it.
namespace BranoMex.Server
{
    /// <summary>
    /// The user-group counterpart of AutoUpdaterComputerGroupsChanges: a changed user group and
    /// its descendants get their permissions re-sent to the users' connected computers.
    /// </summary>
    public class AutoUpdaterUserGroupsChanges : AutoUpdaterGroup
    {
        private readonly IUserInfoProvider _userInfoProvider;

        public AutoUpdaterUserGroupsChanges(IUserInfoProvider userInfoProvider,
            IClientProvider clientSettingsProvider,
            IApplicationTools tools,
            IDbManagerExecutor dbManager,
            TimeSpan delayUpdateTime) : base(clientSettingsProvider, tools, dbManager, delayUpdateTime)
        {
            _userInfoProvider = userInfoProvider;
        }

        public override void MarkGroupTree(long groupId)
        {
            foreach (var userGroup in GetUserGroupsTree(groupId))
            {
                // A group already marked just has its time replaced, so each group stays in the
                // map at most once however often it changes.
                UpdatedRecentlyGroups.AddOrUpdate(userGroup.UserGroupId, DateTime.Now, (k, v) => DateTime.Now);
            }
        }

        /// <summary>
        /// The group itself first, then its descendants depth-first; an unknown id is logged and
        /// gives an empty list.
        /// </summary>
        private List<UserGroup> GetUserGroupsTree(long groupId)
        {
            var userGroups = new List<UserGroup>();
            try
            {
                var userGroupList = Tools.Execute(() => DbManager.Execute(c => c.GetItemList<UserGroup>()));
                // First throws when no group has this id; the catch below turns that into an empty
                // tree, so nothing gets marked.
                var userGroup = userGroupList.First(entry => entry.UserGroupId == groupId);
                AddChildren(userGroupList, userGroup, userGroups);
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
            }
            return userGroups;
        }

        private static void AddChildren(List<UserGroup> userGroups, UserGroup userGroup, List<UserGroup> children)
        {
            children.Add(userGroup);
            foreach (var childUserGroup in userGroups.FindAll(entry => entry.ParentUserGroupId == userGroup.UserGroupId))
            {
                AddChildren(userGroups, childUserGroup, children);
            }
        }

        protected override void SendSettingToOnline(List<long> userGroupsIds)
        {
            Tools.LogDebug("NewSettingsUpdater->SendSettingToOnline, start update, UserGroups in queue = " + userGroupsIds.Count);
            // Fetched once for the whole batch instead of once per id.
            var userGroups = _userInfoProvider.GetUserGroups(null);
            foreach (var userGroupId in userGroupsIds)
            {
                // A zero timeout only polls, so a stop ends the loop between two groups; the ids
                // not yet reached are not sent.
                if (StopEvent.WaitOne(0))
                {
                    break;
                }

                // A group deleted after it was marked is no longer in the list and is skipped.
                var userGroup = userGroups.FirstOrDefault(entry => entry.UserGroupId == userGroupId);
                if (userGroup != null)
                {
                    ClientSettingsProvider.SendUserGroupPermissionsOnline(userGroup);
                }
            }
            Tools.LogDebug("NewSettingsUpdater->SendSettingToOnline, finish update UserGroups");
        }
    }
}
