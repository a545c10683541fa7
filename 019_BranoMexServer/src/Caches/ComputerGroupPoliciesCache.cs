/*
 * Builds and caches one settings entry per computer group, where each group's entry is its own
 * stored settings filled from its parent's entry. A lookup checks the group cache first. On a miss
 * it loads the full group list once, walks up the parent chain until it reaches a cached ancestor
 * or the group with id -10, and builds and caches each entry on the way back down. Every returned
 * entry then gets its update proxy fields set from the local host name and the update proxy
 * service's port. InvalidateGroup removes a group and all of its descendants so the next lookup
 * rebuilds them from the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Contracts;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;
using BranoMex.Server.Localization;
using BranoMex.Common.Extensions;
using BranoMex.GroupsHierarchy.GroupCache;

namespace BranoMex.Server.Caches
{
    /// <summary>
    /// The class is used to store one instance of SettingsDataEntryInternal
    /// for each computer group
    /// </summary>
    public class ComputerGroupPoliciesCache
    {
        private readonly IApplicationTools _tools;
        private readonly IDbManagerExecutor _dbManager;
        /// <summary>
        /// Keyed by ComputerGroupId; each entry is added together with its parent's id.
        /// </summary>
        private readonly GroupCache<long, CacheItem<SettingsDataEntryInternal>, SettingsDataEntryInternal> _computerGroupCache =
            new GroupCache<long, CacheItem<SettingsDataEntryInternal>, SettingsDataEntryInternal>();

        public ComputerGroupPoliciesCache(IApplicationTools tools, IDalService dalService)
        {
            _tools = tools;
            _dbManager = dalService.SystemDbExecutor;
        }

        public SettingsDataEntryInternal GetComputerGroupFilledDataEntry(ComputerGroup computerGroup)
        {
            SettingsDataEntryInternal computerGroupItem = null;
            try
            {
                if (!_computerGroupCache.TryGetValue(computerGroup.ComputerGroupId, out computerGroupItem))
                    computerGroupItem = GetAndUpdateCache(computerGroup);

                // Runs for cache hits and freshly built entries alike; its own try block logs any
                // failure, so a failure there does not change what is returned.
                LoadUpdateProxySettings(computerGroupItem);
            }
            catch (Exception ex)
            {
                _tools.LogException(ex);
            }
            return computerGroupItem;
        }

        public string GetComputerGroupFilledDataEntrySerialized(ComputerGroup computerGroup)
        {
            var computerGroupItem = GetComputerGroupFilledDataEntry(computerGroup);
            // A failed lookup yields an empty string rather than null.
            if (computerGroupItem == null)
                return string.Empty;

            return Serializer.Serialize(computerGroupItem);
        }

        private SettingsDataEntryInternal GetAndUpdateCache(ComputerGroup computerGroup)
        {
            SettingsDataEntryInternal computerGroupItem = null;
            
            try
            {
                // The whole group table is read once here and passed down, so the recursive parent
                // walk needs no further group queries.
                var computerGroupList = _tools.Execute(() => _dbManager.Execute(c => c.GetItemList<ComputerGroup>()));
                computerGroupItem = GetComputerGroupItem(computerGroup, computerGroupList);
            }
            catch (Exception ex)
            {
                _tools.LogException(ex);
            }
            return computerGroupItem;
        }

        private SettingsDataEntryInternal GetComputerGroupItem(ComputerGroup computerGroup, List<ComputerGroup> computerGroups)
        {
            SettingsDataEntryInternal computerGroupItem;

            // Checked again at every recursion level, so a cached ancestor stops the walk and only
            // the uncached part of the chain is rebuilt.
            if (!_computerGroupCache.TryGetValue(computerGroup.ComputerGroupId, out computerGroupItem))
            {
                // Every group other than id -10 needs its parent's entry first. Example: group 7
                // has parent 3, whose parent is -10, and none are cached. 7 recurses to 3 and 3
                // recurses to -10, which is built from its own stored data. Then 3 and finally 7
                // are filled from their parents and cached.
                if (computerGroup.ComputerGroupId != -10)
                {
                    // If the parent id is not in the list, this yields null and the recursive call
                    // throws on it; GetAndUpdateCache catches that and returns null.
                    var parentComputerGroup = computerGroups.FirstOrDefault(entry => entry.ComputerGroupId == computerGroup.ParentComputerGroupId);
                    var parentComputerGroupItem = GetComputerGroupItem(parentComputerGroup, computerGroups);
                    computerGroupItem = CreateAndFillComputerGroupItem(computerGroup, parentComputerGroupItem);
                }
                else
                {
                    // First throws when no group with id -10 is in the list; that is also caught
                    // and logged by GetAndUpdateCache.
                    var rootComputerGroup = computerGroups.First(entry => entry.ComputerGroupId == -10);
                    computerGroupItem = CreateComputerGroupItem(rootComputerGroup);
                }

                _tools.LogDebug("GroupSettingsCache->GetComputerGroupItem:Added to cache:" + computerGroup.Name);
                // Reached only on a miss, so each group is added once per build; the parent id is
                // passed along with the entry.
                _computerGroupCache.Add(computerGroup.ComputerGroupId, computerGroup.ParentComputerGroupId, computerGroupItem);
            }

            return computerGroupItem;
        }

        public void InvalidateGroup(ComputerGroup computerGroup)
        {
            // Reads the current group list so that children are found by their present parent
            // links.
            var computerGroups = _tools.Execute(() => _dbManager.Execute(c => c.GetItemList<ComputerGroup>()));
            RemoveFromCacheRecursively(computerGroup, computerGroups);
        }

        private void RemoveFromCacheRecursively(ComputerGroup computerGroup, List<ComputerGroup> computerGroups)
        {
            _tools.LogDebug("GroupSettingsCache->InvalidateGroup:remove from cache:" + computerGroup.Name);
            // Children are removed too, because each child entry was built by FillParentSettings
            // from its parent's entry and would otherwise keep the old parent values.
            _computerGroupCache.Remove(computerGroup.ComputerGroupId);
            var childrenComputerGroups = computerGroups.FindAll(entry => entry.ParentComputerGroupId == computerGroup.ComputerGroupId);
            foreach (var childComputerGroup in childrenComputerGroups)
            {
                RemoveFromCacheRecursively(childComputerGroup, computerGroups);
            }
        }

        private SettingsDataEntryInternal CreateComputerGroupItem(ComputerGroup computerGroup)
        {
            var rootSettingsGroup = _tools.Execute(() => _dbManager.Execute(c => c.FirstOrDefault<ComputerGroupSettings>(c1 => c1.ComputerGroupId == computerGroup.ComputerGroupId)));
            // The root entry comes only from its stored serialized Data, with no parent to fill
            // from. A missing settings row leaves rootSettingsGroup null, and this line then
            // throws; the caller's catch logs it.
            var policyEntry = Serializer.Deserialize<SettingsDataEntryInternal>(rootSettingsGroup.Data);

            return policyEntry;
        }

        private SettingsDataEntryInternal CreateAndFillComputerGroupItem(ComputerGroup computerGroup, SettingsDataEntryInternal parentComputerGroupItem)
        {
            var computerGroupSettings = _tools.Execute(() => _dbManager.Execute(c => c.FirstOrDefault<ComputerGroupSettings>(c1 => c1.ComputerGroupId == computerGroup.ComputerGroupId)));

            var computerGroupItem = computerGroupSettings.GetSettingsDataEntryInternal();

            // Applies the parent's already built entry to this one; the ordering in
            // GetComputerGroupItem guarantees the parent entry exists and was itself filled first.
            computerGroupItem.FillParentSettings(parentComputerGroupItem);

            return computerGroupItem;
        }

        private void LoadUpdateProxySettings(SettingsDataEntryInternal settings)
        {
            try
            {
                var appConfig = Context.ConfigurationProviderService.GetApplicationConfiguration();
                var unativeProxyConfig = Context.A2UpateProxyManagerService.GetConfiguration();

                // appConfig is only checked for null here; when it is null the settings are left
                // untouched.
                if (appConfig != null)
                {
                    // UseProxy is nullable: null and false both take the else branch, which clears
                    // Server.
                    if (settings.UpdateSet.UseProxy != null &&
                        (bool)settings.UpdateSet.UseProxy)
                    {
                        // The proxy host is this machine's own DNS host name, with authentication
                        // turned off and both credentials blanked.
                        settings.UpdateSet.Server = (System.Net.Dns.GetHostName());
                        // A null or empty port falls back to 8080. A non-numeric port makes
                        // int.Parse throw, and the catch logs it after Server has already been
                        // overwritten.
                        if (string.IsNullOrEmpty(unativeProxyConfig.Port))
                        {
                            settings.UpdateSet.Port = 8080;
                        }
                        else
                        {
                            settings.UpdateSet.Port = int.Parse(unativeProxyConfig.Port);
                        }
                        settings.UpdateSet.Authentication = false;
                        settings.UpdateSet.Username = "";
                        settings.UpdateSet.Password = "";
                    }
                    else
                    {
                        settings.UpdateSet.Server = "";
                    }
                }
            }
            catch (Exception ex)
            {
                _tools.LogException(ex, Localization.ComputerInfoProvider.SetEAMInfoException, ex);
            }
        }
    }
}
