/*
 * Tracks computer group changes for the auto updater and pushes group settings to online clients.
 * MarkGroupTree stamps the given group and every group beneath it with the current time in the
 * shared UpdatedRecentlyGroups map, so a change to one group also marks all groups under it.
 * SendSettingToOnline takes a list of group ids, looks up each group and sends its settings. It
 * stops early once the stop event is signaled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Contracts;
using BranoMex.Contracts.Dal;
using BranoMex.Entities.Db.System;

namespace BranoMex.Server.EAMSettingsManagement.New
{
    public class AutoUpdaterComputerGroupsChanges : AutoUpdaterGroup
    {
        private readonly IComputerInfoProvider _computerInfoProvider;

        public AutoUpdaterComputerGroupsChanges(IComputerInfoProvider computerInfoProvider,
            IClientProvider clientSettingsProvider,
            IApplicationTools tools,
            IDbManagerExecutor dbManager,
            TimeSpan delayUpdateTime) : base(clientSettingsProvider, tools, dbManager, delayUpdateTime)
        {
            _computerInfoProvider = computerInfoProvider;
        }

        public override void MarkGroupTree(long groupId)
        {
            var computerGroups = GetComputerGroupsTree(groupId);
            foreach (var computerGroup in computerGroups)
            {
                // AddOrUpdate overwrites an earlier stamp, so a group that is marked again gets
                // the newer time.
                UpdatedRecentlyGroups.AddOrUpdate(computerGroup.ComputerGroupId, DateTime.Now, (k, v) => DateTime.Now);
            }
        }

        private List<ComputerGroup> GetComputerGroupsTree(long groupId)
        {
            var computerGroups = new List<ComputerGroup>();
            try
            {
                var computerGroupList = Tools.Execute(() => DbManager.Execute(c => c.GetItemList<ComputerGroup>()));
                // First throws when groupId is unknown; the catch logs it and an empty list is
                // returned, so nothing gets marked.
                var computerGroup = computerGroupList.First(entry => entry.ComputerGroupId == groupId);
                AddChildren(computerGroupList, computerGroup, computerGroups);
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
            }
            return computerGroups;
        }

        private static void AddChildren(List<ComputerGroup> computerGroups, ComputerGroup computerGroup, List<ComputerGroup> children)
        {
            // Adds the group before its children, which gives a parent-first order; the whole list
            // is scanned to find each group's children.
            children.Add(computerGroup);
            var childrenComputerGroups = computerGroups.FindAll(entry => entry.ParentComputerGroupId == computerGroup.ComputerGroupId);
            foreach (var childComputerGroup in childrenComputerGroups)
            {
                AddChildren(computerGroups, childComputerGroup, children);
            }
        }

        protected override void SendSettingToOnline(List<long> computerGroupsIds)
        {
            Tools.LogDebug("NewSettingsUpdater->SendSettingToOnline, start update, ComputerGroups in queue = " + computerGroupsIds.Count);
            foreach (var computerGroupId in computerGroupsIds)
            {
                // WaitOne(0) polls without blocking; once the event is signaled, the remaining ids
                // are skipped.
                if (StopEvent.WaitOne(0))
                {
                    break;
                }

                var computerGroup = _computerInfoProvider.GetComputerGroupById(computerGroupId);
                // Ids whose group can no longer be found are skipped silently.
                if (computerGroup != null)
                {
                    ClientSettingsProvider.SendGroupSettingsOnline(computerGroup);
                }
            }
            Tools.LogDebug("NewSettingsUpdater->SendSettingToOnline, finish update ComputerGroups");
        }
    }
}
