using System;
using System.Globalization;
using BranoMex.Contracts.Dal;
using static BranoMex.Contracts.Server.DefaultConfigs;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    internal sealed class BetaConfigurations : ConfigMigrationPoint
    {
        public BetaConfigurations() : base(new MigrationPointVersion(DbName.Config, "0.3.3.2", "Beta - configuration updates"))
        { }

        protected override void DoActionBeforeMigration()
        {
            // ConfigEntries is dropped and not recreated; from this point on, settings are stored
            // in the two tables created below.
            ApplyStatements.DropTable("ConfigEntries");
            ApplyStatements.DropTable("EnterpriseUserConfigs");
            ApplyStatements.DropTable("ApplicationConfig");

            // The identity column supplies each row's key, which is why none of the insert lambdas
            // below set EnterpriseUserConfigEntryId or ApplicationConfigEntryId.
            ApplyStatements.CreateTable("EnterpriseUserConfigs").AddIdentityColumn("EnterpriseUserConfigEntryId")
                .AddColumn("EnterpriseUserId", SqlQuery.Statements.ColumnType.Integer, false)
                .AddColumn("EntryTypeId", SqlQuery.Statements.ColumnType.Integer, false)
                .AddColumn("Name", c => c.Type = SqlQuery.Statements.ColumnType.Text)
                .AddColumn("EntryValue", c => c.Type = SqlQuery.Statements.ColumnType.Text)
                .AddColumn("Modified", c => c.Type = SqlQuery.Statements.ColumnType.Text);

            ApplyStatements.CreateTable("ApplicationConfig").AddIdentityColumn("ApplicationConfigEntryId")
                .AddColumn("EntryTypeId", SqlQuery.Statements.ColumnType.Integer, false)
                .AddColumn("Name", c => c.Type = SqlQuery.Statements.ColumnType.Text)
                .AddColumn("EntryValue", c => c.Type = SqlQuery.Statements.ColumnType.Text)
                .AddColumn("Modified", c => c.Type = SqlQuery.Statements.ColumnType.Text);
        }

        private static void AddDefaultConfig(IDbManager dbManager, EnterpriseUserConfigEntry config)
        {
            // Without an explicit time, the entry is stamped with the current local time.
            AddDefaultConfig(dbManager, config, DateTime.Now);
        }
        private static void AddDefaultConfig(IDbManager dbManager, EnterpriseUserConfigEntry config, DateTime modified)
        {
            // The login is upper-cased before it is compared with UpperCasedLogin, so "admin"
            // matches a row whose stored value is "ADMIN"; the query runs on every call, so each
            // user entry repeats this lookup.
            string name = "admin".ToUpper();
            long id = dbManager.FirstOrDefault<EnterpriseUser>(_ => _.UpperCasedLogin == name).EnterpriseUserId;
            dbManager.AddItemWithIdentity(() => new EnterpriseUserConfigEntry
            {
                Name = config.Name,
                EntryValue = config.EntryValue,
                Modified = modified,
                EntryTypeId = config.EntryTypeId,
                EnterpriseUserId = id
            });
        }

        /// <summary>
        /// Application entries have no owning user and always get the current time; no overload
        /// accepts an explicit Modified value.
        /// </summary>
        private static void AddDefaultConfig(IDbManager dbManager, ApplicationConfigEntry config)
        {
            dbManager.AddItemWithIdentity(() => new ApplicationConfigEntry
            {
                Name = config.Name,
                EntryValue = config.EntryValue,
                Modified = DateTime.Now,
                EntryTypeId = config.EntryTypeId,
            });
        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            // Both tables are emptied first, so a repeated run leaves only the seeds below rather
            // than duplicates.
            dbManager.Delete<EnterpriseUserConfigEntry>(_ => true);
            dbManager.Delete<ApplicationConfigEntry>(_ => true);

            AddDefaultConfig(dbManager, ApplicationConfigEntry.Smtp.UserName);
            AddDefaultConfig(dbManager, ApplicationConfigEntry.Smtp.Password);
            AddDefaultConfig(dbManager, ApplicationConfigEntry.Smtp.ServerAddress);
            AddDefaultConfig(dbManager, ApplicationConfigEntry.Smtp.Port);
            AddDefaultConfig(dbManager, ApplicationConfigEntry.Smtp.MessageContentType);
            AddDefaultConfig(dbManager, ApplicationConfigEntry.Smtp.MessageEncoding);
            AddDefaultConfig(dbManager, ApplicationConfig.Smtp.FromDisplayName);
            AddDefaultConfig(dbManager, ApplicationConfigEntry.Smtp.FromEmailAddress);

            // As in Alpha, this password entry alone is stamped with DateTime.MinValue rather than
            // the current time.
            AddDefaultConfig(dbManager, EnterpriseUserConfigEntry.System.Password, DateTime.MinValue);
            AddDefaultConfig(dbManager, EnterpriseUserConfigEntry.System.EMail);
            AddDefaultConfig(dbManager, EnterpriseUserConfigEntry.System.PasswordExpireTimeout);
            
            AddDefaultConfig(dbManager, EnterpriseUserConfigEntry.System.Language);
            AddDefaultConfig(dbManager, EnterpriseUserConfigEntry.System.UseActiveDirectory);

            AddDefaultConfig(dbManager, EnterpriseUserConfigEntry.Scan.ExcludeList);
            AddDefaultConfig(dbManager, EnterpriseUserConfigEntry.Scan.IncludeList);
            // This entry is built inline instead of from a predefined template; true.ToString with
            // the invariant culture stores the text "True" whatever the machine's culture.
            AddDefaultConfig(dbManager, new EnterpriseUserConfigEntry
            {
                EntryTypeId = 4097,
                Name = "Gui.RunStartUpGui",
                EntryValue = true.ToString(CultureInfo.InvariantCulture)
            });
            // The first-run flag starts in the user config; BetaLoginFirstRunNotification moves it
            // to the application config.
            AddDefaultConfig(dbManager, new EnterpriseUserConfigEntry
            {
                EntryTypeId = ApplicationConfigEntry.Application.FirstRun.EntryTypeId,
                Name = ApplicationConfigEntry.Application.FirstRun.Name,
                EntryValue = true.ToString(CultureInfo.InvariantCulture)
            });

            AddDefaultConfig(dbManager, ApplicationConfigEntry.System.LogDbSize);
            AddDefaultConfig(dbManager, ApplicationConfigEntry.System.DbBackupInterval);
            AddDefaultConfig(dbManager, ApplicationConfigEntry.System.KeepDbBackupDays);
        }
    }
}
