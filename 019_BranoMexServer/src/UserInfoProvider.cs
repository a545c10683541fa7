/*
 * Stores users and user groups in the system database and resolves which stored user a login
 * belongs to. Reads and writes go through SystemDbExecutor, mostly wrapped in Tools.Execute, and
 * replacements that span several rows run inside ExecuteTransaction. After the database work,
 * group edits such as policy, settings, rename and move invalidate entries in two lazily built
 * caches and mark the group's subtree on an AutoUpdaterUserGroupsChanges instance. User edits push
 * permissions straight through the client provider. The updater takes its refresh interval when it
 * is first created, so OnStart sets that interval before starting it.
 */
using BranoMex.Common.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Contracts;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Localization;
using BranoMex.Server.Caches;
using ContractStrings = BranoMex.Contracts.Server.Localization;

namespace BranoMex.Server
{
    /// <summary>
    /// Runs as the UserInfoProvider server service and declares a dependency on the DAL manager
    /// service, whose system database executor backs all of its storage.
    /// </summary>
    [ServiceId(ServiceId.UserInfoProvider), Dependency(ServiceId.DalManager)]
    public sealed class UserInfoProvider : ServerService, IUserInfoProvider
    {
        /// <summary>
        /// Read through Context on each access rather than stored, so every call uses the executor
        /// the DAL service currently exposes.
        /// </summary>
        private static IDbManagerExecutor SystemDbExecutor => Context.DalManagerService.DalService.SystemDbExecutor;

        /// <summary>
        /// Cache of group policies. The update methods invalidate a group here after writing
        /// UserGroupPolicy rows, and GetUserGroupFilledPolicies reads from it.
        /// </summary>
        private readonly Lazy<UserGroupPoliciesCache> _groupSettingsCache;
        private UserGroupPoliciesCache GroupSettingsCache => _groupSettingsCache.Value;
        private readonly Lazy<AutoUpdaterUserGroupsChanges> _newSettingsUpdater;
        /// <summary>
        /// Cache of group settings. GetUserGroupFilledSettings reads from it, and settings edits,
        /// moves and tree deletions invalidate it.
        /// </summary>
        private readonly Lazy<UserGroupSettingsCache> _newGroupSettingsCache;
        private UserGroupSettingsCache NewGroupSettingsCache => _newGroupSettingsCache.Value;
        private AutoUpdaterUserGroupsChanges SettingsUpdater => _newSettingsUpdater.Value;
        /// <summary>
        /// Refresh interval passed to the updater. The lazy factory reads this field only when
        /// SettingsUpdater is first evaluated, so the value in effect at that moment is the one the
        /// updater keeps.
        /// </summary>
        private TimeSpan _updateSettingsTime;

        public UserInfoProvider(ServerTools tools) : base(tools)
        {
            // All three objects are built on first use, not here, so constructing the service does
            // not touch Context or the database.
            _newGroupSettingsCache = new Lazy<UserGroupSettingsCache>(() => new UserGroupSettingsCache(Tools, Context.DalManagerService.DalService));
            _groupSettingsCache = new Lazy<UserGroupPoliciesCache>(() => new UserGroupPoliciesCache(Tools, Context.DalManagerService.DalService));
            _newSettingsUpdater = new Lazy<AutoUpdaterUserGroupsChanges>(() => new AutoUpdaterUserGroupsChanges(this, Context.ClientProviderService, Tools, SystemDbExecutor, _updateSettingsTime));
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Must be assigned before SettingsUpdater on the next line forces the lazy factory,
            // which copies this value. Debug output gives 10 seconds, and anything else gives 6
            // minutes.
            _updateSettingsTime = Tools.EnableDebugOutput ? TimeSpan.FromSeconds(10) : TimeSpan.FromMinutes(6);
            SettingsUpdater.Start();
        }

        /// <summary>
        /// Resolves a login to a stored user and creates or adjusts the row when the stored kind
        /// (local or domain) differs from the login's kind. A stored row counts as local when its
        /// HostName is not blank. Existing rows keep their group, and only new rows get the admin
        /// or user default group chosen from isAdmin. Each branch that writes re-reads through
        /// GetUser, so the caller receives the stored row.
        /// </summary>
        public User GetOrAddUser(string userName, string domain, string computerName, bool isAdmin, bool isDomain)
        {
            User user = null;
            Tools.Execute(() => SystemDbExecutor.Execute(c =>
            {
                user = GetUser(userName, domain, computerName);
                // Used only by the two branches that insert a row; the update branch leaves
                // UserGroupId untouched.
                long groupId = isAdmin ? UserGroup.NewAdminDefaultUsersGroupId : UserGroup.NewUserDefaultUsersGroupId;

                if (user != null)
                {
                    if (!isDomain)
                    {
                        if (!string.IsNullOrWhiteSpace(user.HostName))
                        {
                            //local user in db and local user in system
                            return;
                        }
                        //domain user in db but local user in system
                        User userToBeUpdated = user;
                        // Turns the stored domain row into a local row for this computer by
                        // setting HostName and clearing Domain.
                        c.UpdateItem<User>(u => u.UserId == userToBeUpdated.UserId, u => new User
                        {
                            HostName = computerName,
                            Domain = null
                        });

                        user = GetUser(userName, domain, computerName);
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(user.HostName))
                    {
                        //domain user in db and domain user in system
                        return;
                    }
                    //local user in db but domain user in system
                    //add new domain user
                    c.AddItemWithIdentity(() => new User
                    {
                        Name = userName,
                        Domain = domain,
                        UserGroupId = groupId,
                        HostName = null,
                        PolicyDefinition = PolicyDefinition.Inherited
                    });

                    user = GetUser(userName, domain, computerName);
                    return;
                }
                else
                {
                    // A new row carries either the domain or the host name, never both, depending
                    // on isDomain.
                    string domainName = null;
                    string hostName = null;
                    if (isDomain)
                    {
                        domainName = domain;
                    }
                    else
                    {
                        hostName = computerName;
                    }

                    c.AddItemWithIdentity(() => new User
                    {
                        Name = userName,
                        Domain = domainName,
                        UserGroupId = groupId,
                        HostName = hostName,
                        PolicyDefinition = PolicyDefinition.Inherited
                    });

                    user = GetUser(userName, domain, computerName);
                }
            }));

            return user;
        }

        /// <summary>
        /// Looks users up in memory after loading the whole User table, trying matches in a fixed
        /// order. First it tries an exact case-insensitive name and domain match, where two null
        /// domains also match. Next it tries a stored domain that contains the given one, then a
        /// given domain that contains the stored one, and finally a matching name and host name.
        /// Returns null for a blank name or when no stage matches.
        /// </summary>
        public User GetUser(string userName, string domain, string computerName)
        {
            if (string.IsNullOrWhiteSpace(userName))
            {
                return null;
            }

            // Each call loads every user, so callers that loop over GetUser pay one full read per
            // call.
            List<User> users = Context.DalManagerService.DalService.SystemDbExecutor.Execute(c => c.GetItemList<User>());

            //both username and domain are the same
            User user = users.FirstOrDefault(
                entry =>
                    string.Equals(userName, entry.Name, StringComparison.InvariantCultureIgnoreCase) &&
                    string.Equals(domain, entry.Domain, StringComparison.InvariantCultureIgnoreCase));
            if (user != null)
            {
                return user;
            }

            // The contains checks are plain substring tests. For example, a login domain "corp"
            // finds a stored "eu.corp.local", and a login domain "eu.corp.local" finds a stored
            // "corp".
            if (!string.IsNullOrWhiteSpace(domain))
            {
                //userName is same but current domain is subdomain of domain of db user
                user = users.FirstOrDefault(
                    entry =>
                        string.Equals(userName, entry.Name, StringComparison.InvariantCultureIgnoreCase) &&
                        !string.IsNullOrWhiteSpace(entry.Domain) &&
                        entry.Domain.IndexOf(domain, StringComparison.InvariantCultureIgnoreCase) != -1);
                if (user == null)
                {
                    //userName is same but current domain is in domain of db user
                    //inverse to previous state
                    user = users.FirstOrDefault(
                        entry =>
                            string.Equals(userName, entry.Name, StringComparison.InvariantCultureIgnoreCase) &&
                            !string.IsNullOrWhiteSpace(entry.Domain) &&
                            domain.IndexOf(entry.Domain, StringComparison.InvariantCultureIgnoreCase) != -1);
                    if (user != null)
                    {
                        //this is the worst place where can be object changed!!!
                        //the db safety save should be in different method
                        SystemDbExecutor.Execute(c =>

                        c.UpdateItem<User>(u => u.UserId == user.UserId, u => new User
                        {
                            Domain = domain
                        }));
                        // After the stored domain is overwritten with the login's domain, the row
                        // is read again so the returned object carries the new value.
                        user = SystemDbExecutor.Execute(c => c.FirstOrDefault<User>(entry => entry.UserId == user.UserId));
                    }
                }
            }
            // Reached only when no domain stage matched, including when the domain is blank.
            if (user == null && !string.IsNullOrWhiteSpace(computerName))
            {
                //userName is same but computer is different
                //user is local on second pc
                user = users.FirstOrDefault(
                    entry =>
                        string.Equals(userName, entry.Name, StringComparison.InvariantCultureIgnoreCase) &&
                        string.Equals(computerName, entry.HostName, StringComparison.InvariantCultureIgnoreCase));
            }

            //unknown user
            return user;
        }

        /// <summary>
        /// A null group returns every user, and otherwise only users whose UserGroupId equals the
        /// group's id.
        /// </summary>
        public List<User> GetUsers(UserGroup userGroup)
        {
            return userGroup == null ? Tools.Execute(() => SystemDbExecutor.Execute(c => c.GetItemList<User>())) : Tools.Execute(() => SystemDbExecutor.Execute(c => c.GetItemList<User>(r => r.UserGroupId == userGroup.UserGroupId))).ToList();
        }

        public UserGroup GetDefaultUserGroup()
        {
            return Context.DalManagerService.DalService.GetDefaultUserGroup();
        }

        /// <summary>
        /// A null user returns all groups, and otherwise a list holding at most the user's own
        /// group.
        /// </summary>
        public List<UserGroup> GetUserGroups(User user)
        {
            return user == null
                ? Tools.Execute(() => SystemDbExecutor.Execute(c => c.GetItemList<UserGroup>()))
                : Tools.Execute(() => SystemDbExecutor.Execute(dbManager => dbManager.GetItemList<UserGroup>(r => r.UserGroupId == user.UserGroupId)));
        }

        /// <summary>
        /// With a null user this returns whichever group the store yields first, not a group tied
        /// to any user.
        /// </summary>
        public UserGroup GetUserGroup(User user)
        {
            return user == null
                ? Tools.Execute(() => SystemDbExecutor.Execute(c => c.FirstOrDefault<UserGroup>()))
                : Tools.Execute(() => SystemDbExecutor.Execute(dbManager => dbManager.FirstOrDefault<UserGroup>(r => r.UserGroupId == user.UserGroupId)));
        }

        /// <summary>
        /// Adds one user to the given group after validating the name and rejecting a user that
        /// GetUser already resolves. The validation string prefixes the domain, or else the host
        /// name, with a backslash; for example, domain "corp" and user "alice" validate as
        /// "corp\alice". userGroup must not be null, because its id is read for the new row.
        /// </summary>
        public void AddUser(UserGroup userGroup, string newUser, string domain, string hostname)
        {
            Tools.Execute(() => SystemDbExecutor.Execute(c =>
            {
                if (string.IsNullOrEmpty(newUser))
                    throw Tools.BuildServerError(ContractStrings.Services.EmptyNameIsNotAllowed);

                LocalString error;
                string name = newUser;
                if (!string.IsNullOrWhiteSpace(domain))
                {
                    name = string.Format("{0}\\{1}", domain, name);
                }
                else if (!string.IsNullOrWhiteSpace(hostname))
                {
                    name = string.Format("{0}\\{1}", hostname, name);
                }
                if (!ValidateName(name, out error))
                {
                    throw Tools.BuildServerError(error);
                }
                string userName = newUser;
                string domainName = null;
                string computerName = null;
                // Picks the stored kind. A blank domain with a host name makes a local user, and a
                // blank domain without one makes a domain user under the current workgroup. If
                // that lookup gives null or an empty string, the current domain name is used.
                if (string.IsNullOrWhiteSpace(domain))
                {
                    if (!string.IsNullOrEmpty(hostname))
                    {
                        computerName = hostname;
                    }
                    else
                    {
                        domainName = NetworkUtility.GetCurrentWorkgroup();
                        if (string.IsNullOrEmpty(domainName)) domainName = NetworkUtility.GetCurrentDomainName();
                    }
                }
                else
                {
                    domainName = domain;
                }

                // Uses the same staged matching as logins, so a user in a containing or contained
                // domain also counts as existing. That GetUser stage may rewrite the stored domain
                // before this method throws.
                User user = GetUser(userName, domainName, hostname);
                if (user != null)
                {
                    throw Tools.BuildServerError(Localization.UserInfoProvider.UserExist, user.Name);
                }

                c.AddItemWithIdentity(() => new User
                {
                    Name = userName,
                    Domain = domainName,
                    UserGroupId = userGroup.UserGroupId,
                    HostName = computerName,
                    PolicyDefinition = PolicyDefinition.Inherited
                });
            }));
        }

        /// <summary>
        /// Accepts either a bare name or exactly one "prefix\name" pair. Uri.CheckHostName must
        /// recognise the prefix, and neither the bare name nor the part after the backslash may
        /// contain any character in the list. Because empty pieces are dropped, "\bob" splits into
        /// one part and "a\b\c" into three, and both fail. Every failure reports UserNameIncorrect
        /// through the error output, which is null on success.
        /// </summary>
        private static bool ValidateName(string userName, out LocalString error)
        {
            bool ret = true;
            char[] invalidCharacters = { '\\', '/', '"', '[', ']', '^', '|', '<', '>', '+', '=', ';', ',', '?', '*', '@' };
            LocalString errorToReturn = null;
            if (string.IsNullOrWhiteSpace(userName))
            {
                errorToReturn = Localization.UserInfoProvider.UserNameIncorrect;
                ret = false;
            }
            else if (userName.Contains(@"\"))
            {
                string[] split = userName.Split(new[] { @"\" }, StringSplitOptions.RemoveEmptyEntries);
                if (split.Length != 2)
                {
                    ret = false;
                }
                else
                {
                    if (Uri.CheckHostName(split[0]) == UriHostNameType.Unknown ||
                        string.IsNullOrEmpty(split[1]) || split[1].IndexOfAny(invalidCharacters) >= 0)
                        ret = false;
                }
            }
            else if (string.IsNullOrWhiteSpace(userName) || userName.IndexOfAny(invalidCharacters) >= 0)
            {
                errorToReturn = Localization.UserInfoProvider.UserNameIncorrect;
                ret = false;
            }
            if (!ret && errorToReturn == null)
            {
                errorToReturn = Localization.UserInfoProvider.UserNameIncorrect;
            }
            error = errorToReturn;
            return ret;
        }

        /// <summary>
        /// Inserts each user as given, including group and policy definition. The first entry with
        /// an empty name or an existing row with the same name, ignoring case, and the same
        /// HostName and Domain stops the loop with a server error.
        /// </summary>
        public void AddUsers(List<User> users)
        {
            Tools.Execute(() => SystemDbExecutor.Execute(dbManager =>
            {
                foreach (User user in users)
                {
                    if (string.IsNullOrEmpty(user.Name))
                        throw Tools.BuildServerError(ContractStrings.Services.EmptyNameIsNotAllowed);

                    List<User> userGroup = dbManager.GetItemList<User>(u => user.Name.ToLower() == u.Name.ToLower() &&
                                                                               u.HostName == user.HostName &&
                                                                               u.Domain == user.Domain).ToList();

                    if (userGroup.Count > 0)
                    {
                        throw Tools.BuildServerError(ContractStrings.Services.UserAlreadyExists);
                    }

                    dbManager.AddItemWithIdentity(() => new User
                    {
                        Name = user.Name,
                        Domain = user.Domain,
                        HostName = user.HostName,
                        PolicyDefinition = user.PolicyDefinition,
                        UserGroupId = user.UserGroupId
                    });
                }
            }));
        }

        /// <summary>
        /// Saves the user's columns and rebuilds its UserPolicy rows in one transaction, then sends
        /// the user's permissions to online clients. Built-in users, matched by name, are refused,
        /// and an empty name throws InvalidOperationException without a localized message.
        /// </summary>
        public void UpdateUser(User user)
        {
            Tools.Execute(() =>
            {

                if (string.IsNullOrEmpty(user.Name))
                {
                    throw new InvalidOperationException();
                }

                if (User.GetBuiltInUsers().Contains(user, User.GetNameComparer()))
                {
                    throw Tools.BuildServerError(ContractStrings.Services.CannotUpdateBuiltInUser);
                }

                // Read before the transaction because the transaction deletes these rows; the
                // entries read here are what gets written back for a Custom user.
                List<PolicyEntry> policy = GetUserPolicy(user);
                SystemDbExecutor.ExecuteTransaction(c =>
                {

                    c.UpdateItem<User>(u => u.UserId == user.UserId,
                        u => new User
                        { Name = user.Name, Domain = user.Domain, HostName = user.HostName, PolicyDefinition = user.PolicyDefinition, UserGroupId = user.UserGroupId });
                    c.Delete<UserPolicy>(userPolicy => userPolicy.UserId == user.UserId);

                    // Rows are re-inserted only for PolicyDefinition.Custom. Switching a user to any
                    // other definition drops their stored per-user rules.
                    if (user.PolicyDefinition == PolicyDefinition.Custom)
                    {
                        foreach (PolicyEntry policyEntry in policy)
                        {
                            c.AddItemWithIdentity(() => new UserPolicy
                            {
                                RuleId = policyEntry.RuleId,
                                UserId = user.UserId,
                                Allowed = policyEntry.Allowed
                            });
                        }
                    }
                });
                Context.ClientProviderService.SendUserPermissionsOnline(user);
            });
        }

        /// <summary>
        /// Replaces the user's rules wholesale by deleting them all and then inserting one row per
        /// entry in a single transaction. An empty list leaves the user with no stored rules.
        /// </summary>
        public void UpdateUserPolicy(User user, List<PolicyEntry> policy)
        {
            // Policies for users whose definition is not Custom are ignored without an error.
            if (user.PolicyDefinition != PolicyDefinition.Custom) { return; }
            Tools.Execute(() => SystemDbExecutor.ExecuteTransaction(c =>
            {
                c.Delete<UserPolicy>(userPolicy => userPolicy.UserId == user.UserId);

                foreach (PolicyEntry policyEntry in policy)
                {
                    c.AddItemWithIdentity(() => new UserPolicy
                    {
                        RuleId = policyEntry.RuleId,
                        UserId = user.UserId,
                        Allowed = policyEntry.Allowed
                    });
                }
            }));
        }

        /// <summary>
        /// Replaces every rule row of the group inside one transaction, so an empty list clears
        /// them. The cache invalidation and subtree marking come after the commit, so later reads
        /// see the new rows.
        /// </summary>
        public void UpdateUserGroupPolicy(UserGroup userGroup, List<PolicyEntry> policyEntries)
        {
            Tools.Execute(() => SystemDbExecutor.ExecuteTransaction(c =>
            {
                c.Delete<UserGroupPolicy>(ugp => ugp.UserGroupId == userGroup.UserGroupId);

                foreach (PolicyEntry policyEntry in policyEntries)
                {
                    c.AddItemWithIdentity(() => new UserGroupPolicy
                    {
                        RuleId = policyEntry.RuleId,
                        UserGroupId = userGroup.UserGroupId,
                        Allowed = policyEntry.Allowed
                    });
                }
            }));

            GroupSettingsCache.InvalidateGroup(userGroup);
            SettingsUpdater.MarkGroupTree(userGroup.UserGroupId);
        }

        /// <summary>
        /// Only asks the updater to send its settings now, without waiting for its timer; no
        /// database work happens here.
        /// </summary>
        public void UpdateUserGroupPolicyImmediatelly(UserGroup userGroup)
        {
            SettingsUpdater.SendSettingsImmediately();
        }

        /// <summary>
        /// Sets one rule for a group. With exactly one stored row, that row is updated in place and
        /// its Changed time is stamped. With zero or several rows, all matching rows are deleted
        /// and a single new one is inserted; for example, a count of 2 ends as one row.
        /// </summary>
        public void UpdateUserGroupPolicyItem(UserGroup userGroup, PolicyEntry policyEntry)
        {
            Tools.Execute(() =>
            {
                // The count is taken outside the transaction that acts on it.
                int count = SystemDbExecutor.Execute(c => c.GetCount<UserGroupPolicy>(userGroupPolicy => userGroupPolicy.UserGroupId == userGroup.UserGroupId && userGroupPolicy.RuleId == policyEntry.RuleId));

                SystemDbExecutor.ExecuteTransaction(c =>
                {
                    if (count == 1)
                    {
                        c.UpdateItem<UserGroupPolicy>(userGroupPolicy => userGroupPolicy.UserGroupId == userGroup.UserGroupId &&
                            userGroupPolicy.RuleId == policyEntry.RuleId,
                            userGroupPolicy => new UserGroupPolicy { Allowed = policyEntry.Allowed, Changed = DateTime.Now });
                    }
                    else
                    {
                        c.Delete<UserGroupPolicy>(userGroupPolicy => userGroupPolicy.UserGroupId == userGroup.UserGroupId && userGroupPolicy.RuleId == policyEntry.RuleId);
                        c.AddItemWithIdentity(() => new UserGroupPolicy
                        {
                            RuleId = policyEntry.RuleId,
                            UserGroupId = userGroup.UserGroupId,
                            Allowed = policyEntry.Allowed,
                            Changed = DateTime.Now
                        });
                    }
                });
            });
            GroupSettingsCache.InvalidateGroup(userGroup);
            SettingsUpdater.MarkGroupTree(userGroup.UserGroupId);
        }

        /// <summary>
        /// Creates a new, empty child group under the given parent rather than copying the parent's
        /// data. It picks an unused name, inserts the group at position 0, writes a policy with
        /// every rule left unset, and creates a fresh settings row with no level. The result stays
        /// null unless the body reaches the read-back of the inserted row.
        /// </summary>
        public UserGroup CloneGroup(UserGroup parentUserGroup)
        {
            UserGroup newUserGroup = null;
            Tools.Execute(() =>
            {
                int count = 0;
                List<UserGroup> userGroups = SystemDbExecutor.Execute(c => c.GetItemList<UserGroup>());
                string newUserGroupName;
                UserGroup item;
                // Tries counts 1, 2, 3 and so on in the localized name template and stops at the
                // first formatted name that no existing group uses, ignoring case. If the names
                // for 1 and 2 are taken, the name for 3 is used.
                do
                {
                    count++;
                    newUserGroupName = string.Format(Tools.GetString(Localization.UserInfoProvider.DefaultNewUserGroupName), count);
                    string name = newUserGroupName;
                    item = userGroups.FirstOrDefault(entry => entry.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase));
                }
                while (item != null);
                long newComputerGroupId = SystemDbExecutor.Execute(c => c.AddItemWithIdentity(() => new UserGroup
                {
                    Name = newUserGroupName,
                    ParentUserGroupId = parentUserGroup.UserGroupId,
                    ParentGroupPosition = 0
                }));

                newUserGroup = Tools.Execute(() => SystemDbExecutor.Execute(c =>
                    c.FirstOrDefault<UserGroup>(entry => entry.UserGroupId == newComputerGroupId))
                               );

                List<PolicyEntry> policyEntries = GetUserGroupPolicy(newUserGroup);

                foreach (PolicyEntry policyEntry in policyEntries)
                {
                    // A null Allowed leaves each rule unset for the new group.
                    // UpdateUserGroupPolicy also invalidates the cache and marks the tree for it.
                    policyEntry.Allowed = null;
                }

                UpdateUserGroupPolicy(newUserGroup, policyEntries);

                var existingItem = GetUserGroupSettings(newUserGroup);
                if (existingItem != null)
                {
                    // Any settings row already present for the new id is removed first, so the
                    // group ends with exactly the one row added below.
                    Tools.Execute(() => SystemDbExecutor.Execute(c => c.Delete<UserGroupSettings>(e => e.UserGroupSettingsId == existingItem.UserGroupSettingsId)));
                }
                SystemDbExecutor.Execute(c => c.AddItemWithIdentity(() => new UserGroupSettings
                {
                    UserGroupId = newUserGroup.UserGroupId,
                    Level = null,
                    Changed = DateTime.Now
                }));
            });

            return newUserGroup;
        }

        /// <summary>
        /// Moves known users into the group and adds the rest as new rows there. It fails with
        /// UserGroupNotFound when no stored group has the target id. New users are inserted first
        /// through AddUsers, which can throw on a duplicate before any move runs. The moves then
        /// run in one transaction that rewrites each row from the passed object with the target
        /// group id.
        /// </summary>
        public void AddUsersToGroup(UserGroup userGroup, List<User> users)
        {
            Tools.Execute(() =>
            {
                List<User> usersToUpdate = new List<User>();
                //check if group exists
                if (GetUserGroups(null).FirstOrDefault(entry => entry.UserGroupId == userGroup.UserGroupId) == null)
                {
                    throw Tools.BuildServerError(Localization.UserInfoProvider.UserGroupNotFound);
                }
                List<User> allUsers = GetUsers(null);
                List<User> newUsers = new List<User>();
                foreach (User user in users)
                {
                    // A user counts as existing when its id is not negative and some stored user
                    // has the same UserId as the user object. Matching users are moved with
                    // an update. All others are added as new rows in the target group through
                    // AddUsers.
                    if (allUsers.FirstOrDefault(entry => entry.UserId == user.UserId) != null && user.UserId >= 0)
                    {
                        usersToUpdate.Add(user);
                    }
                    else
                    {
                        user.UserGroupId = userGroup.UserGroupId;
                        newUsers.Add(user);
                    }
                }

                if (newUsers.Any())
                {
                    AddUsers(newUsers);
                }

                SystemDbExecutor.ExecuteTransaction(c =>
                {
                    foreach (User user in usersToUpdate)
                    {
                        c.UpdateItem<User>(u => u.UserId == user.UserId, u => new User
                        { Name = user.Name, Domain = user.Domain, HostName = user.HostName, PolicyDefinition = user.PolicyDefinition, UserGroupId = userGroup.UserGroupId });
                    }
                });
            });
        }

        /// <summary>
        /// Writes the group's name, parent, position, domain and host name. Any exception from the
        /// update is logged and swallowed, so the cache invalidation and marking below still run.
        /// </summary>
        public void UpdateUserGroup(UserGroup userGroup)
        {
            Tools.Execute(() => SystemDbExecutor.Execute(dbManager =>
            {
                try
                {
                    dbManager.UpdateItem<UserGroup>(c => c.UserGroupId == userGroup.UserGroupId,
                                                    c => new UserGroup
                                                    {
                                                        ParentUserGroupId = userGroup.ParentUserGroupId,
                                                        ParentGroupPosition = userGroup.ParentGroupPosition,
                                                        Name = userGroup.Name,
                                                        Domain = userGroup.Domain,
                                                        HostName = userGroup.HostName
                                                    });
                }
                catch (Exception ex)
                {
                    Tools.LogException(ex);
                }
            }));

            GroupSettingsCache.InvalidateGroup(userGroup);
            SettingsUpdater.MarkGroupTree(userGroup.UserGroupId);
        }

        /// <summary>
        /// Re-parents a group after checking that both groups exist and that the new parent is not
        /// inside the group's own subtree. Because the subtree includes the group itself, moving a
        /// group under itself also throws. This method is not wrapped in Tools.Execute, so its
        /// errors reach the caller directly.
        /// </summary>
        public void MoveGroup(UserGroup userGroup, UserGroup newParentGroup)
        {
            Context.DalManagerService.DalService.SystemDbExecutor.Execute(db =>
            {
                UserGroup item = db.FirstOrDefault<UserGroup>(item1 => item1.UserGroupId == userGroup.UserGroupId);
                UserGroup groupItem = db.FirstOrDefault<UserGroup>(item1 => item1.UserGroupId == newParentGroup.UserGroupId);
                if (item == null || groupItem == null)
                    throw ((BaseServerService)Context.DalManagerService).Tools.BuildServerError(Localization.UserInfoProvider.UserGroupNotFound);

                // Only the parent changes, and ParentGroupPosition keeps its old value. A group
                // cannot be moved under itself or one of its children.
                List<UserGroup> allGroups = db.GetItemList<UserGroup>();
                if (GetUserGroupTree(item, allGroups).Any(entry => entry.UserGroupId == groupItem.UserGroupId))
                    throw new InvalidOperationException();
                db.UpdateItem<UserGroup>(item1 => item1.UserGroupId == userGroup.UserGroupId,
                    item1 => new UserGroup
                    {
                        ParentUserGroupId = newParentGroup.UserGroupId
                    });
            });

            GroupSettingsCache.InvalidateGroup(userGroup);
            // Both caches are cleared here because a move can affect what both of them return for
            // the group.
            NewGroupSettingsCache.InvalidateGroup(userGroup);
            SettingsUpdater.MarkGroupTree(userGroup.UserGroupId);
        }

        /// <summary>
        /// Refuses the whole list when any entry matches a built-in user by name. Otherwise it
        /// deletes each user by id in one transaction.
        /// </summary>
        public void DeleteUsers(List<User> users)
        {
            Tools.Execute(() =>
            {
                if (User.GetBuiltInUsers().Intersect(users, User.GetNameComparer()).Any())
                {
                    throw Tools.BuildServerError(ContractStrings.Services.CannotDeleteBuiltInUser);
                }

                SystemDbExecutor.ExecuteTransaction(dbManager =>

                {
                    foreach (User user in users)
                    {
                        dbManager.Delete<User>(u => user.UserId == u.UserId);
                    }
                });
            });
        }

        /// <summary>
        /// Only the listed group rows are removed, each by id, in one transaction.
        /// </summary>
        public void DeleteUserGroups(List<UserGroup> userGroups)
        {
            Tools.Execute(() =>
            {
                SystemDbExecutor.ExecuteTransaction(dbManager =>

                {
                    foreach (UserGroup userGroup in userGroups)
                    {
                        dbManager.Delete<UserGroup>(ug => userGroup.UserGroupId == ug.UserGroupId);
                    }
                });
            });
        }

        /// <summary>
        /// Deletes a group and all its descendants in one transaction and moves every user of those
        /// groups into the admin default group. If any user moved, that group's permissions are
        /// sent to online clients, and both caches are then cleared for each deleted group.
        /// </summary>
        public void DeleteGroupTree(UserGroup userGroupRoot)
        {
            Tools.Execute(() =>
            {
                List<User> users = new List<User>();
                List<UserGroup> userGroups = SystemDbExecutor.Execute(c => c.GetItemList<UserGroup>());
                // This is a lazy iterator that is enumerated twice, once in the transaction and
                // once for the cache loop. Both passes walk the same in-memory snapshot, so they
                // visit the same groups.
                IEnumerable<UserGroup>  newUserGroups = GetUserGroupTree(userGroupRoot, userGroups);

                SystemDbExecutor.ExecuteTransaction(c =>
                {
                    foreach (UserGroup userGroup in newUserGroups)
                    {
                        List<User> usersOfGroup = c.GetItemList<User>(entry => entry.UserGroupId == userGroup.UserGroupId);
                        users.AddRange(usersOfGroup);
                        // The group's users are read before the group row is deleted; after that,
                        // each user is pointed at the admin default group.
                        c.Delete<UserGroup>(cg => userGroup.UserGroupId == cg.UserGroupId);
                        foreach (User currentUser in usersOfGroup)
                        {
                            currentUser.UserGroupId = UserGroup.NewAdminDefaultUsersGroupId;
                            c.UpdateItem<User>(u => u.UserId == currentUser.UserId, u => new User
                            {
                                UserGroupId = UserGroup.NewAdminDefaultUsersGroupId
                            });
                        }
                    }
                });

                if (users.Any())
                {
                    UserGroup item = SystemDbExecutor.Execute(c => c.FirstOrDefault<UserGroup>(entry => entry.UserGroupId == UserGroup.NewAdminDefaultUsersGroupId));
                    Context.ClientProviderService.SendUserGroupPermissionsOnline(item);
                }

                foreach (UserGroup userGroup in newUserGroups)
                {
                    GroupSettingsCache.InvalidateGroup(userGroup);
                    NewGroupSettingsCache.InvalidateGroup(userGroup);
                }
            });
        }

        /// <summary>
        /// Yields the whole subtree in post-order, with children before their parent and the root
        /// last. For root A with child B and grandchild C, the order is C, B, A. Parent links must
        /// not form a cycle, or the recursion never ends. MoveGroup's subtree check keeps that rule
        /// for moves.
        /// </summary>
        private static IEnumerable<UserGroup> GetUserGroupTree(UserGroup root, List<UserGroup> userGroups)
        {
            foreach (UserGroup userGroup in userGroups.FindAll(entry => entry.ParentUserGroupId == root.UserGroupId))
            {
                foreach (UserGroup groupComputerGroup in GetUserGroupTree(userGroup, userGroups))
                {
                    yield return groupComputerGroup;
                }
            }
            yield return root;
        }

        public List<PolicyEntry> GetUserPolicy(User user)
        {
            return Tools.Execute(() => Context.DalManagerService.DalService.GetUserPolicy(user));
        }

        public List<PolicyEntry> GetUserGroupPolicy(UserGroup userGroup)
        {
            return Tools.Execute(() => Context.DalManagerService.DalService.GetUserGroupPolicy(userGroup));
        }

        public List<PolicyEntry> GetUserGroupFilledPolicies(UserGroup computerGroup)
        {
            return Tools.Execute(() => GroupSettingsCache.GetUserGroupFilledPolicies(computerGroup));
        }

        /// <summary>
        /// Each listed user's row is rewritten from the passed object with UserGroupId set to -1,
        /// all in one transaction.
        /// </summary>
        public void RemoveUsersFromGroup(UserGroup userGroup, List<User> users)
        {
            Tools.Execute(() => SystemDbExecutor.ExecuteTransaction(dbManager =>
            {
                foreach (User user in users)
                {
                    User user1 = user;
                    dbManager.UpdateItem<User>(u => u.UserId == user1.UserId,
                                               u => new User { Name = user1.Name, Domain = user1.Domain, HostName = user1.HostName, PolicyDefinition = user1.PolicyDefinition, UserGroupId = -1L });
                }
            }));
        }

        /// <summary>
        /// Static lookup by id that bypasses Tools.Execute and returns null when no row has that
        /// id.
        /// </summary>
        public static User GetUser(long userId)
        {
            return Context.DalManagerService.DalService.SystemDbExecutor.Execute(c => c.FirstOrDefault<User>(entry => entry.UserId == userId));
        }

        /// <summary>
        /// Resolves the user's group through GetUserGroup, so a null user uses the first stored
        /// group. It then reads that group's level from the settings cache.
        /// </summary>
        public UserGroupAccessLevelType GetPermissionLevel(User user)
        {
            return Tools.Execute(() => SystemDbExecutor.Execute(c =>
            {
                UserGroup group = GetUserGroup(user);
                UserGroupSettings settings = GetUserGroupFilledSettings(group);
                // Default is the result when the group has no filled settings or the filled Level is
                // null.
                UserGroupAccessLevelType permLevel = UserGroupAccessLevelType.Default;
                if (settings != null)
                {
                    if (settings.Level.HasValue)
                    {
                        permLevel = settings.Level.Value;
                    }
                }
                return permLevel;
            }));
        }

        /// <summary>
        /// Same result as the user overload but starts from a group id. The group lookup can yield
        /// null, which is passed to the cache as is.
        /// </summary>
        public UserGroupAccessLevelType GetPermissionLevel(long groupId)
        {
            return Tools.Execute(() => SystemDbExecutor.Execute(c =>
            {
                UserGroup group = c.FirstOrDefault<UserGroup>(entry => entry.UserGroupId == groupId);
                UserGroupSettings settings = GetUserGroupFilledSettings(group);
                UserGroupAccessLevelType permLevel = UserGroupAccessLevelType.Default;
                if (settings != null)
                {
                    if (settings.Level.HasValue)
                    {
                        permLevel = settings.Level.Value;
                    }
                }
                return permLevel;
            }));
        }

        /// <summary>
        /// Returns the group's stored settings row, or null when it has none. Unlike
        /// GetUserGroupFilledSettings, this reads the database and not the cache.
        /// </summary>
        public UserGroupSettings GetUserGroupSettings(UserGroup userGroup)
        {
            return Tools.Execute(() => SystemDbExecutor.Execute(c =>
                    c.FirstOrDefault<UserGroupSettings>(entry => entry.UserGroupId == userGroup.UserGroupId)));
        }

        public UserGroupSettings GetUserGroupFilledSettings(UserGroup userGroup)
        {
            return Tools.Execute(() => NewGroupSettingsCache.GetUserGroupFilledDataEntry(userGroup));
        }

        /// <summary>
        /// Updates the row by settings.UserGroupSettingsId but clears the cache and marks the tree
        /// using userGroup, so both arguments must refer to the same group. Update errors are
        /// logged and swallowed, as in UpdateUserGroup.
        /// </summary>
        public void UpdateUserGroupSettings(UserGroup userGroup, UserGroupSettings settings)
        {
            Tools.Execute(() => SystemDbExecutor.Execute(dbManager =>
            {
                try
                {
                    dbManager.UpdateItem<UserGroupSettings>(c => c.UserGroupSettingsId == settings.UserGroupSettingsId,
                                                    c => new UserGroupSettings
                                                    {
                                                        Level = settings.Level,
                                                        Changed = DateTime.Now
                                                    });
                }
                catch (Exception ex)
                {
                    Tools.LogException(ex);
                }
            }));

            NewGroupSettingsCache.InvalidateGroup(userGroup);
            SettingsUpdater.MarkGroupTree(userGroup.UserGroupId);
        }

        /// <summary>
        /// Returns an empty string when computerInfo is null, when its UserId is zero or negative,
        /// or when no user has that id.
        /// </summary>
        public string GetUserName(ComputerInfo computerInfo)
        {

            string userName = string.Empty;
            if (computerInfo == null || computerInfo.UserId <= 0)
            {
                return userName;
            }

            User user = GetUser(computerInfo.UserId);
            if (user != null)
            {
                userName = user.Name;
            }

            return userName;
        }

        /// <summary>
        /// Goes from the computer's user id to the user and then to that user's group. Each missing
        /// step gives an empty string rather than null.
        /// </summary>
        public string GetUserGroupName(ComputerInfo computerInfo)
        {
            string userGroupName = string.Empty;
            if (computerInfo == null || computerInfo.UserId <= 0)
            {
                return userGroupName;
            }

            User user = GetUser(computerInfo.UserId);
            if (user == null)
            {
                return userGroupName;
            }
            UserGroup group = GetUserGroup(user);
            if (group != null)
            {
                userGroupName = group.Name;
            }

            return userGroupName;

        }
    };
}
