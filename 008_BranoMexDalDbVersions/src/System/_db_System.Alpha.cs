/*
 * Defines the System database migration point named Alpha, which rebuilds the System schema and
 * then seeds it with built-in records. DoActionBeforeMigration drops a fixed list of tables
 * through ApplyStatements, then re-creates them with their columns, keys and indexes. The creates
 * are ordered so that every table named by a foreign key exists before the table that references
 * it. InitBuiltInEntities uses an IDbManager to clear and refill the Operations,
 * OperationArguments, RuleTypes and Rules tables from static entity instances, and fills
 * OperationSteps from OperationStepContainer. Both methods are overrides of SystemMigrationPoint
 * hooks, and every table helper is private to them.
 */
using System;
using System.Collections.Generic;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.SqlQuery;
using BranoMex.SqlQuery.Statements;
using BLToolkit.Data.Linq;
using Operation = BranoMex.Entities.Db.System.Operation;
using OperationArgument = BranoMex.Entities.Db.System.OperationArgument;
using OperationStep = BranoMex.Entities.Db.System.OperationStep;
#pragma warning disable 1591
namespace BranoMex.Dal.DbVersions.System
{
    /// <summary>
    /// Migration point for the System database; its work runs through the two overridden hooks, and
    /// all Create*Table and Insert* helpers are private to them.
    /// </summary>
    internal sealed class Alpha : SystemMigrationPoint
    {
        /// <summary>
        /// Passes the System database name, the version string and the label to the base as one
        /// MigrationPointVersion; nothing else is set up here, as all schema work happens in the
        /// hooks.
        /// </summary>
        public Alpha() :
            base(new MigrationPointVersion(DbName.System, "0.2.1.4", "Alpha"))
        {
        }

        /// <summary>
        /// Drops the listed tables and re-creates them from scratch, so their rows are lost; of the
        /// re-created tables, Operations, OperationArguments, RuleTypes, Rules and OperationSteps
        /// are refilled by InitBuiltInEntities, and the rest are left empty here.
        /// </summary>
        protected override void DoActionBeforeMigration()
        {
            // DbVersion and DbEntities declare no foreign keys when created below, and no other
            // table here points at them, so their place in the drop list does not depend on other
            // tables.
            ApplyStatements.DropTable("DbVersion");
            ApplyStatements.DropTable("DbEntities");
            // HostJobActivities references HostJobs, so it is dropped here, well before HostJobs
            // further down.
            ApplyStatements.DropTable("HostJobActivities");
            
            // Within this group the link tables TaskComputers, TaskComputerGroups and
            // ComputerInGroups go before ComputerGroups and Computers, which they reference.
            ApplyStatements.DropTable("TaskComputers");
            ApplyStatements.DropTable("TaskComputerGroups");
            ApplyStatements.DropTable("ComputerInGroups");
            ApplyStatements.DropTable("ComputerGroups");
            ApplyStatements.DropTable("Computers");

            // The policy tables reference Rules, and Rules references RuleTypes, so they are
            // dropped in that child-first order.
            ApplyStatements.DropTable("UserPolicies");
            ApplyStatements.DropTable("UserGroupPolicies");
            ApplyStatements.DropTable("Rules");
            ApplyStatements.DropTable("RuleTypes");

            // UserInGroups links Users and UserGroups, so it goes before both.
            ApplyStatements.DropTable("UserInGroups");
            ApplyStatements.DropTable("UserGroups");
            ApplyStatements.DropTable("Users");
            
            // OperationSteps and JobActivities are dropped ahead of Jobs and Operations, which
            // they point at.
            ApplyStatements.DropTable("JobActivities");
            
            // Outputs and results reference HostJobActions, which is dropped next.
            ApplyStatements.DropTable("HostJobActionOutputs");
            ApplyStatements.DropTable("HostJobActionResults");
            
            // HostJobActions references HostJobs and OperationSteps, so it is dropped before
            // either.
            ApplyStatements.DropTable("HostJobActions");
            ApplyStatements.DropTable("OperationSteps");
            ApplyStatements.DropTable("HostJobs");
            ApplyStatements.DropTable("ClientTypes");
            // OperationArgumentValues references OperationArguments and Tasks, both dropped after
            // it; OperationArguments and Tasks in turn precede Operations, and JobSchedules
            // precedes Tasks.
            ApplyStatements.DropTable("OperationArgumentValues");
            ApplyStatements.DropTable("OperationArguments");
            ApplyStatements.DropTable("JobSchedules");
            ApplyStatements.DropTable("Tasks");
            ApplyStatements.DropTable("Operations");
            ApplyStatements.DropTable("Jobs");
            // This table and the three below are dropped but are not re-created by this method.
            ApplyStatements.DropTable("EAMInfoTable");

            ApplyStatements.DropTable("BehaviorBlockers");
            ApplyStatements.DropTable("BlockedHosts");
            ApplyStatements.DropTable("EamUpdates");

            // Self-references in JobActivities, UserGroups and ComputerGroups need only the table
            // itself, so those creates depend only on the other tables they name.
            CreateDbEntitiesTable();
            CreateClientTypesTable();
            // Operations is created before Tasks, which declares a foreign key to Operations,
            // keeping parents ahead of children.
            CreateOperationsTable();
            CreateTasksTable();
            CreateOperationArgumentsTable();
            CreateOperationArgumentValuesTable();
            CreateDbVersionTable();
            CreateJobSchedulesTable();
            // Jobs declares no foreign key, but HostJobs and JobActivities reference it, so it
            // must stay above them.
            CreateJobsTable();
            CreateComputerTable();
            CreateComputerGroupTable();
            CreateComputerInGroupTable();
            // TaskComputers and TaskComputerGroups need Tasks, Computers and ComputerGroups, all
            // created above.
            CreateTaskComputerTable();
            CreateTaskComputerGroupTable();
            CreateRuleTypesTable();
            CreateRulesTable();
            CreateUsersTable();
            CreateUserGroupsTable();
            CreateUserInGroupsTable();
            CreateUserPoliciesTable();
            CreateUserGroupPoliciesTable();
            // OperationSteps needs Operations and must precede HostJobActions, which references
            // it.
            CreateOperationStepsTable();
            CreateHostJobsTable();
            CreateHostJobActionsTable();
            CreateJobActivitiesTable();
            CreateHostJobActionOutputsTable();
            CreateHostJobActionResultsTable();
            // HostJobActivities is last because it needs HostJobs.
            CreateHostJobActivitiesTable();
        }

        /// <summary>
        /// A name/value table with two string columns and no primary key or index, so nothing stops
        /// duplicate names.
        /// </summary>
        private void CreateDbVersionTable()
        {
            ApplyStatements.CreateTable("DbVersion")
                .AddColumn("Name", c => c.Type = ColumnType.String)
                .AddColumn("Value", c => c.Type = ColumnType.String);
        }

        /// <summary>
        /// DbEntityId is the primary key but not an identity column, so inserts must supply it;
        /// TableName is a non-null VarChar capped at 150.
        /// </summary>
        private void CreateDbEntitiesTable()
        {
            ApplyStatements.CreateTable("DbEntities")
                .AddColumn("DbEntityId", ColumnType.Int64, false)
                .AddColumn("DbName", ColumnType.Int64, false)
                .AddColumn("TableName", c =>
                {
                    c.DataLength = 150;
                    c.Type = ColumnType.VarChar;
                    c.AllowNull = false;
                })
                .SetPrimaryKey("DbEntityId");
        }

        /// <summary>
        /// ClientTypes holds only its identity key; no other column is defined for it here.
        /// </summary>
        private void CreateClientTypesTable()
        {
            ApplyStatements.CreateTable("ClientTypes")
                .AddIdentityColumn("ClientTypeId");
        }

        /// <summary>
        /// Each task names one operation through OperationId, which must match an existing
        /// Operations.OperationId because of the foreign key.
        /// </summary>
        private void CreateTasksTable()
        {
            ApplyStatements.CreateTable("Tasks")
                .AddIdentityColumn("TaskId")
                .AddColumn("OperationId", ColumnType.Int64, false)
                .AddColumn("Name", c => c.Type = ColumnType.String)
                .AddForeignKey("Operations", fk => fk
                    .AddColumn("OperationId")
                    .AddForeignColumn("OperationId")
                );
        }

        /// <summary>
        /// OperationId is a plain primary key rather than an identity, which is why InsertOperation
        /// writes the id taken from the built-in Operation instances.
        /// </summary>
        private void CreateOperationsTable()
        {
            ApplyStatements.CreateTable("Operations")
                .AddColumn("OperationId", ColumnType.Int64, false)
                .AddColumn("OperationName", c => c.Type = ColumnType.String)
                .AddColumn("Description", c =>
                {
                    c.Type = ColumnType.String;
                    c.AllowNull = true;
                })
                .SetPrimaryKey("OperationId");
        }

        /// <summary>
        /// Also keyed by an explicit id rather than an identity; ArgumentName is non-null and
        /// limited to 150, and each argument belongs to one operation via the foreign key.
        /// </summary>
        private void CreateOperationArgumentsTable()
        {
            ApplyStatements.CreateTable("OperationArguments")
                .AddColumn("OperationArgumentId", ColumnType.Int64, false)
                .AddColumn("OperationId", ColumnType.Int64, false)
                .AddColumn("ArgumentName", c =>
                {
                    c.DataLength = 150;
                    c.Type = ColumnType.VarChar;
                    c.AllowNull = false;
                })
                .AddColumn("ArgumentType", c => c.Type = ColumnType.String)
                .SetPrimaryKey("OperationArgumentId")
                .AddForeignKey("Operations", fk => fk
                    .AddColumn("OperationId")
                    .AddForeignColumn("OperationId")
                );
        }

        /// <summary>
        /// Stores one value per argument per task: the unique index on (OperationArgumentId,
        /// TaskId) rejects, for example, a second row for argument 3 and task 7. Value may be null.
        /// </summary>
        private void CreateOperationArgumentValuesTable()
        {
            ApplyStatements.CreateTable("OperationArgumentValues")
                .AddIdentityColumn("OperationArgumentValueId")
                .AddColumn("OperationArgumentId", ColumnType.Int64, false)
                .AddColumn("TaskId", ColumnType.Int64, false)
                .AddColumn("Value", c =>
                {
                    c.Type = ColumnType.String;
                    c.AllowNull = true;
                })
                .AddForeignKey("OperationArguments", fk => fk
                    .AddColumn("OperationArgumentId")
                    .AddForeignColumn("OperationArgumentId")
                )
                .AddForeignKey("Tasks", fk => fk
                    .AddColumn("TaskId")
                    .AddForeignColumn("TaskId")
                )
                .AddUniqueIndex("OperationArgument", ix => ix
                    .AddColumn("OperationArgumentId")
                    .AddColumn("TaskId")
                );
        }

        /// <summary>
        /// Each schedule points at one task through TaskId; Name, Period and NextStartTime are all
        /// stored as Int64.
        /// </summary>
        private void CreateJobSchedulesTable()
        {
            ApplyStatements.CreateTable("JobSchedules")
                .AddIdentityColumn("JobScheduleId")
                .AddColumn("TaskId", ColumnType.Int64, false)
                .AddColumn("Name", ColumnType.Int64, false)
                .AddColumn("Period", ColumnType.Int64, false)
                .AddColumn("NextStartTime", ColumnType.Int64, false)
                .AddForeignKey("Tasks", fk => fk
                    .AddColumn("TaskId")
                    .AddForeignColumn("TaskId")
                );
        }

        /// <summary>
        /// Jobs records only its identity and a TaskId; no foreign key is declared on TaskId here,
        /// while HostJobs and JobActivities declare keys pointing at JobId.
        /// </summary>
        private void CreateJobsTable()
        {
            ApplyStatements.CreateTable("Jobs")
                .AddIdentityColumn("JobId")
                .AddColumn("TaskId", ColumnType.Int64, false);
        }

        /// <summary>
        /// Activities link through Head, a nullable foreign key back to JobActivityId in the same
        /// table, so one activity can name another as its head. The unique index over (State, Head,
        /// JobId) allows each combination once, e.g. job 5 can hold state 2 with head 10 only in
        /// one row.
        /// </summary>
        private void CreateJobActivitiesTable()
        {
            ApplyStatements.CreateTable("JobActivities")
                .AddIdentityColumn("JobActivityId")
                .AddColumn("Head", c => c.AllowNull = true)
                .AddColumn("JobId", ColumnType.Int64, false)
                .AddColumn("State", ColumnType.Int64, false)
                .AddColumn("Time", c => c.Type = ColumnType.String)
                .AddForeignKey("JobActivities", fk => fk
                    .AddColumn("Head")
                    .AddForeignColumn("JobActivityId")
                )
                .AddForeignKey("Jobs", fk => fk
                    .AddColumn("JobId")
                    .AddForeignColumn("JobId")
                )
                .AddUniqueIndex("JobActivities", ix => ix
                    .AddColumn("State")
                    .AddColumn("Head")
                    .AddColumn("JobId")
                );
        }

        /// <summary>
        /// Same shape as JobActivities without the Head link and unique index: each row records a
        /// State and a string Time for one HostJobs row.
        /// </summary>
        private void CreateHostJobActivitiesTable()
        {
            ApplyStatements.CreateTable("HostJobActivities")
                .AddIdentityColumn("HostJobActivityId")
                .AddColumn("HostJobId", ColumnType.Int64, false)
                .AddColumn("State", ColumnType.Int64, false)
                .AddColumn("Time", c => c.Type = ColumnType.String)
                .AddForeignKey("HostJobs", fk => fk
                    .AddColumn("HostJobId")
                    .AddForeignColumn("HostJobId")
                );
        }

        /// <summary>
        /// OperationStepId is an explicit primary key, filled by InitOperationSteps; the unique
        /// index lets each ActionId appear at most once per operation, e.g. action 4 can be a step
        /// of operation 1 and of operation 2, but only once in each.
        /// </summary>
        private void CreateOperationStepsTable()
        {
            ApplyStatements.CreateTable("OperationSteps")
                .AddColumn("OperationStepId", ColumnType.Int64, false)
                .AddColumn("OperationId", ColumnType.Int64, false)
                .AddColumn("ActionId", ColumnType.Int64, false)
                .AddForeignKey("Operations", fk => fk
                    .AddColumn("OperationId")
                    .AddForeignColumn("OperationId")
                )
                .AddUniqueIndex("OperationAction", ix => ix
                    .AddColumn("OperationId")
                    .AddColumn("ActionId")
                )
                .SetPrimaryKey("OperationStepId");
        }

        /// <summary>
        /// A host job ties one job to one computer; the unique index on (JobId, ComputerId) keeps a
        /// computer from getting the same job twice.
        /// </summary>
        private void CreateHostJobsTable()
        {
            ApplyStatements.CreateTable("HostJobs")
                .AddIdentityColumn("HostJobId")
                .AddColumn("JobId", ColumnType.Int64, false)
                .AddColumn("ComputerId", ColumnType.Int64, false)
                .AddForeignKey("Jobs", fk => fk
                    .AddColumn("JobId")
                    .AddForeignColumn("JobId")
                )
                .AddForeignKey("Computers", fk => fk
                    .AddColumn("ComputerId")
                    .AddForeignColumn("ComputerId")
                )
                .AddUniqueIndex("HostJobs", ix => ix
                    .AddColumn("JobId")
                    .AddColumn("ComputerId")
                );
        }

        /// <summary>
        /// Each row records which operation step ran for which host job, with Time kept as a
        /// string; outputs and results point back at HostJobActionId.
        /// </summary>
        private void CreateHostJobActionsTable()
        {
            ApplyStatements.CreateTable("HostJobActions")
                .AddIdentityColumn("HostJobActionId")
                .AddColumn("HostJobId", ColumnType.Int64, false)
                .AddColumn("OperationStepId", ColumnType.Int64, false)
                .AddColumn("Time", c => c.Type = ColumnType.String)
                .AddForeignKey("HostJobs", fk => fk
                    .AddColumn("HostJobId")
                    .AddForeignColumn("HostJobId")
                )
                .AddForeignKey("OperationSteps", fk => fk
                    .AddColumn("OperationStepId")
                    .AddForeignColumn("OperationStepId")
                );
        }

        /// <summary>
        /// Users are unique on the (Name, HostName, Domain) triple, so the same name may repeat
        /// under a different host or domain; HostName and Domain may be null.
        /// </summary>
        private void CreateUsersTable()
        {
            ApplyStatements.CreateTable("Users")
                .AddIdentityColumn("UserId")
                .AddColumn("Name", c => c.Type = ColumnType.String)
                .AddColumn("HostName", c =>
                {
                    c.Type = ColumnType.String;
                    c.AllowNull = true;
                })
                .AddColumn("Domain", c =>
                {
                    c.Type = ColumnType.String;
                    c.AllowNull = true;
                })
                .AddColumn("PolicyDefinition", ColumnType.Int64, false)
                .AddUniqueIndex("NameDomainHost", ix => ix
                    .AddColumn("Name")
                    .AddColumn("HostName")
                    .AddColumn("Domain")
                );
        }

        /// <summary>
        /// Groups form a tree through ParentUserGroupId, a nullable self-reference to UserGroupId;
        /// ParentGroupPosition is a separate nullable number with no constraint here. Uniqueness
        /// uses the same triple as Users.
        /// </summary>
        private void CreateUserGroupsTable()
        {
            ApplyStatements.CreateTable("UserGroups")
                .AddIdentityColumn("UserGroupId")
                .AddColumn("ParentUserGroupId", c =>
                {
                    c.AllowNull = true;
                    c.Type = ColumnType.Int64;
                })
                .AddColumn("ParentGroupPosition", c =>
                {
                    c.AllowNull = true;
                    c.Type = ColumnType.Int64;
                })
                .AddColumn("Name", c => c.Type = ColumnType.String)
                .AddColumn("HostName", c =>
                {
                    c.Type = ColumnType.String;
                    c.AllowNull = true;
                })
                .AddColumn("Domain", c =>
                {
                    c.Type = ColumnType.String;
                    c.AllowNull = true;
                })
                .AddUniqueIndex("NameDomainHost", ix => ix
                    .AddColumn("Name")
                    .AddColumn("HostName")
                    .AddColumn("Domain")
                )
                .AddForeignKey("UserGroups", fk => fk
                    .AddColumn("ParentUserGroupId")
                    .AddForeignColumn("UserGroupId"));
        }

        /// <summary>
        /// Many-to-many link between users and groups; the unique index allows each user in a given
        /// group once.
        /// </summary>
        private void CreateUserInGroupsTable()
        {
            ApplyStatements.CreateTable("UserInGroups")
                .AddIdentityColumn("UserInGroupId")
                .AddColumn("UserGroupId", ColumnType.Int64, false)
                .AddColumn("UserId", ColumnType.Int64, false)
                .AddForeignKey("UserGroups", fk => fk
                    .AddColumn("UserGroupId")
                    .AddForeignColumn("UserGroupId")
                )
                .AddForeignKey("Users", fk => fk
                    .AddColumn("UserId")
                    .AddForeignColumn("UserId")
                )
                .AddUniqueIndex("UserUserGroup", ix => ix
                    .AddColumn("UserId")
                    .AddColumn("UserGroupId")
                );
        }

        /// <summary>
        /// Rule type names are unique on their own.
        /// </summary>
        private void CreateRuleTypesTable()
        {
            ApplyStatements.CreateTable("RuleTypes")
                .AddIdentityColumn("RuleTypeId")
                .AddColumn("Name", c => c.Type = ColumnType.String)
                .AddUniqueIndex("Name", ix => ix
                    .AddColumn("Name")
                );
        }

        /// <summary>
        /// Rule names need only be unique within one rule type, since the index spans Name and
        /// RuleTypeId.
        /// </summary>
        private void CreateRulesTable()
        {
            ApplyStatements.CreateTable("Rules")
                .AddIdentityColumn("RuleId")
                .AddColumn("Name", c => c.Type = ColumnType.String)
                .AddColumn("RuleTypeId", ColumnType.Int64, false)
                .AddForeignKey("RuleTypes", fk => fk
                    .AddColumn("RuleTypeId")
                    .AddForeignColumn("RuleTypeId")
                )
                .AddUniqueIndex("NameRuleType", ix => ix
                    .AddColumn("Name")
                    .AddColumn("RuleTypeId")
                );
        }

        /// <summary>
        /// Per-user setting for a rule; Allowed is a nullable Int64, and the unique index allows
        /// one row per user and rule.
        /// </summary>
        private void CreateUserPoliciesTable()
        {
            ApplyStatements.CreateTable("UserPolicies")
                .AddIdentityColumn("UserPolicyId")
                .AddColumn("RuleId", ColumnType.Int64, false)
                .AddColumn("UserId", ColumnType.Int64, false)
                .AddColumn("Allowed", c =>
                {
                    c.Type = ColumnType.Int64;
                    c.AllowNull = true;
                })
                .AddForeignKey("Users", fk => fk
                    .AddColumn("UserId")
                    .AddForeignColumn("UserId")
                )
                .AddForeignKey("Rules", fk => fk
                    .AddColumn("RuleId")
                    .AddForeignColumn("RuleId")
                )
                .AddUniqueIndex("UserRule", ix => ix
                    .AddColumn("UserId")
                    .AddColumn("RuleId")
                );
        }

        /// <summary>
        /// Group counterpart of UserPolicies, with the same nullable Allowed column and one row per
        /// group and rule.
        /// </summary>
        private void CreateUserGroupPoliciesTable()
        {
            ApplyStatements.CreateTable("UserGroupPolicies")
                .AddIdentityColumn("UserGroupPolicyId")
                .AddColumn("RuleId", ColumnType.Int64, false)
                .AddColumn("UserGroupId", ColumnType.Int64, false)
                .AddColumn("Allowed", c =>
                {
                    c.Type = ColumnType.Int64;
                    c.AllowNull = true;
                })
                .AddForeignKey("UserGroups", fk => fk
                    .AddColumn("UserGroupId")
                    .AddForeignColumn("UserGroupId")
                )
                .AddForeignKey("Rules", fk => fk
                    .AddColumn("RuleId")
                    .AddForeignColumn("RuleId")
                )
                .AddUniqueIndex("UserGroupRule", ix => ix
                    .AddColumn("UserGroupId")
                    .AddColumn("RuleId")
                );
        }

        /// <summary>
        /// Computers are unique on HostName together with a nullable Domain.
        /// </summary>
        private void CreateComputerTable()
        {
            ApplyStatements.CreateTable("Computers")
                .AddIdentityColumn("ComputerId")
                .AddColumn("HostName", c => c.Type = ColumnType.String)
                .AddColumn("Domain", c =>
                {
                    c.Type = ColumnType.String;
                    c.AllowNull = true;
                })
                .AddUniqueIndex("DomainHostName", ix => ix
                    .AddColumn("HostName")
                    .AddColumn("Domain")
                );
        }

        /// <summary>
        /// Computer groups nest through a nullable self-reference like UserGroups, but here Name
        /// alone is unique, so two groups cannot share a name even under different parents.
        /// </summary>
        private void CreateComputerGroupTable()
        {
            ApplyStatements.CreateTable("ComputerGroups")
                .AddIdentityColumn("ComputerGroupId")
                .AddColumn("ParentComputerGroupId", c =>
                {
                    c.AllowNull = true;
                    c.Type = ColumnType.Int64;
                })
                .AddColumn("ParentGroupPosition", c =>
                {
                    c.AllowNull = true;
                    c.Type = ColumnType.Int64;
                })
                .AddColumn("Name", c => c.Type = ColumnType.String)
                .AddUniqueIndex("Name", ix => ix
                    .AddColumn("Name")
                )
                .AddForeignKey("ComputerGroups", fk => fk
                    .AddColumn("ParentComputerGroupId")
                    .AddForeignColumn("ComputerGroupId")
                );
        }

        /// <summary>
        /// Links computers to groups; the unique index allows each computer once per group.
        /// </summary>
        private void CreateComputerInGroupTable()
        {
            ApplyStatements.CreateTable("ComputerInGroups")
                .AddIdentityColumn("ComputerInGroupId")
                .AddColumn("ComputerGroupId", ColumnType.Int64, false)
                .AddColumn("ComputerId", ColumnType.Int64, false)
                .AddForeignKey("ComputerGroups", fk => fk
                    .AddColumn("ComputerGroupId")
                    .AddForeignColumn("ComputerGroupId")
                )
                .AddForeignKey("Computers", fk => fk
                    .AddColumn("ComputerId")
                    .AddForeignColumn("ComputerId")
                )
                .AddUniqueIndex("ComputerComputerGroup", ix => ix
                    .AddColumn("ComputerGroupId")
                    .AddColumn("ComputerId")
                );
        }

        /// <summary>
        /// Assigns single computers to tasks, at most once per computer and task pair.
        /// </summary>
        private void CreateTaskComputerTable()
        {
            ApplyStatements.CreateTable("TaskComputers")
                .AddIdentityColumn("TaskComputerId")
                .AddColumn("ComputerId", ColumnType.Int64, false)
                .AddColumn("TaskId", ColumnType.Int64, false)
                .AddForeignKey("Tasks", fk => fk
                    .AddColumn("TaskId")
                    .AddForeignColumn("TaskId")
                )
                .AddForeignKey("Computers", fk => fk
                    .AddColumn("ComputerId")
                    .AddForeignColumn("ComputerId")
                )
                .AddUniqueIndex("TaskComputer", ix => ix
                    .AddColumn("ComputerId")
                    .AddColumn("TaskId")
                );
        }

        /// <summary>
        /// Assigns computer groups to tasks through foreign keys to Tasks and ComputerGroups.
        /// </summary>
        private void CreateTaskComputerGroupTable()
        {
            // The unique index pairs the identity column with TaskId, which makes every row
            // distinct.
            ApplyStatements.CreateTable("TaskComputerGroups")
                .AddIdentityColumn("TaskComputerGroupId")
                .AddColumn("ComputerGroupId", ColumnType.Int64, false)
                .AddColumn("TaskId", ColumnType.Int64, false)
                .AddForeignKey("Tasks", fk => fk
                    .AddColumn("TaskId")
                    .AddForeignColumn("TaskId")
                )
                .AddForeignKey("ComputerGroups", fk => fk
                    .AddColumn("ComputerGroupId")
                    .AddForeignColumn("ComputerGroupId")
                )
                .AddUniqueIndex("TaskComputerGroup", ix => ix
                    .AddColumn("TaskComputerGroupId")
                    .AddColumn("TaskId")
                );
        }

        /// <summary>
        /// Holds name/value outputs of a host job action; with no unique index, one action can hold
        /// several outputs with the same name.
        /// </summary>
        private void CreateHostJobActionOutputsTable()
        {
            ApplyStatements.CreateTable("HostJobActionOutputs")
                .AddIdentityColumn("HostJobActionOutputId")
                .AddColumn("HostJobActionId", ColumnType.Int64, false)
                .AddColumn("Name", c => c.Type = ColumnType.String)
                .AddColumn("Value", c => c.Type = ColumnType.String)
                .AddForeignKey("HostJobActions", fk => fk
                    .AddColumn("HostJobActionId")
                    .AddForeignColumn("HostJobActionId")
                );
        }

        /// <summary>
        /// Each result row stores an Int64 Result and a string Time for one action; several rows
        /// per action are allowed.
        /// </summary>
        private void CreateHostJobActionResultsTable()
        {
            ApplyStatements.CreateTable("HostJobActionResults")
                .AddIdentityColumn("HostJobActionResultId")
                .AddColumn("HostJobActionId", ColumnType.Int64, false)
                .AddColumn("Time", c => c.Type = ColumnType.String)
                .AddColumn("Result", ColumnType.Int64, false)
                .AddForeignKey("HostJobActions", fk => fk
                    .AddColumn("HostJobActionId")
                    .AddForeignColumn("HostJobActionId")
                );
        }

        /// <summary>
        /// Copies the four fields of the given argument, id included, into the member initializer
        /// that BLToolkit's Table.Insert turns into an INSERT; since OperationArgumentId is not an
        /// identity column, the supplied id is what gets stored.
        /// </summary>
        private static void InsertOperationArguments(Table<OperationArgument> table, OperationArgument argument)
        {
            table
                .Insert(() => new OperationArgument
                {
                    OperationArgumentId = argument.OperationArgumentId,
                    OperationId = argument.OperationId,
                    ArgumentName = argument.ArgumentName,
                    ArgumentType = argument.ArgumentType
                });
        }

        /// <summary>
        /// Same pattern for Operations: OperationId, Description and OperationName are copied from
        /// the built-in instance, so the stored key matches the id that arguments and steps use as
        /// their OperationId.
        /// </summary>
        private static void InsertOperation(Table<Operation> table, Operation operation)
        {
            table
                .Insert(() => new Operation
                {
                    OperationId = operation.OperationId,
                    Description = operation.Description,
                    OperationName = operation.OperationName
                });
        }

        /// <summary>
        /// Reseeds built-in lookup data. Each table is cleared with a Delete whose predicate keeps
        /// rows with an id of zero or below, then refilled from static instances, so rows with
        /// positive ids are replaced rather than added to.
        /// </summary>
        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            // Operations are inserted before the arguments and steps below, which carry
            // OperationId foreign keys to them.
            var operationTable = dbManager.GetTable<Operation>();
            operationTable.Delete(operation => operation.OperationId > 0);
            InsertOperation(operationTable, Operation.Deploy);
            InsertOperation(operationTable, Operation.Scan);
            InsertOperation(operationTable, Operation.Update);
            InsertOperation(operationTable, Operation.Uninstall);

            // Arguments are deleted by OperationId rather than by their own id, so any argument
            // attached to a positive operation id is removed.
            var operationArgumentTable = dbManager.GetTable<OperationArgument>();
            operationArgumentTable.Delete(operationArgument => operationArgument.OperationId > 0);
            InsertOperationArguments(operationArgumentTable, OperationArgument.Scan.Alert);
            InsertOperationArguments(operationArgumentTable, OperationArgument.Scan.ExcludeList);
            InsertOperationArguments(operationArgumentTable, OperationArgument.Scan.IncludeList);
            InsertOperationArguments(operationArgumentTable, OperationArgument.Scan.ScanSettings);
            // This argument belongs to the scan operation but keeps the default OperationArgumentId.
            InsertOperationArguments(operationArgumentTable,
                new OperationArgument { OperationId = Operation.Scan.OperationId, ArgumentName = "ScanType", ArgumentType = "ScanType" });
            InsertOperationArguments(operationArgumentTable, OperationArgument.Update.Help);
            InsertOperationArguments(operationArgumentTable, OperationArgument.Update.Languages);
            InsertOperationArguments(operationArgumentTable, OperationArgument.Update.Url);

            // Rule types go in before Rules because each rule's RuleTypeId must match an existing
            // row.
            var ruleTypeTable = dbManager.GetTable<RuleType>();
            ruleTypeTable.Delete(ruleType => ruleType.RuleTypeId > 0);
            // These calls pass the built-in instance itself to Insert rather than an initializer
            // lambda.
            ruleTypeTable.Insert(RuleType.ExecutionRights);
            ruleTypeTable.Insert(RuleType.DetectionHandling);
            ruleTypeTable.Insert(RuleType.ProtectionComponents);
            ruleTypeTable.Insert(RuleType.AntiMalwareSettings);

            var ruleTable = dbManager.GetTable<Rule>();
            ruleTable.Delete(rule => rule.RuleId > 0);
            ruleTable.Insert(Rule.ApplicationRules);
            ruleTable.Insert(Rule.AutoUpdateAMWS);
            ruleTable.Insert(Rule.BehaviorBlocker);
            ruleTable.Insert(Rule.CloseGuard);
            ruleTable.Insert(Rule.CommandLineScanner);
            ruleTable.Insert(Rule.Delete);
            ruleTable.Insert(Rule.FileGuard);
            ruleTable.Insert(Rule.GuardSettings);
            ruleTable.Insert(Rule.HostRules);
            ruleTable.Insert(Rule.Licensing);
            ruleTable.Insert(Rule.Quarantine);
            ruleTable.Insert(Rule.QuarantineObjects);
            ruleTable.Insert(Rule.ScheduledScansAMWS);
            ruleTable.Insert(Rule.SecurityStatus);
            ruleTable.Insert(Rule.SurfProtection);

            // Steps come last since OperationSteps references Operations; these calls add each
            // operation's steps without deleting existing ones.
            InitOperationSteps(dbManager, Operation.Deploy);
            InitOperationSteps(dbManager, Operation.Scan);
            InitOperationSteps(dbManager, Operation.Uninstall);
            InitOperationSteps(dbManager, Operation.Update);
        }

        /// <summary>
        /// Inserts every step that OperationStepContainer returns for the operation, one INSERT per
        /// step in list order; an empty list inserts nothing.
        /// </summary>
        private static void InitOperationSteps(IDbManager dbManager, Operation operation)
        {
            var operationStepTable = dbManager.GetTable<OperationStep>();
            List<OperationStep> steps = OperationStepContainer.GetOperationSteps(operation);
            int length = steps.Count;
            for (int i = 0; i < length; i++)
            {
                // step is declared inside the loop, so each insert expression reads that
                // iteration's step, and Insert runs before the next iteration starts.
                var step = steps[i];
                operationStepTable.Insert(() => new OperationStep
                {
                    ActionId = step.ActionId,
                    OperationStepId = step.OperationStepId,
                    OperationId = step.OperationId
                });
            }
        }
    }
}
