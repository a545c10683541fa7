using System;
using BranoMex.Contracts;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.SqlQuery.Statements;
using BLToolkit.Data.Linq;

namespace BranoMex.Dal.DbVersions.Config
{
    using Config = BranoMex.Entities.Obsolete.Config;

    internal sealed class BetaWizardSupport : ConfigMigrationPoint
    {
        #region Construction

        public BetaWizardSupport()
            : base(new MigrationPointVersion(DbName.Config, "0.3.3.1", "Beta - wizard support"))
        {
        }

        #endregion

        #region Overrides of ConfigMigrationPoint

        protected override void DoActionBeforeMigration()
        {
            // The table is dropped and recreated rather than altered, so any rows it held are
            // lost.
            ApplyStatements.DropTable("EnterpriseUsers");
            ApplyStatements.CreateTable("EnterpriseUsers")
                .AddIdentityColumn("EnterpriseUserId")
                .AddColumn("Login", c => c.Type = ColumnType.VarChar)
                .AddColumn("UpperCasedLogin", c => c.Type = ColumnType.VarChar);

            ApplyStatements.AlterTable("ConfigEntries", c =>
            {
                c.AddColumn("ConfigId");
                c.AddColumn("Name", r => r.Type = ColumnType.VarChar);
                c.AddColumn("Value", t => t.Type = ColumnType.VarChar);
                c.AddColumn("Modified", x => x.Type = ColumnType.VarChar);
                // Existing rows receive -1 as their EnterpriseUserId until InitDefaults reassigns
                // them; the default is passed as the string "-1".
                c.AddColumn("EnterpriseUserId", defaultValue: (-1L).ToString());
            });
        }

        #endregion

        #region Methods

        /// <summary>
        /// Overload that stamps Modified with the current local time.
        /// </summary>
        private static void AddDefaultConfig(Table<Config> dbConfig, Config config)
        {
            AddDefaultConfig(dbConfig, config, DateTime.Now);
        }

        private static void AddDefaultConfig(Table<Config> dbConfig, Config config, DateTime modified)
        {
            // The EnterpriseUserId of 1 written here is replaced by the Update in InitDefaults,
            // which runs afterwards over every row.
            dbConfig.Insert(() => new Config
            {
                ConfigId = config.ConfigId,
                Value = config.Value,
                Name = config.Name,
                Modified = modified,
                EnterpriseUserId = 1
            });
        }

        #endregion

        #region Overrides of ConfigMigrationPoint

        protected override void InitDefaults(IDbManager dbManager)
        {
            var config = dbManager.GetTable<Config>();
            AddDefaultConfig(config, Config.System.UseActiveDirectory);

            // The return value is stored as EnterpriseUserId below, so every config row then
            // references this newly added user.
            var enterpriseUser = dbManager.AddItemWithIdentity(() => new EnterpriseUser
                                                                             {
                                                                                 Login = Constants.DefaultLogin.Value,
                                                                                 UpperCasedLogin = Constants.DefaultLogin.Value.ToUpper()
                                                                             });

            // No filter is given, so all rows in the table are rewritten with their current values
            // and the new user's id, including the row just inserted.
            config.Update(c =>
                new Config
                {
                    ConfigId = c.ConfigId,
                    Modified = c.Modified,
                    Name = c.Name,
                    Value = c.Value,
                    EnterpriseUserId = enterpriseUser
                });

        }

        #endregion
    }
}
