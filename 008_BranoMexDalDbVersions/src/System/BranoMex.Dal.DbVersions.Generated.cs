namespace BranoMex.Dal.DbVersions.System
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Linq.Expressions;
    using global::System.Text;

    using global::BranoMex.Dal;
    using global::BranoMex.Dal.Migration;
    using global::BranoMex.Entities;
    using global::BranoMex.Entities.Db.System;
    using global::BranoMex.SqlQuery.Based;
    using global::BranoMex.SqlQuery.Constraints;
    using global::BranoMex.SqlQuery.Statements;
    using global::BranoMex.SqlQuery.Utils;
    using global::BLToolkit.Data;
    using global::BLToolkit.Data.Linq;
    using global::BLToolkit.DataAccess;
    using global::BLToolkit.Mapping;

    
    #region Migration Point - 1.0.7.0

    /// <summary>
    /// Add user group in user table
    /// </summary>
    internal sealed class Point_1_0_7_0_User_Add_UserGroup : global::BranoMex.Dal.Migration.MigrationPoint
    {

        /// <summary>
        /// The store of apply statements.
        /// </summary>
        private readonly global::BranoMex.SqlQuery.Statements.Statements _applyStatements;

        /// <summary>
        /// Initializes a new instance of the Point_1_0_7_0_User_Add_UserGroup class.
        /// </summary>
        public Point_1_0_7_0_User_Add_UserGroup()
            : base(new global::BranoMex.Dal.Migration.MigrationPointVersion(DbName.system, new[] { "1.0.7.0" }, "Add user group in user table"))
        {

            // The script store is filled once, here in the constructor, so it already holds the
            // Users alteration when the first apply action reads it through the lambda in
            // GetApplyActions.
            this._applyStatements = new global::BranoMex.SqlQuery.Statements.Statements();

            // AlterUsersTable appends to the store passed in; it returns nothing, so the field is
            // the only place the statements live.
            Point_1_0_7_0_User_Add_UserGroup.AlterUsersTable(this._applyStatements);
        }

        /// <summary>
        /// Gets verify actions for 'this' instance.
        /// </summary>
        /// <returns>
        /// The <see cref="IEnumerable{Func}"/>.
        /// </returns>
        protected override IEnumerable<Func<global::BranoMex.Contracts.Server.Dal.IDbManager, bool>> GetVerifyActions()
        {

            // There is one verify function: CheckDbVersion<DbVersion> is bound as a method group
            // to this instance, so the base check runs with this point's version descriptor.
            return new List<Func<global::BranoMex.Contracts.Server.Dal.IDbManager, bool>>()
                                                   {
                                                       base.CheckDbVersion<DbVersion>
                                                   };
        }

        /// <summary>
        /// Adds UserGroupId column to Users table
        /// </summary>
        /// <param name="statements">
        /// The statements.
        /// </param>
        private static void AlterUsersTable(Statements statements)
        {
            // The callback declares the whole column set of Users: UserId, Name, HostName, Domain,
            // PolicyDefinition, the NameDomainHost unique index and, last, UserGroupId. It is not
            // limited to the added column.
            statements.AlterTable(
                "Users",
                c =>
                {
                    c.AddIdentityColumn("UserId");

                    // No AllowNull is set for Name, unlike HostName and Domain below, so it keeps
                    // the builder's default.
                    c.AddColumn(
                        "Name",
                        r =>
                        { r.Type = ColumnType.NVarChar; });

                    c.AddColumn(
                        "HostName",
                        t =>
                        {
                            t.Type = ColumnType.NVarChar;
                            t.AllowNull = true;
                        });

                    c.AddColumn(
                        "Domain",
                        t =>
                        {
                            t.Type = ColumnType.NVarChar;
                            t.AllowNull = true;
                        });

                    // PolicyDefinition gets no configure callback, so its type and nullability are
                    // whatever AddColumn uses by default.
                    c.AddColumn("PolicyDefinition");

                    // The unique index spans Name, HostName and Domain together, so two rows clash
                    // only when all three values match.
                    c.AddUniqueIndex(
                        "NameDomainHost",
                        ix =>
                        {
                            ix.AddColumn("Name");
                            ix.AddColumn("HostName");
                            ix.AddColumn("Domain");
                        });

                    // UserGroupId is a nullable Int. SetSourceColumn receives null, and the
                    // default is passed as the text "-1", which is produced by (-1).ToString().
                    c.AddColumn(
                        "UserGroupId",
                        t =>
                        {
                            t.AllowNull = true;
                            t.Type = ColumnType.Int;
                        }).SetSourceColumn(null).SetDefaultValue((-1).ToString());
                });
        }

        /// <summary>
        /// Initializes built int entities.
        /// </summary>
        /// <param name="dbManager">
        /// The db manager.
        /// </param>
        public static void InitBuiltInEntities(global::BranoMex.Contracts.Server.Dal.IDbManager dbManager)
        {

            // User.Guest is handed to Insert as an expression. The row written is whatever that
            // expression builds.
            dbManager.GetTable<User>().Insert(User.Guest);
            
              // The same expression is compiled and invoked to get an in-memory User. Its UserId
              // is the value the expression sets, not an id read back from the inserted row, and
              // both the delete and the inserts below use it.
              User guest = User.Guest.Compile().Invoke();
            
                        // The SecurityStatus rule is built the same way. Only its GetId() is used,
                        // to pick which policy entry is allowed.
                        Rule rule = global::BranoMex.Entities.Db.System.Rule.SecurityStatus.Compile()
                                                                   .Invoke();
            List<PolicyEntry> policyEntries = new List<PolicyEntry>();
            // ToList loads every rule first, so the per-rule GetItem lookups inside the loop run
            // after that read has finished.
            foreach (global::BranoMex.Entities.Db.System.Rule itemRule in
                dbManager.GetItemList<global::BranoMex.Entities.Db.System.Rule>().ToList())
            {
                // Each rule's type is fetched by RuleTypeId so that the type name can be copied
                // into the entry.
                var realRule =
                dbManager.GetItem<RuleType>(r => r.RuleTypeId == itemRule.RuleTypeId);

                // Each entry starts as not allowed.
                PolicyEntry entry = new PolicyEntry()
                {
                    RuleName = itemRule.Name, 
                    RuleId = itemRule.RuleId,
                    RuleTypeId = itemRule.RuleTypeId,
                    RuleTypeName = realRule.Name,
                    Allowed = false,
                };

                // Only the rule whose id equals the SecurityStatus id is switched to allowed. For
                // example, rules 1, 2 and 3 with a SecurityStatus id of 2 give false, true, false.
                if (entry.RuleId == rule.GetId())
                {
                    entry.Allowed = true;
                }

                policyEntries.Add(entry);
            }

            
            // Every existing guest policy row is deleted before the inserts. If the inserts
            // succeed, the guest ends with one row per rule that was read.
            dbManager.Delete<UserPolicy>(userPolicy => userPolicy.UserId == guest.UserId);

            foreach (var entry in policyEntries)
            {
                // Each UserPolicy row copies RuleId and Allowed from its entry and takes UserId
                // from the guest. The identity value is left to AddItemWithIdentity.
                dbManager.AddItemWithIdentity<UserPolicy>(() => new UserPolicy()
                {
                    RuleId = entry.RuleId,
                    UserId = guest.UserId,
                    Allowed = entry.Allowed,
                });
            } 
        
        }

        /// <summary>
        /// Gets apply actions for 'this' instance.
        /// </summary>
        /// <returns>
        /// The <see cref="IEnumerable{Action}"/>.
        /// </returns>
        protected override IEnumerable<Action<global::BranoMex.Contracts.Server.Dal.IDbManager>> GetApplyActions()
        {
            // The order is the Users script, then the entity updates, then the version record. The
            // version is written only after the earlier two actions in the list.
            return new List<Action<global::BranoMex.Contracts.Server.Dal.IDbManager>>
                       {
                           // This action is a lambda because it has to reach the instance field;
                           // the other two are method groups.
                           dbManager => MigrationPoint.ExecuteScript(this._applyStatements, dbManager), 
                           MigrationPoint.UpdateDbEntities, 
                           base.WriteVersion<DbVersion>, 
                       };
        }

        #region Private Methods

        /// <summary>
        /// Add user group in user table.
        /// </summary>
        /// <param name="dbManager">
        /// The db manager.
        /// </param>
        private void ExecuteApplyStatements(global::BranoMex.Contracts.Server.Dal.IDbManager dbManager)
        {
            // Runs the same stored script as the first apply action.
            MigrationPoint.ExecuteScript(this._applyStatements, dbManager);
        }

       #endregion
    }

    #endregion

    #region Migration Point - 1.0.0.1

    /// <summary>
    /// Beta - updating list of scan opertion steps
    /// </summary>
    internal sealed class Point_1_0_0_1_ScanOperatationStepsUpdate : global::BranoMex.Dal.Migration.MigrationPoint
    {

        /// <summary>
        /// Initializes a new instance of the Point_1_0_0_1_ScanOperatationStepsUpdate class.
        /// </summary>
        public Point_1_0_0_1_ScanOperatationStepsUpdate()
            : base(new global::BranoMex.Dal.Migration.MigrationPointVersion(DbName.system, new[] { "1.0.0.1" }, "Beta - updating list of scan opertion steps"))
        {}

        #region Private Methods

        /// <summary>
        /// Replaces all operation steps with the built-in ones
        /// </summary>
        /// <param name="dbManager">
        /// The db manager.
        /// </param>
        private static void InitBuiltInEntities(global::BranoMex.Contracts.Server.Dal.IDbManager dbManager)
        {
            // The predicate step => true matches every row, so the table is emptied and afterwards
            // holds only the steps inserted below.
            dbManager.GetTable<OperationStep>().Delete(step => true);

            // Steps are inserted per operation in this order: Deploy, Scan, Uninstall, then
            // Update.
            InitOperationSteps(dbManager, Operation.Deploy);
            InitOperationSteps(dbManager, Operation.Scan);
            InitOperationSteps(dbManager, Operation.Uninstall);
            InitOperationSteps(dbManager, Operation.Update);
        }

        /// <summary>
        /// Init operation steps.
        /// </summary>
        /// <param name="dbManager">
        /// The db manager.
        /// </param>
        /// <param name="operation">
        /// The operation.
        /// </param>
        private static void InitOperationSteps(global::BranoMex.Contracts.Server.Dal.IDbManager dbManager, Operation operation)
        {
            // The table handle is fetched once per operation and reused for each insert in the
            // loop.
            Table<OperationStep> table = dbManager.GetTable<OperationStep>();

            // Each step supplied by the container becomes one row. ActionId, OperationStepId and
            // OperationId are all copied, so the step ids come from the container.
            foreach (OperationStep step in OperationStepContainer.GetOperationSteps(operation))
            {
                table.Insert(() => new OperationStep()
                {
                    ActionId = step.ActionId, 
                    OperationStepId = step.OperationStepId, 
                    OperationId = step.OperationId
                });
            }
        }

          #endregion
        
            
        #region Public Methods

        /// <summary>
        /// Gets verify actions for 'this' instance.
        /// </summary>
        /// <returns>
        /// The <see cref="IEnumerable{Func}"/>.
        /// </returns>
        protected override IEnumerable<Func<global::BranoMex.Contracts.Server.Dal.IDbManager, bool>> GetVerifyActions()
        {

            // There is one verify function, the base version check for this point's descriptor.
            return new List<Func<global::BranoMex.Contracts.Server.Dal.IDbManager, bool>>()
                                                   {
                                                       base.CheckDbVersion<DbVersion>
                                                   };
        }

        /// <summary>
        /// Gets apply actions for 'this' instance.
        /// </summary>
        /// <returns>
        /// The <see cref="IEnumerable{Action}"/>.
        /// </returns>
        protected override IEnumerable<Action<global::BranoMex.Contracts.Server.Dal.IDbManager>> GetApplyActions()
        {
            // No script runs here. UpdateDbEntities comes first, then the operation steps are
            // replaced, and WriteVersion is last.
            return new List<Action<global::BranoMex.Contracts.Server.Dal.IDbManager>>
                       {
                           MigrationPoint.UpdateDbEntities, 
                           Point_1_0_0_1_ScanOperatationStepsUpdate.InitBuiltInEntities,
                           base.WriteVersion<DbVersion>, 
                       };
        }

        #endregion
    }
    #endregion

    #region Migration Point - 1.0.1.0

    /// <summary>
    /// Beta - add EAMIndo table
    /// </summary>
    internal sealed class Point_1_0_1_0_EAMIfno : global::BranoMex.Dal.Migration.MigrationPoint
    {
        /// <summary>
        /// The store of apply statements.
        /// </summary>
        private global::BranoMex.SqlQuery.Statements.Statements _applyStatements;

        /// <summary>
        /// Initializes a new instance of the Point_1_0_1_0_EAMIfno class.
        /// </summary>
        public Point_1_0_1_0_EAMIfno()
            : base(new global::BranoMex.Dal.Migration.MigrationPointVersion(DbName.system, new[] { "1.0.1.0", "1.0.1.1", "1.0.1.2" }, "Beta - add EAMIndo table"))
        {
            this._applyStatements = new global::BranoMex.SqlQuery.Statements.Statements();
            // The drop is queued before the create, so the script first removes EAMInfoTable and
            // any rows in it, then builds the table again.
            this._applyStatements.DropTable("EAMInfoTable");

            // The create statements are appended after the drop; changing this order would put the
            // create before the drop in the script.
            Point_1_0_1_0_EAMIfno.CreateEAMInfoTable(this._applyStatements);
        }


        #region Public Methods

        /// <summary>
        /// Gets verify actions for 'this' instance.
        /// </summary>
        /// <returns>
        /// The <see cref="IEnumerable{Func}"/>.
        /// </returns>
        protected override IEnumerable<Func<global::BranoMex.Contracts.Server.Dal.IDbManager, bool>> GetVerifyActions()
        {
            // There is one verify function, the base version check.
            return
                new List<Func<global::BranoMex.Contracts.Server.Dal.IDbManager, bool>>()
                    {
                        base.CheckDbVersion<DbVersion>
                    };
        }

        /// <summary>
        /// Gets apply actions for 'this' instance.
        /// </summary>
        /// <returns>
        /// The <see cref="IEnumerable{Action}"/>.
        /// </returns>
        protected override IEnumerable<Action<global::BranoMex.Contracts.Server.Dal.IDbManager>> GetApplyActions()
        {
            // The drop-and-create script runs first, then UpdateDbEntities, then WriteVersion.
            return new List<Action<global::BranoMex.Contracts.Server.Dal.IDbManager>>
                       {
                           dbManager => MigrationPoint.ExecuteScript(this._applyStatements, dbManager), 
                           MigrationPoint.UpdateDbEntities, 
                           base.WriteVersion<DbVersion>, 
                       };
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Creates the EAMInfoTable table
        /// </summary>
        /// <param name="statements">
        /// The statements.
        /// </param>
        private static void CreateEAMInfoTable(Statements statements)
        {
            // EAMInfoId is the identity column. The status flags are Int columns, and Version,
            // LastMalwareDetection and LastScan are NVarChar. None of these columns sets AllowNull
            // here.
            statements.CreateTable("EAMInfoTable").AddIdentityColumn("EAMInfoId").AddColumn(
                    "ComputerId", c => { c.Type = (ColumnType.Int); })
                .AddColumn("EAMInstalled", c => { c.Type = (ColumnType.Int); })
                .AddColumn("Version", c => { c.Type = (ColumnType.NVarChar); })
                .AddColumn("UpToDate", c => { c.Type = (ColumnType.Int); })
                .AddColumn("LastMalwareDetection", c => { c.Type = (ColumnType.NVarChar); })
                .AddColumn("LastScan", c => { c.Type = (ColumnType.NVarChar); })
                .AddColumn("FileGuard", c => { c.Type = (ColumnType.Int); })
                .AddColumn("BehaviorBlocker", c => { c.Type = (ColumnType.Int); })
                .AddColumn("SurfProtection", c => { c.Type = (ColumnType.Int); })
                .AddColumn("AutomaticUpdates", c => { c.Type = (ColumnType.Int); })
                .AddForeignKey(
                    "Computers",
                    fk =>
                    {
                        // The foreign key ties the local ComputerId column to the ComputerId
                        // column of Computers.
                        fk.AddColumn("ComputerId");
                        fk.AddForeignColumn("ComputerId");
                    })
                ;
        }

        /// <summary>
        /// Executes the apply statements
        /// </summary>
        /// <param name="dbManager">
        /// The db manager.
        /// </param>
        private void ExecuteApplyStatements(global::BranoMex.Contracts.Server.Dal.IDbManager dbManager)
        {
            // Runs the same drop-and-create script as the first apply action.
            MigrationPoint.ExecuteScript(this._applyStatements, dbManager);
        }
        #endregion
    }
    #endregion
}
