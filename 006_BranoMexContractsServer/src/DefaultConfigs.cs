/*
 * Holds fixed application configuration entries used as defaults: the SMTP sender display name and
 * the update feed. Each one is a static readonly instance built once by a type initializer. The
 * SMTP entry asks the DevExpress default ServiceContainer for an ISkin, so that service must be
 * registered before the Smtp class is first used.
 */
using BranoMex.Entities.Db;
using BranoMex.Entities.Db.Config;
using BranoMex.Localization;
using DevExpress.Mvvm;

namespace BranoMex.Contracts.Server
{
    public static class DefaultConfigs
    {
        public static class ApplicationConfig
        {
            public static class Smtp
            {
                public static readonly ApplicationConfigEntry FromDisplayName = new ApplicationConfigEntry
                {
                    EntryTypeId = 2054L,
                    Name = "Smtp.FromDisplayName",
                    EntryValue = ServiceContainer.Default.GetService<ISkin>(ServiceSearchMode.PreferLocal).LORDEMEXName
                };
            }

            public static class Update
            {
                public static readonly ApplicationConfigEntry Feed = new ApplicationConfigEntry
                {
                    EntryTypeId = 5124L,
                    Name = "Update.Feed",
                    EntryValue = "stable"
                };
            }
        }
    }
}
