using System;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    internal sealed class BetaPdfSupport : ConfigMigrationPoint
    {
        #region Construction

        public BetaPdfSupport()
            : base(new MigrationPointVersion(DbName.Config, "0.4.0.0", "Beta - pdf support"))
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds a fresh row from the template's EntryValue, Name and EntryTypeId and stamps
        /// Modified with the current local time. The template's own id is not copied, so the
        /// database assigns a new identity.
        /// </summary>
        private static void AddDefaultConfig(IDbManager dbManager, ApplicationConfigEntry config)
        {
            dbManager.AddItemWithIdentity(() => new ApplicationConfigEntry
            {
                EntryValue = config.EntryValue,
                Name = config.Name,
                Modified = DateTime.Now,
                EntryTypeId = config.EntryTypeId
            });
        }

        #endregion

        #region Overrides of ConfigMigrationPoint

        /// <summary>
        /// Rows are only added here and never cleared first, unlike ClearAndSetDefaultConfig in the
        /// base class.
        /// </summary>
        protected override void InitDefaults(IDbManager dbManager)
        {
            AddDefaultConfig(dbManager, ApplicationConfigEntry.Smtp.UserName);
            AddDefaultConfig(dbManager, ApplicationConfigEntry.Smtp.Password);
            AddDefaultConfig(dbManager, ApplicationConfigEntry.Smtp.ServerAddress);
            AddDefaultConfig(dbManager, ApplicationConfigEntry.Smtp.Port);
            AddDefaultConfig(dbManager, ApplicationConfigEntry.Smtp.MessageContentType);
            AddDefaultConfig(dbManager, ApplicationConfigEntry.Smtp.MessageEncoding);
            AddDefaultConfig(dbManager, DefaultConfigs.ApplicationConfig.Smtp.FromDisplayName);
            AddDefaultConfig(dbManager, ApplicationConfigEntry.Smtp.FromEmailAddress);
        }

        #endregion
    }
}
