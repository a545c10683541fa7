/*
 * Resets the configuration database's schema and default settings for the migration point at
 * version 0.2.0.7. DoActionBeforeMigration drops and recreates the DbVersion and ConfigEntries
 * tables. InitDefaults then empties the Config table and refills it by passing each predefined
 * Obsolete.Config template through AddDefaultConfig, which copies the template's id, name and
 * value into a new row and stamps it with a modification time.
 */
using System;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Obsolete;
using BLToolkit.Data.Linq;

namespace BranoMex.Dal.DbVersions.Config
{
    internal sealed class Alpha : ConfigMigrationPoint
    {
        /// <summary>
        /// The version string and label identify this point to the ConfigMigrationPoint base; Beta
        /// and BetaConfigurations register later versions under the same DbName.Config.
        /// </summary>
        public Alpha() : base(new MigrationPointVersion(DbName.Config, "0.2.0.7", "Alpha"))
        { }

        protected override void DoActionBeforeMigration()
        {
            // Each table is dropped before it is created, so the column layouts defined below
            // replace whatever layout an earlier schema had.
            ApplyStatements.DropTable("DbVersion");
            ApplyStatements.DropTable("ConfigEntries");

            ApplyStatements.CreateTable("ConfigEntries")
                .AddColumn("ConfigId", SqlQuery.Statements.ColumnType.Integer, false)
                .AddColumn("Name", c => c.Type = SqlQuery.Statements.ColumnType.Text)
                .AddColumn("Value", c => c.Type = SqlQuery.Statements.ColumnType.Text)
                .AddColumn("Modified", c => c.Type = SqlQuery.Statements.ColumnType.Text);

            ApplyStatements.CreateTable("DbVersion")
                .AddColumn("Name", c => c.Type = SqlQuery.Statements.ColumnType.Text)
                .AddColumn("Value", c => c.Type = SqlQuery.Statements.ColumnType.Text);
        }

        private static void AddDefaultConfig(Table<Entities.Obsolete.Config> dbConfig, Entities.Obsolete.Config config, DateTime? modified = null)
        {
            // A null modified means the current local time; each call reads the clock separately,
            // so rows inserted in one InitDefaults run may differ by a few milliseconds.
            modified = modified ?? DateTime.Now;
            dbConfig.Insert(() => new Entities.Obsolete.Config
            {
                ConfigId = config.ConfigId,
                Value = config.Value,
                Name = config.Name,
                Modified = modified.Value
            });
        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            Table<Entities.Obsolete.Config> dbConfig = dbManager.GetTable<Entities.Obsolete.Config>();
            // All existing rows are deleted first, so rerunning InitDefaults leaves one row per
            // template instead of adding a second copy of each.
            dbConfig.Delete(_ => true);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.Impersonation.DomainEx);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.Impersonation.UserEx);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.Impersonation.PasswordEx);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.Impersonation.Language);

            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.Smtp.UserName);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.Smtp.Password);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.Smtp.ServerAddress);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.Smtp.Port);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.Smtp.MessageFormat);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.Smtp.MessageEncoding);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.Smtp.FromDisplayName);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.Smtp.FromEmailAddress);
            // Unlike every other entry here, the administrator password is stamped with
            // DateTime.MinValue instead of now; Beta later refreshes Modified on all rows except
            // this one, so it keeps that value.
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.System.AdministratorPassword, DateTime.MinValue);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.System.LogDbSize);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.System.AdministratorEMail);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.System.AdministratorPasswordExpireTimeout);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.System.DbBackupInterval);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.System.KeepDbBackupDays);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.System.Language);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.Scan.ExcludeList);
            AddDefaultConfig(dbConfig, Entities.Obsolete.Config.Scan.IncludeList);
        }
    }
}
