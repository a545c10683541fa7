/*
 * Stores and serves computers, computer groups, group settings and the reports agents send, and
 * keeps per-computer connection states and console status rows in memory. Database work goes
 * through the system and log executors or the DAL service, all resolved from the service context
 * on each use. Agent reports are written against a report-computer record that is found or created
 * per computer. Two concurrent maps keyed by computer id back the in-memory part: connection
 * states, set by callers or by a background ping, and built status rows, which writes that change
 * a row remove so the next request rebuilds them. Group and settings writes also drop the group
 * policies cache and mark the group tree for the settings updater, which OnStart starts after
 * choosing its interval.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Contracts.AntimalwareInfo;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Errors;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Localization;
using BranoMex.Messages.Structures.AdditionalInfo;
using BranoMex.Messages.Structures.InfoMessage;
using BranoMex.Server.Caches;
using BranoMex.Server.EAMSettingsManagement.New;

namespace BranoMex.Server
{
    /// <summary>
    /// Computers, computer groups and their settings, the agents' reports (EAM info, infections,
    /// blocked hosts, behaviour-blocker events, updates, forensics), the computers' connection
    /// states (kept in memory) and the status rows the console shows, cached per computer.
    /// </summary>
    [ServiceId(ServiceId.ComputerInfoProvider), Dependency(ServiceId.DalManager)]
    public sealed class ComputerInfoProvider : ServerService, IComputerInfoProvider
    {
        /// <summary>
        /// Resolved through the context on every access, so these work only once the DAL manager
        /// service named in the Dependency attribute is available.
        /// </summary>
        private static IDbManagerExecutor SystemDbExecutor => Context.DalManagerService.DalService.SystemDbExecutor;

        /// <summary>
        /// Log database, read here for forensic records.
        /// </summary>
        private static IDbManagerExecutor LogDbExecutor => Context.DalManagerService.DalService.LogDbExecutor;

        private static IDalService DalService => Context.DalManagerService.DalService;

        /// <summary>
        /// Both are built on first use, so the constructor touches neither the database nor the
        /// client provider; each captures whatever the context holds at that moment.
        /// </summary>
        private readonly Lazy<ComputerGroupPoliciesCache> _groupSettingsCache;
        private ComputerGroupPoliciesCache GroupSettingsCache => _groupSettingsCache.Value;
        private readonly Lazy<AutoUpdaterComputerGroupsChanges> _settingsUpdater;
        private AutoUpdaterComputerGroupsChanges SettingsUpdater => _settingsUpdater.Value;
        /// <summary>
        /// Interval handed to the settings updater; it stays zero until OnStart assigns it.
        /// </summary>
        private TimeSpan _updateSettingsTime;

        /// <summary>
        /// Built eagerly, started and stopped with this service, and also asked for the most
        /// critical issue of each status row.
        /// </summary>
        private readonly IssueService _issueService;

        /// <summary>
        /// Connection states by computer id; a computer missing here has not been seen since the
        /// server started (or since ResetAllConnectionStatuses).
        /// </summary>
        private readonly ConcurrentDictionary<long, ConnectionStatus> _connectionStatuses = new ConcurrentDictionary<long, ConnectionStatus>();

        /// <summary>
        /// Status rows by computer id, dropped by InvalidateCache and rebuilt on the next request.
        /// </summary>
        private readonly ConcurrentDictionary<long, AntimalwareProperties> _propertiesCache = new ConcurrentDictionary<long, AntimalwareProperties>();

        public ComputerInfoProvider(ServerTools tools)
            : base(tools)
        {
            // Takes Tools and the DAL service as they are when GroupSettingsCache is first read,
            // not when the provider is constructed.
            _groupSettingsCache = new Lazy<ComputerGroupPoliciesCache>(() => new ComputerGroupPoliciesCache(Tools, Context.DalManagerService.DalService));
            // Reads _updateSettingsTime when first touched, which OnStart does after setting it.
            _settingsUpdater = new Lazy<AutoUpdaterComputerGroupsChanges>(() => new AutoUpdaterComputerGroupsChanges(this, Context.ClientProviderService, Tools, SystemDbExecutor, _updateSettingsTime));
            // Receives this provider, so it can call back into the lookups here.
            _issueService = new IssueService(this, Tools);
        }

        protected override void OnStart()
        {
            // The interval must be assigned before SettingsUpdater is first touched, because the
            // lazy factory copies _updateSettingsTime at that moment; touching it earlier would
            // build the updater with a zero interval.
            base.OnStart();
            // As for user groups: every 10 seconds with debug output on, otherwise every 6 minutes.
            _updateSettingsTime = Tools.EnableDebugOutput ? TimeSpan.FromSeconds(10) : TimeSpan.FromMinutes(6);
            SettingsUpdater.Start();
            _issueService.Start();
        }

        protected override void OnStop()
        {
            // Stops in the reverse of the start order: issue service, then settings updater, then
            // the base service.
            _issueService.Stop();
            SettingsUpdater.Stop();
            base.OnStop();
        }

        #region Computers

        public Computer GetComputerById(long computerId)
        {
            // Null when no computer has this id.
            return Tools.Execute(() => SystemDbExecutor.Execute(c => c.FirstOrDefault<Computer>(entry => entry.ComputerId == computerId)));
        }

        /// <summary>
        /// Matches host name and domain or workgroup without regard to case; an empty domain
        /// matches a computer stored without one.
        /// </summary>
        public Computer GetComputer(string domainOrWorkgroup, string computerName)
        {
            // Loads the whole computer list and filters in memory. Example: ("corp", "PC1")
            // matches a stored HostName "pc1" with Domain "CORP"; (null, "pc1") matches only a
            // "pc1" whose Domain is null or empty.
            return GetComputers().FirstOrDefault(entry =>
                string.Equals(entry.HostName, computerName, StringComparison.InvariantCultureIgnoreCase) &&
                string.Equals(entry.Domain ?? string.Empty, domainOrWorkgroup ?? string.Empty, StringComparison.InvariantCultureIgnoreCase));
        }

        public List<Computer> GetComputers()
        {
            // Unfiltered list; GetComputer and the status row builders read from it.
            return Tools.Execute(() => SystemDbExecutor.Execute(c => c.GetItemList<Computer>()));
        }

        /// <summary>
        /// All computers when computerGroup is null.
        /// </summary>
        public List<Computer> GetComputers(ComputerGroup computerGroup)
        {
            // With a group, membership is decided by the DAL service.
            return computerGroup == null ? GetComputers() : Tools.Execute(() => DalService.GetComputers(computerGroup));
        }

        /// <summary>
        /// Takes "name" or "domain\name". Without a group the computer goes to the default group.
        /// </summary>
        public void AddNewComputer(string computer, bool? isDomain = null, ComputerGroup computerGroup = null)
        {
            Tools.Execute(() =>
            {
                // ValidateName rejects blank input, more than one backslash, a blank part, or a
                // host part that Uri.CheckHostName cannot classify.
                if (!ValidateName(computer))
                {
                    throw Tools.BuildServerError(Localization.ComputerInfoProvider.ComputerNameIncorrect);
                }

                string domain = null;
                var hostName = computer;
                // Splits at the backslash, of which ValidateName allows at most one. "CORP\pc1"
                // gives domain "CORP" and host "pc1"; "pc1" leaves the domain null.
                var separator = computer.IndexOf('\\');
                if (separator >= 0)
                {
                    domain = computer.Substring(0, separator);
                    hostName = computer.Substring(separator + 1);
                }

                // If no group is passed and the default group lookup returns null, the computer is
                // stored under NewComputersGroupId.
                var group = computerGroup ?? GetDefaultComputerGroup();
                // Routed through AddComputers, so the duplicate check and the agent record insert
                // apply here too.
                AddComputers(new List<Computer>
                {
                    new Computer
                    {
                        HostName = hostName,
                        Domain = domain,
                        IsDomain = isDomain ?? false,
                        ComputerGroupId = group?.ComputerGroupId ?? ComputerGroup.NewComputersGroupId
                    }
                });
            });
        }

        /// <summary>
        /// A computer already stored under the same host name and domain (ignoring case) gives a
        /// UniqueConstraintError fault; the computers before it in the list stay added.
        /// </summary>
        public void AddComputers(List<Computer> computers)
        {
            Tools.Execute(() =>
            {
                // No transaction wraps the loop, and the duplicate check reads the table as it
                // stands, so two equal names in one list are caught at the second, after the first
                // is already stored.
                foreach (var computer in computers)
                {
                    if (GetComputer(computer.Domain, computer.HostName) != null)
                    {
                        throw Tools.BuildException(message => new UniqueConstraintError(message), Localization.ComputerInfoProvider.ComputerExist, computer.ToString());
                    }

                    // Keeps a positive id or one of the two special group ids; any other value,
                    // such as 0, is replaced by the default group's id, or NewComputersGroupId
                    // when there is no default.
                    var groupId = computer.ComputerGroupId > 0 || computer.ComputerGroupId == ComputerGroup.NewComputersGroupId || computer.ComputerGroupId == ComputerGroup.FactoryId
                        ? computer.ComputerGroupId
                        : GetDefaultComputerGroup()?.ComputerGroupId ?? ComputerGroup.NewComputersGroupId;

                    // Only the listed fields are copied: busy flag, scan time, scan result and
                    // settings update time are reset whatever the caller set, and the new identity
                    // comes back for the agent record.
                    var computerId = SystemDbExecutor.Execute(c => c.AddItemWithIdentity(() => new Computer
                    {
                        HostName = computer.HostName,
                        Domain = computer.Domain,
                        IsDomain = computer.IsDomain,
                        IsAuthorized = computer.IsAuthorized,
                        License = computer.License,
                        IsBusy = false,
                        LastScanTime = DateTime.MinValue,
                        LastScanResult = ComputerScanResult.Completed,
                        SettingsUpdateTime = DateTime.MinValue,
                        ComputerGroupId = groupId
                    }));

                    // The columns the table has NOT NULL get the entity's defaults.
                    SystemDbExecutor.Execute(c => c.AddItemWithIdentity(() => new EAMInfo
                    {
                        ComputerId = computerId,
                        IP = computer.IP,
                        EAMInstalled = false, FileGuard = false, BehaviorBlocker = false, SurfProtection = false, AutomaticUpdates = false,
                        UpToDate = false, SettingsChanged = false, ScanRequired = false, LastMalwareDetection = DateTime.MinValue
                    }));
                }
            });
        }

        public void UpdateComputer(Computer computer)
        {
            // Every listed column is overwritten with the caller's values, so the computer passed
            // in must be fully loaded; a field left at its default would be written as that
            // default.
            Tools.Execute(() => SystemDbExecutor.Execute(c => c.UpdateItem<Computer>(entry => entry.ComputerId == computer.ComputerId, entry => new Computer
            {
                HostName = computer.HostName,
                Domain = computer.Domain,
                IsDomain = computer.IsDomain,
                IsAuthorized = computer.IsAuthorized,
                License = computer.License,
                IsBusy = computer.IsBusy,
                LastScanTime = computer.LastScanTime,
                LastScanResult = computer.LastScanResult,
                SettingsUpdateTime = computer.SettingsUpdateTime,
                ComputerGroupId = computer.ComputerGroupId
            })));

            // The status row shows name, domain, group and license, so it is dropped after the
            // write.
            InvalidateCache(computer);
        }

        /// <summary>
        /// Removes the computers with their agent records; their report history stays.
        /// </summary>
        public void DeleteComputers(List<Computer> computers)
        {
            // All deletes run in one transaction, and for each computer its agent record and group
            // membership rows are deleted before the computer row.
            Tools.Execute(() => SystemDbExecutor.Execute(db => db.ExecuteTransaction(c =>
            {
                foreach (var computer in computers)
                {
                    var computerId = computer.ComputerId;
                    c.Delete<EAMInfo>(entry => entry.ComputerId == computerId);
                    c.Delete<ComputerInGroup>(entry => entry.ComputerId == computerId);
                    c.Delete<Computer>(entry => entry.ComputerId == computerId);
                }
            })));

            // Memory state is cleared only after the transaction call has returned: the status row
            // and the stored connection state of each computer.
            foreach (var computer in computers)
            {
                InvalidateCache(computer);
                _connectionStatuses.TryRemove(computer.ComputerId, out _);
            }
        }

        /// <summary>
        /// Example: "CORP\pc-1" passes; "a\b\c" has three parts and fails; "CORP\" has a blank
        /// second part and fails; "pc 1" fails because Uri.CheckHostName returns Unknown for a name
        /// with a space.
        /// </summary>
        private static bool ValidateName(string computer)
        {
            if (string.IsNullOrWhiteSpace(computer))
            {
                return false;
            }

            var parts = computer.Split('\\');
            if (parts.Length > 2 || parts.Any(string.IsNullOrWhiteSpace))
            {
                return false;
            }

            // Only the host part is checked this way; the domain part needs only to be non-blank.
            return Uri.CheckHostName(parts[parts.Length - 1]) != UriHostNameType.Unknown;
        }

        #endregion

        #region Computer groups

        public List<ComputerGroup> GetComputerGroups(Computer computer)
        {
            // Without a computer, every group; with one, only the groups whose id equals its
            // ComputerGroupId, not its parents.
            return computer == null
                ? Tools.Execute(() => SystemDbExecutor.Execute(c => c.GetItemList<ComputerGroup>()))
                : Tools.Execute(() => SystemDbExecutor.Execute(c => c.GetItemList<ComputerGroup>(entry => entry.ComputerGroupId == computer.ComputerGroupId)));
        }

        public ComputerGroup GetComputerGroup(Computer computer)
        {
            // Without a computer this returns whatever group the database yields first, which need
            // not be the default group.
            return computer == null
                ? Tools.Execute(() => SystemDbExecutor.Execute(c => c.FirstOrDefault<ComputerGroup>()))
                : GetComputerGroupById(computer.ComputerGroupId);
        }

        public ComputerGroup GetComputerGroupById(long groupId)
        {
            return Tools.Execute(() => SystemDbExecutor.Execute(c => c.FirstOrDefault<ComputerGroup>(entry => entry.ComputerGroupId == groupId)));
        }

        public ComputerGroup GetDefaultComputerGroup()
        {
            // AddNewComputer and AddComputers treat a null result here as a reason to use
            // NewComputersGroupId.
            return DalService.GetDefaultComputerGroup();
        }

        public void AddComputerGroup(ComputerGroup computerGroup)
        {
            Tools.Execute(() =>
            {
                // Names are compared against all groups ignoring case, so "Office" cannot be added
                // beside "office".
                if (GetComputerGroups(null).Any(entry => entry.Name.Equals(computerGroup.Name, StringComparison.InvariantCultureIgnoreCase)))
                {
                    throw Tools.BuildException(message => new UniqueConstraintError(message), Localization.ComputerSupportService.ComputerGroupExist);
                }

                var groupId = SystemDbExecutor.Execute(c => c.AddItemWithIdentity(() => new ComputerGroup
                {
                    Name = computerGroup.Name,
                    ParentComputerGroupId = computerGroup.ParentComputerGroupId,
                    ParentGroupPosition = computerGroup.ParentGroupPosition
                }));
                // UpdateComputerGroupSettings only updates an existing settings row, so this
                // insert is what gives the group one to update.
                AddEmptySettings(groupId);
            });
        }

        /// <summary>
        /// A new group under the parent, named "New group n" with the first free n, whose settings
        /// all inherit from the parent.
        /// </summary>
        public ComputerGroup CloneComputerGroup(ComputerGroup parentComputerGroup)
        {
            return Tools.Execute(() =>
            {
                var computerGroups = GetComputerGroups(null);
                string name;
                // Counting starts at 1; if names formatted with 1 and 2 already exist (in any
                // case), the loop stops at 3 and uses that name.
                var count = 0;
                do
                {
                    count++;
                    name = string.Format(Tools.GetString(Localization.ComputerInfoProvider.DefaultNewComputerGroupName), count);
                }
                while (computerGroups.Any(entry => entry.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase)));

                var groupName = name;
                // Position 0 under the parent; the group's own name is the one found above.
                var groupId = SystemDbExecutor.Execute(c => c.AddItemWithIdentity(() => new ComputerGroup
                {
                    Name = groupName,
                    ParentComputerGroupId = parentComputerGroup.ComputerGroupId,
                    ParentGroupPosition = 0
                }));
                AddEmptySettings(groupId);

                // Read back so the caller gets the stored row with its new identity.
                return GetComputerGroupById(groupId);
            });
        }

        private static void AddEmptySettings(long computerGroupId)
        {
            // Changed is stamped in local time, as in UpdateComputerGroupSettings.
            var data = ComputerGroupDefaultSettingsAdapter.GetEmptySettingsDataEntryInternal();
            SystemDbExecutor.Execute(c => c.AddItemWithIdentity(() => new ComputerGroupSettings
            {
                ComputerGroupId = computerGroupId,
                Data = data,
                Changed = DateTime.Now
            }));
        }

        public void RenameComputerGroup(ComputerGroup computerGroup, string newName)
        {
            Tools.Execute(() =>
            {
                // The group itself is excluded, so changing only the case of its own name is
                // allowed, while taking another group's name in any case is not.
                if (GetComputerGroups(null).Any(entry => entry.ComputerGroupId != computerGroup.ComputerGroupId && entry.Name.Equals(newName, StringComparison.InvariantCultureIgnoreCase)))
                {
                    throw Tools.BuildException(message => new UniqueConstraintError(message), Localization.ComputerSupportService.ComputerGroupExist);
                }

                // Only Name is written; parent and position stay as stored.
                SystemDbExecutor.Execute(c => c.UpdateItem<ComputerGroup>(entry => entry.ComputerGroupId == computerGroup.ComputerGroupId, entry => new ComputerGroup
                {
                    Name = newName
                }));
            });
        }

        public void UpdateComputerGroup(ComputerGroup computerGroup)
        {
            // Name, parent and position are written together, then the group's cached policies are
            // dropped and its tree is marked for the settings updater, as a new parent changes
            // what the group inherits.
            Tools.Execute(() => SystemDbExecutor.Execute(c => c.UpdateItem<ComputerGroup>(entry => entry.ComputerGroupId == computerGroup.ComputerGroupId, entry => new ComputerGroup
            {
                Name = computerGroup.Name,
                ParentComputerGroupId = computerGroup.ParentComputerGroupId,
                ParentGroupPosition = computerGroup.ParentGroupPosition
            })));

            GroupSettingsCache.InvalidateGroup(computerGroup);
            SettingsUpdater.MarkGroupTree(computerGroup.ComputerGroupId);
        }

        /// <summary>
        /// Only the parent changes; what the group inherits now comes from the new parent chain.
        /// </summary>
        public void MoveComputerGroup(ComputerGroup computerGroup, ComputerGroup newParent)
        {
            // The existence checks, the cycle check and the update share one executor call, with
            // no transaction around them.
            Tools.Execute(() => SystemDbExecutor.Execute(c =>
            {
                // Both the group and the new parent must exist in the database, not only in the
                // objects passed in.
                if (c.FirstOrDefault<ComputerGroup>(entry => entry.ComputerGroupId == computerGroup.ComputerGroupId) == null ||
                    c.FirstOrDefault<ComputerGroup>(entry => entry.ComputerGroupId == newParent.ComputerGroupId) == null)
                {
                    throw Tools.BuildServerError(Localization.ComputerSupportService.ComputerGroupNotFuond);
                }

                // A group cannot be moved under itself or one of its children.
                if (GetComputerGroupTree(computerGroup, c.GetItemList<ComputerGroup>()).Any(entry => entry.ComputerGroupId == newParent.ComputerGroupId))
                {
                    // Example: with group 5 a grandchild of group 1, moving 1 under 5 fails here,
                    // because the tree of 1 yields 5. Moving a group under itself fails too, as
                    // the tree ends with the root.
                    throw new InvalidOperationException();
                }

                // ParentGroupPosition keeps its stored value.
                c.UpdateItem<ComputerGroup>(entry => entry.ComputerGroupId == computerGroup.ComputerGroupId, entry => new ComputerGroup
                {
                    ParentComputerGroupId = newParent.ComputerGroupId
                });
            }));

            // Done after the move is stored, so the cache rebuild and the updater see the new
            // parent.
            GroupSettingsCache.InvalidateGroup(computerGroup);
            SettingsUpdater.MarkGroupTree(computerGroup.ComputerGroupId);
        }

        public void DeleteComputerGroups(List<ComputerGroup> computerGroups)
        {
            // Deletes only the listed groups and their settings rows, in one transaction; groups
            // below them and the computers they hold are left as stored.
            Tools.Execute(() => SystemDbExecutor.Execute(db => db.ExecuteTransaction(c =>
            {
                foreach (var computerGroup in computerGroups)
                {
                    var groupId = computerGroup.ComputerGroupId;
                    c.Delete<ComputerGroupSettings>(entry => entry.ComputerGroupId == groupId);
                    c.Delete<ComputerGroup>(entry => entry.ComputerGroupId == groupId);
                }
            })));
        }

        public void DeleteComputerGroupsByNames(List<string> computerGroupNames)
        {
            // The set ignores case: "Office" in the list deletes a group stored as "OFFICE",
            // duplicate names collapse, and names matching no group are skipped.
            var names = new HashSet<string>(computerGroupNames, StringComparer.InvariantCultureIgnoreCase);
            DeleteComputerGroups(GetComputerGroups(null).Where(entry => names.Contains(entry.Name)).ToList());
        }

        /// <summary>
        /// Deletes the group and all groups under it, children first; their computers move to the
        /// default group, whose settings are then sent to them.
        /// </summary>
        public void DeleteComputerGroupTree(ComputerGroup computerGroupRoot)
        {
            Tools.Execute(() =>
            {
                // The tree is computed from a snapshot read before the transaction starts.
                var computerGroups = GetComputerGroups(null);
                // Materialised so the same post-order list drives both the deletes and the cache
                // drops after them.
                var tree = GetComputerGroupTree(computerGroupRoot, computerGroups).ToList();
                // The default group must exist, and it must lie outside this tree for moved
                // computers to end up in a group that still exists.
                var defaultGroup = GetDefaultComputerGroup();
                var movedComputers = new List<Computer>();

                SystemDbExecutor.Execute(db => db.ExecuteTransaction(c =>
                {
                    // Post-order means every child group is processed before its parent row is
                    // deleted.
                    foreach (var computerGroup in tree)
                    {
                        var groupId = computerGroup.ComputerGroupId;
                        // Computers are read before they are reassigned; only their ids are needed
                        // later, for dropping their status rows.
                        movedComputers.AddRange(c.GetItemList<Computer>(entry => entry.ComputerGroupId == groupId));
                        c.UpdateItem<Computer>(entry => entry.ComputerGroupId == groupId, entry => new Computer
                        {
                            ComputerGroupId = defaultGroup.ComputerGroupId
                        });
                        c.Delete<ComputerGroupSettings>(entry => entry.ComputerGroupId == groupId);
                        c.Delete<ComputerGroup>(entry => entry.ComputerGroupId == groupId);
                    }
                }));

                foreach (var computerGroup in tree)
                {
                    GroupSettingsCache.InvalidateGroup(computerGroup);
                }

                // Each moved computer's status row shows the old group name, so all of them are
                // dropped.
                movedComputers.ForEach(InvalidateCache);
                if (movedComputers.Any())
                {
                    // Settings are pushed once, for the default group, and only when at least one
                    // computer was moved.
                    Context.ClientProviderService.SendGroupSettingsOnline(defaultGroup);
                }
            });
        }

        /// <summary>
        /// Post-order: all descendants first, then the root.
        /// </summary>
        private static IEnumerable<ComputerGroup> GetComputerGroupTree(ComputerGroup root, List<ComputerGroup> computerGroups)
        {
            // The id check skips a group that names itself as parent. Example: root 1 with
            // children 2 and 3 (in list order) and 4 under 2 yields 4, 2, 3, 1.
            foreach (var computerGroup in computerGroups.FindAll(entry => entry.ParentComputerGroupId == root.ComputerGroupId && entry.ComputerGroupId != root.ComputerGroupId))
            {
                foreach (var child in GetComputerGroupTree(computerGroup, computerGroups))
                {
                    yield return child;
                }
            }

            yield return root;
        }

        #endregion

        #region Group settings

        public ComputerGroupSettings GetComputerGroupSettings(ComputerGroup computerGroup)
        {
            return Tools.Execute(() => DalService.GetComputerGroupSettings(computerGroup));
        }

        public void UpdateComputerGroupSettings(ComputerGroup computerGroup, ComputerGroupSettings settings)
        {
            // The whole Data value is replaced and Changed is set to local now.
            Tools.Execute(() => SystemDbExecutor.Execute(c => c.UpdateItem<ComputerGroupSettings>(entry => entry.ComputerGroupId == computerGroup.ComputerGroupId, entry => new ComputerGroupSettings
            {
                Data = settings.Data,
                Changed = DateTime.Now
            })));

            // The group's cached filled settings are dropped and its tree is marked for the
            // settings updater, in that order after the write.
            GroupSettingsCache.InvalidateGroup(computerGroup);
            SettingsUpdater.MarkGroupTree(computerGroup.ComputerGroupId);
        }

        /// <summary>
        /// Sends the marked groups' settings now instead of at the updater's next run.
        /// </summary>
        public void UpdateComputerGroupSettingsImmediatelly(ComputerGroup computerGroup)
        {
            SettingsUpdater.SendSettingsImmediately();
        }

        public SettingsDataEntryInternal GetComputerGroupFilledDataEntry(ComputerGroup computerGroup)
        {
            // Both forms come from the group policies cache, which the group and settings writes
            // in this class invalidate.
            return GroupSettingsCache.GetComputerGroupFilledDataEntry(computerGroup);
        }

        public string GetComputerGroupFilledDataEntrySerialized(ComputerGroup computerGroup)
        {
            return GroupSettingsCache.GetComputerGroupFilledDataEntrySerialized(computerGroup);
        }

        #endregion

        #region Agent information

        public EAMInfo GetEAMInfo(Computer computer)
        {
            // A null computer gives null without a query.
            return computer == null ? null : GetEAMInfo(computer.ComputerId);
        }

        public EAMInfo GetEAMInfo(long computerId)
        {
            return Tools.Execute(() => SystemDbExecutor.Execute(c => c.FirstOrDefault<EAMInfo>(entry => entry.ComputerId == computerId)));
        }

        public List<EAMInfo> GetEAMInfoList()
        {
            return Tools.Execute(() => SystemDbExecutor.Execute(c => c.GetItemList<EAMInfo>()));
        }

        public void AddEAMInfo(List<EAMInfo> eamInfoList)
        {
            // Each entry is saved separately, with its own update-or-insert and status row drop.
            foreach (var eamInfo in eamInfoList)
            {
                SaveEamInfo(eamInfo.ComputerId, eamInfo);
            }
        }

        /// <summary>
        /// Updates the computer's agent record, or adds one when it has none.
        /// </summary>
        public void SaveEamInfo(long computerId, EAMInfo eamInfo)
        {
            Tools.Execute(() => SystemDbExecutor.Execute(c =>
            {
                // The returned count decides the branch: zero means the computer has no agent
                // record yet. ComputerId itself is never overwritten here.
                var updated = c.UpdateItem<EAMInfo>(entry => entry.ComputerId == computerId, entry => new EAMInfo
                {
                    IP = eamInfo.IP,
                    OperationSystem = eamInfo.OperationSystem,
                    LastUser = eamInfo.LastUser,
                    LastUserGroup = eamInfo.LastUserGroup,
                    EAMInstalled = eamInfo.EAMInstalled,
                    Version = eamInfo.Version,
                    License = eamInfo.License,
                    LicenseStatus = eamInfo.LicenseStatus,
                    LastLicenseUpdateStatus = eamInfo.LastLicenseUpdateStatus,
                    SettingsChanged = eamInfo.SettingsChanged,
                    ExpiredDate = eamInfo.ExpiredDate,
                    UpToDate = eamInfo.UpToDate,
                    LastUpdate = eamInfo.LastUpdate,
                    LastMalwareDetection = eamInfo.LastMalwareDetection,
                    LastScan = eamInfo.LastScan,
                    FileGuard = eamInfo.FileGuard,
                    BehaviorBlocker = eamInfo.BehaviorBlocker,
                    SurfProtection = eamInfo.SurfProtection,
                    ScanRequired = eamInfo.ScanRequired,
                    AutomaticUpdates = eamInfo.AutomaticUpdates,
                    LastConnected = eamInfo.LastConnected
                });

                if (updated == 0)
                {
                    // Carries the same fields as the update plus ComputerId; a field added to one
                    // list has to be added to the other to be stored in both cases.
                    c.AddItemWithIdentity(() => new EAMInfo
                    {
                        ComputerId = computerId,
                        IP = eamInfo.IP,
                        OperationSystem = eamInfo.OperationSystem,
                        LastUser = eamInfo.LastUser,
                        LastUserGroup = eamInfo.LastUserGroup,
                        EAMInstalled = eamInfo.EAMInstalled,
                        Version = eamInfo.Version,
                        License = eamInfo.License,
                        LicenseStatus = eamInfo.LicenseStatus,
                        LastLicenseUpdateStatus = eamInfo.LastLicenseUpdateStatus,
                        SettingsChanged = eamInfo.SettingsChanged,
                        ExpiredDate = eamInfo.ExpiredDate,
                        UpToDate = eamInfo.UpToDate,
                        LastUpdate = eamInfo.LastUpdate,
                        LastMalwareDetection = eamInfo.LastMalwareDetection,
                        LastScan = eamInfo.LastScan,
                        FileGuard = eamInfo.FileGuard,
                        BehaviorBlocker = eamInfo.BehaviorBlocker,
                        SurfProtection = eamInfo.SurfProtection,
                        ScanRequired = eamInfo.ScanRequired,
                        AutomaticUpdates = eamInfo.AutomaticUpdates,
                        LastConnected = eamInfo.LastConnected
                    });
                }
            }));

            // Only the status row is dropped; the stored connection state is kept.
            _propertiesCache.TryRemove(computerId, out _);
        }

        /// <summary>
        /// Logs the status text the agent sends for the computer; a licence status also becomes
        /// the agent record's last licence update status.
        /// </summary>
        public void SaveEamStatusInfo(long computerId, StatusInfo statusInfo)
        {
            // A null status or an unknown computer id returns without logging or writing.
            if (statusInfo == null)
            {
                return;
            }

            var computer = GetComputerById(computerId);
            if (computer == null)
            {
                return;
            }

            Tools.LogInfo(computer, Localization.ComputerInfoProvider.EAMStatusMessage, computer.HostName, statusInfo.StatusText);

            // Category is compared as an int. For the license category, StatusType is read as a
            // LicenseInfoSubType and written alone to the agent record; other categories are only
            // logged.
            if (statusInfo.Category == (int)CategoryType.License)
            {
                var status = (LicenseInfoSubType)statusInfo.StatusType;
                Tools.Execute(() => SystemDbExecutor.Execute(c => c.UpdateItem<EAMInfo>(entry => entry.ComputerId == computerId, entry => new EAMInfo
                {
                    LastLicenseUpdateStatus = status
                })));
            }

            InvalidateCache(computer);
        }

        #endregion

        #region Reports from the agents

        public Infection SaveInfection(Infection infection, Computer computer)
        {
            // The out overloads let a caller pass the report computer on, for example to
            // AddForensicsLog, instead of looking it up again.
            return SaveInfection(infection, computer, out _);
        }

        public Infection SaveInfection(Infection infection, Computer computer, out ReportComputer reportComputer)
        {
            // Reports are stored against the report computer, not against the Computer row itself.
            reportComputer = GetOrAddReportComputer(computer);
            var saved = DalService.AddOrUpdateInfection(infection, reportComputer);
            // Infections drop the status row because the row carries infection counts.
            InvalidateCache(computer);
            return saved;
        }

        public BlockedHost SaveBlockedHost(BlockedHost blockedHost, Computer computer)
        {
            return SaveBlockedHost(blockedHost, computer, out _);
        }

        /// <summary>
        /// Blocked hosts and behaviour-blocker events leave the status row cached, as it holds
        /// nothing they change.
        /// </summary>
        public BlockedHost SaveBlockedHost(BlockedHost blockedHost, Computer computer, out ReportComputer reportComputer)
        {
            reportComputer = GetOrAddReportComputer(computer);
            return DalService.AddBlockedHost(blockedHost, reportComputer);
        }

        public BehaviorBlocker SaveBehaviorBlocker(BehaviorBlocker behaviorBlocker, Computer computer)
        {
            return SaveBehaviorBlocker(behaviorBlocker, computer, out _);
        }

        public BehaviorBlocker SaveBehaviorBlocker(BehaviorBlocker behaviorBlocker, Computer computer, out ReportComputer reportComputer)
        {
            reportComputer = GetOrAddReportComputer(computer);
            return DalService.AddBehaviorBlocker(behaviorBlocker, reportComputer);
        }

        /// <summary>
        /// Returns the report computer the update was stored for.
        /// </summary>
        public ReportComputer SaveEamUpdateInfo(EamUpdateInfo updateInfo, Computer computer)
        {
            var reportComputer = GetOrAddReportComputer(computer);
            // The update info is stored against the found or created report computer, which is
            // returned for reuse.
            DalService.AddEamUpdateInfo(updateInfo, reportComputer);
            return reportComputer;
        }

        /// <summary>
        /// Stores the forensic record in the log database with its additional information as XML,
        /// for the given report computer or else the computer's one.
        /// </summary>
        public void AddForensicsLog(ForensicsLog forensicsLog, AdditionalInfo additionalInfo, Computer computer, ReportComputer reportComputer)
        {
            // Additional info with a null Value leaves AdditionalInfoXML as the caller set it.
            if (additionalInfo?.Value != null)
            {
                forensicsLog.AdditionalInfoXML = additionalInfo.Serialize();
            }

            // A null report computer triggers the find-or-create lookup for the computer.
            DalService.AddForensicsLog(forensicsLog, reportComputer ?? GetOrAddReportComputer(computer));
        }

        public List<ForensicsLog> GetForensicsLogs(Computer[] computers)
        {
            return Tools.Execute(() =>
            {
                var result = new List<ForensicsLog>();
                foreach (var computer in computers)
                {
                    // A computer may have several report-computer records; logs of all of them are
                    // gathered, and a computer with none is skipped.
                    var reportComputerIds = DalService.GetReportComputers(computer).Select(entry => entry.ReportComputerId).ToList();
                    if (!reportComputerIds.Any())
                    {
                        continue;
                    }

                    var logs = LogDbExecutor.Execute(c => c.GetItemList<ForensicsLog>(entry => reportComputerIds.Contains(entry.ReportComputerId)));
                    // Each loaded log is given the computer it was queried for before being added
                    // to the result.
                    logs.ForEach(log => log.SetComputer(computer));
                    result.AddRange(logs);
                }

                return result;
            });
        }

        public List<ReportComputer> GetReportComputersById(long[] computerIds)
        {
            // The ids are matched against ReportComputerId.
            return Tools.Execute(() => SystemDbExecutor.Execute(c => c.GetItemList<ReportComputer>(entry => computerIds.Contains(entry.ReportComputerId))));
        }

        public ReportComputer GetReportComputerById(long computerId)
        {
            return Tools.Execute(() => SystemDbExecutor.Execute(c => c.FirstOrDefault<ReportComputer>(entry => entry.ReportComputerId == computerId)));
        }

        private ReportComputer GetOrAddReportComputer(Computer computer)
        {
            // The find-or-create step itself runs in the executor extension, which receives Tools.
            return Tools.Execute(() => SystemDbExecutor.Execute(c => c.GetOrAddReportComputer(computer, Tools)));
        }

        #endregion

        #region Jobs

        /// <summary>
        /// The computer's host jobs that have not finished.
        /// </summary>
        public List<HostJob> GetActiveHostJobsByComputerId(long computerId)
        {
            // Created, Running and WaitingForUsers count as active; every other state is left out.
            // The status row's IsActiveJob relies on this list.
            return Tools.Execute(() => SystemDbExecutor.Execute(c => c.GetItemList<HostJob>(entry => entry.ComputerId == computerId &&
                (entry.State == JobState.Created || entry.State == JobState.Running || entry.State == JobState.WaitingForUsers))));
        }

        public OperationStep GetHostJobOperationStep(HostJob hostJob)
        {
            // Matched on the job's CurrentStepId; null when no step has that id.
            return Tools.Execute(() => SystemDbExecutor.Execute(c => c.FirstOrDefault<OperationStep>(entry => entry.OperationStepId == hostJob.CurrentStepId)));
        }

        #endregion

        #region Connection states

        /// <summary>
        /// The last state set for the computer; without one, NeverConnected if its agent has never
        /// connected, else Unknown.
        /// </summary>
        public ConnectionStatus GetConnectionStatus(Computer computer)
        {
            // A stored state always wins, including Offline left by an earlier ping.
            if (_connectionStatuses.TryGetValue(computer.ComputerId, out var status))
            {
                return status;
            }

            var eamInfo = GetEAMInfo(computer);
            // Dates no later than one day past DateTime.MinValue count as never set, the same
            // threshold ToNullable uses: LastConnected at DateTime.MinValue gives NeverConnected,
            // any real time gives Unknown. This branch reads the agent record on each call.
            return eamInfo == null || eamInfo.LastConnected <= DateTime.MinValue.AddDays(1) ? ConnectionStatus.NeverConnected : ConnectionStatus.Unknown;
        }

        public void UpdateConnectionStatus(ConnectionStatus connectionStatus, long computerId)
        {
            // previous is null when the computer had no stored state, so a first state always
            // counts as a change.
            var previous = _connectionStatuses.TryGetValue(computerId, out var status) ? status : (ConnectionStatus?)null;
            _connectionStatuses[computerId] = connectionStatus;
            // Setting the same state again keeps the cached status row.
            if (previous != connectionStatus)
            {
                _propertiesCache.TryRemove(computerId, out _);
            }
        }

        /// <summary>
        /// For a computer that is not (or no longer) connected: Online if its host answers a ping
        /// within five seconds, else Offline. The ping runs on the thread pool.
        /// </summary>
        public void PingUpdateConnectionStatus(long computerId, string hostName)
        {
            // Returns at once; the state is set later on the pool thread.
            Tools.QueueThread(state =>
            {
                // Starts as Offline, so a blank host name, a reply other than Success, or an
                // exception all end as Offline.
                var status = ConnectionStatus.Offline;
                try
                {
                    using (var ping = new Ping())
                    {
                        // The timeout is 5000 milliseconds.
                        if (!string.IsNullOrWhiteSpace(hostName) && ping.Send(hostName, 5000).Status == IPStatus.Success)
                        {
                            status = ConnectionStatus.Online;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Ping failures are written only as debug output, and the state update after
                    // the catch still runs.
                    Tools.LogDebug(ex);
                }

                UpdateConnectionStatus(status, computerId);
            }, null);
        }

        /// <summary>
        /// Forgets every computer's state, as when the SSL daemon (re)starts with no connections.
        /// </summary>
        public void ResetAllConnectionStatuses()
        {
            // The status rows are cleared as well, since each row holds a connection state.
            _connectionStatuses.Clear();
            _propertiesCache.Clear();
        }

        #endregion

        #region Status rows and issues

        public void InvalidateCache(Computer computer)
        {
            // A null computer is ignored.
            if (computer != null)
            {
                _propertiesCache.TryRemove(computer.ComputerId, out _);
            }
        }

        public AntimalwareProperties GetAntimalwareProperties(long computerId)
        {
            return Tools.Execute(() =>
            {
                // An unknown id returns null and leaves the cache untouched.
                var computer = GetComputerById(computerId);
                if (computer == null)
                {
                    return null;
                }

                // Always rebuilt with infection counts, replacing any cached row for the computer.
                var properties = BuildAntimalwareProperties(computer, GetEAMInfo(computer), GetComputerGroups(null), true);
                _propertiesCache[computerId] = properties;
                return properties;
            });
        }

        /// <summary>
        /// Rebuilds every computer's row, infection counts included.
        /// </summary>
        public List<AntimalwareProperties> GetAntimalwarePropertiesAllComputers()
        {
            return Tools.Execute(() =>
            {
                // Groups and agent records are loaded once for the whole list, then matched per
                // computer in memory.
                var groups = GetComputerGroups(null);
                var eamInfos = GetEAMInfoList();
                return GetComputers().Select(computer =>
                {
                    var properties = BuildAntimalwareProperties(computer, eamInfos.FirstOrDefault(entry => entry.ComputerId == computer.ComputerId), groups, true);
                    _propertiesCache[computer.ComputerId] = properties;
                    return properties;
                }).ToList();
            });
        }

        /// <summary>
        /// Cached rows where there are any; the others are built without infection counts.
        /// </summary>
        public List<AntimalwareProperties> GetFastAntimalwareProperties()
        {
            return Tools.Execute(() =>
            {
                List<ComputerGroup> groups = null;
                List<EAMInfo> eamInfos = null;
                // GetOrAdd builds only rows that are missing; groups and agent records are loaded
                // on the first miss and reused for later ones. A row built here has no infection
                // counts and stays cached until dropped or replaced by a full rebuild.
                return GetComputers().Select(computer => _propertiesCache.GetOrAdd(computer.ComputerId, id =>
                {
                    groups = groups ?? GetComputerGroups(null);
                    eamInfos = eamInfos ?? GetEAMInfoList();
                    return BuildAntimalwareProperties(computer, eamInfos.FirstOrDefault(entry => entry.ComputerId == id), groups, false);
                })).ToList();
            });
        }

        private AntimalwareProperties BuildAntimalwareProperties(Computer computer, EAMInfo eamInfo, List<ComputerGroup> groups, bool withInfectionCounts)
        {
            // group is null when no group has the computer's group id; then MemberOfGroup is null
            // and no issue is computed.
            var group = groups.FirstOrDefault(entry => entry.ComputerGroupId == computer.ComputerGroupId);
            // May read the agent record again when no connection state is stored.
            var connection = GetConnectionStatus(computer);
            // IP and license prefer the agent record and fall back to the computer row;
            // IsActiveJob costs one job query per computer.
            var properties = new AntimalwareProperties
            {
                ComputerId = computer.ComputerId,
                Name = computer.HostName,
                Domain = computer.Domain,
                IP = eamInfo?.IP ?? computer.IP,
                License = eamInfo?.License ?? computer.License,
                MemberOfGroup = group?.Name,
                Connection = connection,
                IsActiveJob = GetActiveHostJobsByComputerId(computer.ComputerId).Any()
            };

            if (eamInfo != null)
            {
                properties.OperationSystem = eamInfo.OperationSystem;
                properties.Version = eamInfo.Version;
                properties.LastUser = eamInfo.LastUser;
                properties.LastUserGroup = eamInfo.LastUserGroup;
                // Unset dates become null, so the row shows no time for them.
                properties.LastConnected = ToNullable(eamInfo.LastConnected);
                properties.LastUpdate = ToNullable(eamInfo.LastUpdate);
                properties.LastScan = ToNullable(eamInfo.LastScan);
                properties.LastMalwareDetection = ToNullable(eamInfo.LastMalwareDetection);
                properties.SurfProtection = eamInfo.SurfProtection;
                properties.FileGuard = eamInfo.FileGuard;
                properties.BehaviorBlocker = eamInfo.BehaviorBlocker;
                properties.SettingsChanged = eamInfo.SettingsChanged;
                // All three guards on gives Protected; one or two gives PartiallyProtected; none,
                // or no agent installed whatever the flags, gives NotProtected. Example: FileGuard
                // on, SurfProtection off, BehaviorBlocker on gives PartiallyProtected.
                properties.Protection = !eamInfo.EAMInstalled
                    ? ProtectionStatus.NotProtected
                    : eamInfo.FileGuard && eamInfo.SurfProtection && eamInfo.BehaviorBlocker
                        ? ProtectionStatus.Protected
                        : eamInfo.FileGuard || eamInfo.SurfProtection || eamInfo.BehaviorBlocker
                            ? ProtectionStatus.PartiallyProtected
                            : ProtectionStatus.NotProtected;
                // Only computed when both an agent record and a group exist; the issue service
                // weighs the record, the group and the connection state.
                properties.Issues = group == null ? null : _issueService.GetTheMostCriticalIssueType(eamInfo, group, connection);
            }

            if (withInfectionCounts)
            {
                // One captured now keeps the three windows aligned: the last day, the last seven
                // days and the last calendar month (AddMonths, not 30 days), each ending at the
                // same instant.
                var now = DateTime.Now;
                properties.InfectionsLastDay = DalService.GetInfectionCount(computer, InfectionListOptions.All, now.AddDays(-1), now);
                properties.InfectionsLastWeek = DalService.GetInfectionCount(computer, InfectionListOptions.All, now.AddDays(-7), now);
                properties.InfectionsLastMonth = DalService.GetInfectionCount(computer, InfectionListOptions.All, now.AddMonths(-1), now);
            }

            return properties;
        }

        private static DateTime? ToNullable(DateTime value)
        {
            // Example: DateTime.MinValue and DateTime.MinValue plus 12 hours both give null; any
            // value more than one day later is kept.
            return value <= DateTime.MinValue.AddDays(1) ? (DateTime?)null : value;
        }

        public IssueType GetTheMostCriticalIssueType(IssueType currentIssues)
        {
            return _issueService.GetTheMostCriticalIssueType(currentIssues);
        }

        /// <summary>
        /// The computer's latest stored issue record, or null.
        /// </summary>
        public Issue GetLastIssue(Computer computer)
        {
            return Tools.Execute(() =>
            {
                // Issues hold report-computer ids in their ComputerId column, so the search goes
                // through the computer's report records; with none there is no issue.
                var reportComputerIds = DalService.GetReportComputers(computer).Select(entry => entry.ReportComputerId).ToList();
                if (!reportComputerIds.Any())
                {
                    return null;
                }

                // Sorted on IssueId and limited to one row, so FirstOrDefault yields that single
                // row or null.
                return SystemDbExecutor.Execute(c => c.GetSortedItemList<Issue, long>(entry => reportComputerIds.Contains(entry.ComputerId), entry => entry.IssueId, true, 1)).FirstOrDefault();
            });
        }

        public void AddIssue(Computer computer, IssueType issueType)
        {
            Tools.Execute(() =>
            {
                // The issue is stored under the report computer's id, the same id GetLastIssue
                // searches by.
                var reportComputer = GetOrAddReportComputer(computer);
                // ActionTime is taken in UTC, unlike the local times stamped on group settings.
                SystemDbExecutor.Execute(c => c.AddItemWithIdentity(() => new Issue
                {
                    ComputerId = reportComputer.ReportComputerId,
                    HostJobId = -1,
                    ActionTime = DateTime.UtcNow,
                    IssueCodes = issueType
                }));
            });
        }

        #endregion
    }
}
