/*
 * Rebuilds the Webhooks table and then reworks stored notifications and computer group settings
 * for system database version 1.0.47.0. Before data migration the Webhooks table is dropped and
 * created again with an identity, a name and a serialized webhook column. InitBuiltInEntities then
 * runs three steps in order: webhook-delivered notifications get a Webhooks row and point at its
 * name instead of the URL, every group's settings are rewritten from SettingsDataEntry to
 * SettingsDataEntryInternal, and group -10 receives reseller defaults on top of the converted
 * data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BranoMex.Common.Extensions;
using BranoMex.Common.Utility;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.NotificationReportSettings;
using BranoMex.Entities.NotificationReportSettings.Webhooks;
using BranoMex.SqlQuery.Constraints;
using BranoMex.SqlQuery.Statements;

using Webhook = BranoMex.Entities.NotificationReportSettings.Webhooks.Webhook;
using SettingsDataEntry = BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings.SettingsDataEntry;

namespace BranoMex.Dal.DbVersions.System
{
    /// <summary>
    /// Add webhook table.Add reseller settings.Update update settings and notifications.
    /// </summary>
    public class Point_1_0_47_0_AddWebhooksUpdateComputerSettings : SystemMigrationPoint
    {
        public Point_1_0_47_0_AddWebhooksUpdateComputerSettings() : base(new MigrationPointVersion(Entities.DbName.System, "1.0.47.0", "Add webhook table.Add reseller settings.Update update settings and notifications."))
        {
        }

        protected override void DoActionBeforeMigration()
        {
            // Dropping first means the create below starts from an empty Webhooks table, so
            // ConvertWebhooks is the only source of its rows.
            ApplyStatements.DropTable("Webhooks", null);

            ApplyStatements.CreateTable("Webhooks")
            .AddIdentityColumn("WebhookId")
            .AddColumn("Name", c => c.Type = ColumnType.String)
            .AddColumn("SerializedWebhook", c => c.Type = ColumnType.String);
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            ConvertWebhooks(dbManager);
            UpdateComputerGroupSettings(dbManager);
            // Runs last because the conversion builds a fresh SettingsDataEntryInternal without
            // ResellerSettings; in the other order the reseller values set here would be
            // overwritten.
            SetNewResellerGroupSettingsAndUpdateDefaultPolicies(dbManager);
        }

        private static void ConvertWebhooks(IDbManager dbManager)
        {
            // Maps each created webhook's name to its URL so notifications sharing a URL reuse one
            // row; it starts empty, so names are deduplicated only among rows made in this run.
            var createdWebhooks = new Dictionary<string, string>();
            foreach (var notification in dbManager.GetItemList<Notification>())
            {
                // Only email and enclave notifications are deserialized and checked; other types
                // stay unchanged.
                if (notification.NotificationType == NotificationType.EmailNotification || notification.NotificationType == NotificationType.EnclaveNotification)
                {
                    var deserializedNotification = NotificationSerializer.Deserialize<AbstractNotification>(notification.SerializedNotification, notification.NotificationType);

                    if (deserializedNotification.DeliveryType == NotificationDeliveryType.Webhook)
                    {
                        string webhookId;
                        // No webhook exists yet for this URL, so one is created and named after
                        // the URL's host.
                        if (createdWebhooks.Values.FirstOrDefault(entry => entry == deserializedNotification.DeliveryTarget) == null)
                        {
                            var host = new Uri(deserializedNotification.DeliveryTarget).Host;
                            // Clashing names get the counter appended cumulatively: if
                            // hook.example and hook.example1 are taken, i=1 gives hook.example1,
                            // then i=2 gives hook.example12.
                            for (var i = 1; createdWebhooks.ContainsKey(host); i++)
                                host += i;

                            webhookId = host;

                            var simpleWebhook = new SimpleWebhook { Url = deserializedNotification.DeliveryTarget };
                            dbManager.AddItemWithIdentity(() => new Webhook { Name = host, SerializedWebhook = simpleWebhook.ToXml() });
                            createdWebhooks.Add(host, deserializedNotification.DeliveryTarget);
                        }
                        else
                        {
                            // The URL was already converted, so the existing webhook's name is
                            // looked up by its URL.
                            webhookId = createdWebhooks.FirstOrDefault(entry => entry.Value == deserializedNotification.DeliveryTarget).Key;
                        }

                        // From here the delivery target holds the webhook name, matching the
                        // Webhooks row's Name, rather than the URL.
                        deserializedNotification.DeliveryTarget = webhookId;

                        // Only SerializedNotification is written back, matched by NotificationId.
                        dbManager.UpdateItem<Notification>(item => item.NotificationId == notification.NotificationId, item => new Notification { SerializedNotification = deserializedNotification.ToXml() });
                    }
                }
            }
        }

        private static void SetNewResellerGroupSettingsAndUpdateDefaultPolicies(IDbManager dbManager)
        {
            // Group -10 is the only group given reseller settings; its Data is already in the
            // internal format written by UpdateComputerGroupSettings.
            var settings = dbManager.FirstOrDefault<ComputerGroupSettings>(r => r.ComputerGroupId == -10L);
            var data = settings.GetSettingsDataEntryInternal();
            // All reseller options start off or empty, so hiding and purchase overrides stay
            // inactive until configured.
            data.ResellerSettings = new ResellerSettingsInternal
            {
                DisableLicenseExpiration = false,
                HideReferralRewards = false,
                HideLicenseKey = false,
                DisablePurchase = false,
                AlternativePurchaseMessage = string.Empty,
                AlternativePurchaseUrl = string.Empty,
                HideNewsArea = false,
                AlternativeNewsMessage = string.Empty,
                AlternativeNewsUrl = string.Empty,
            };

            // The conversion created these lists only when the old whitelist had matching entries,
            // so either may still be null here and is replaced with an empty list.
            if (data.ExclusionSettings.ExcludeMonitoringList == null)
            {
                data.ExclusionSettings.ExcludeMonitoringList = new List<WhiteEntry>();
            }

            if (data.ExclusionSettings.ExcludeScanningList == null)
            {
                data.ExclusionSettings.ExcludeScanningList = new List<WhiteEntry>();
            }

            data.General.ActiveMemoryUsage = false;
            data.SurfProtection.PupHosts = 2;
            // Only Data and Changed are written, with Changed in local time.
            settings.Data = Serializer.Serialize(data);
            dbManager.UpdateItem<ComputerGroupSettings>(_ => _.ComputerGroupId == settings.ComputerGroupId,
                updateItem => new ComputerGroupSettings { Data = settings.Data, Changed = DateTime.Now });
        }

        private static void UpdateComputerGroupSettings(IDbManager dbManager)
        {
            foreach (var computerGroupSettings in dbManager.GetItemList<ComputerGroupSettings>())
            {
                // Each group's Data is read in the old SettingsDataEntry shape, mapped into
                // SettingsDataEntryInternal, and the result replaces the stored data.
                var dataEntry = computerGroupSettings.Data.DeserializeSettings<SettingsDataEntry>();

                // Most sections are copied as they are; FileGuard keeps its listed fields but not
                // the whitelist, which is redistributed below, ExclusionSettings starts empty, and
                // ResellerSettings is not set. UpdateSet merges the schedule fields of the old
                // AutomaticUpdates section with the feed and proxy fields of the old UpdateSet.
                var settingsDataEntry = new SettingsDataEntryInternal
                {
                    General = dataEntry.General,
                    Privacy = dataEntry.Privacy,
                    PasswordSettings = dataEntry.PasswordSettings,
                    FileGuard = new FileGuardSettings2
                    {
                        FileGuardActive = dataEntry.FileGuard.FileGuardActive,
                        ScanProtectionType = dataEntry.FileGuard.ScanProtectionType,
                        AlertActionsType = dataEntry.FileGuard.AlertActionsType,
                        Pup = dataEntry.FileGuard.Pup,
                        OnlyScanFilesSpecificExt = dataEntry.FileGuard.OnlyScanFilesSpecificExt,
                        ScanFilesSpecificExt = dataEntry.FileGuard.ScanFilesSpecificExt
                    },
                    BehaviorBlocker = dataEntry.BehaviorBlocker,
                    SurfProtection = dataEntry.SurfProtection,
                    NotificationSettings = dataEntry.NotificationSettings,
                    ExclusionSettings = new ExclusionSettings(),
                    ScheduledScans = dataEntry.ScheduledScans,
                    Enotification = dataEntry.Enotification,
                    UpdateSet = new UpdateSettingsInternal
                    {
                        EnableAutomaticUpdates = dataEntry.AutomaticUpdates.EnableAutomaticUpdates,
                        RunAtType = dataEntry.AutomaticUpdates.RunAtType,
                        RunAtTime = dataEntry.AutomaticUpdates.RunAtTime,
                        IntervalHour = dataEntry.AutomaticUpdates.IntervalHour,
                        IntervalMin = dataEntry.AutomaticUpdates.IntervalMin,
                        IntervalStart = dataEntry.AutomaticUpdates.IntervalStart,
                        IntervalEnd = dataEntry.AutomaticUpdates.IntervalEnd,
                        UpdateFeedType = dataEntry.UpdateSet.UpdateFeedType,
                        DisableUpdateGameMode = dataEntry.UpdateSet.DisableUpdateGameMode,
                        UseProxy = dataEntry.UpdateSet.UseProxy,
                        Authentication = dataEntry.UpdateSet.Authentication,
                        Server = dataEntry.UpdateSet.Server,
                        Port = dataEntry.UpdateSet.Port,
                        Username = dataEntry.UpdateSet.Username,
                        Password = dataEntry.UpdateSet.Password,
                        UseUserProxy = dataEntry.UpdateSet.UseUserProxy,
                        ProxyAuthRequired = dataEntry.UpdateSet.ProxyAuthRequired,
                        ProxyServer = dataEntry.UpdateSet.ProxyServer,
                        ProxyPort = dataEntry.UpdateSet.ProxyPort,
                        ProxyUsername = dataEntry.UpdateSet.ProxyUsername,
                        ProxyPassword = dataEntry.UpdateSet.ProxyPassword
                    }
                };

                // A group without a FileGuard whitelist ends with both exclusion lists null.
                if (dataEntry.FileGuard.WhiteList != null)
                {
                    foreach (var entry in dataEntry.FileGuard.WhiteList)
                    {
                        // Folder values pass through PathAddBackslash, while any other value loses
                        // all trailing backslashes, e.g. C:\Tools\app.exe\ becomes
                        // C:\Tools\app.exe.
                        entry.EntryValue = entry.EntryType == WhiteEntryType.Folder ? FileSystemUtility.PathAddBackslash(entry.EntryValue) : entry.EntryValue.TrimEnd('\\');
                        // Process entries become monitoring exclusions; other entries do too when
                        // they carry AutoCopyFiles or TrustedParent permission, and the rest
                        // become scanning exclusions.
                        if (entry.EntryType == WhiteEntryType.Process)
                        {
                            // Lists are created on first use, so a list stays null when no entry
                            // is routed to it.
                            if (settingsDataEntry.ExclusionSettings.ExcludeMonitoringList == null)
                            {
                                settingsDataEntry.ExclusionSettings.ExcludeMonitoringList = new List<WhiteEntry>();
                            }
                            settingsDataEntry.ExclusionSettings.ExcludeMonitoringList.Add(entry);
                        }
                        else if (entry.Permissions.HasFlag(WhiteEntryPermissionType.AutoCopyFiles) || entry.Permissions.HasFlag(WhiteEntryPermissionType.TrustedParent))
                        {
                            if (settingsDataEntry.ExclusionSettings.ExcludeMonitoringList == null)
                            {
                                settingsDataEntry.ExclusionSettings.ExcludeMonitoringList = new List<WhiteEntry>();
                            }
                            settingsDataEntry.ExclusionSettings.ExcludeMonitoringList.Add(entry);
                        }
                        else
                        {
                            if (settingsDataEntry.ExclusionSettings.ExcludeScanningList == null)
                            {
                                settingsDataEntry.ExclusionSettings.ExcludeScanningList = new List<WhiteEntry>();
                            }
                            settingsDataEntry.ExclusionSettings.ExcludeScanningList.Add(entry);
                        }
                    }
                }


                // The serialized entry replaces Data, and Changed is stamped with local time.
                computerGroupSettings.Data = Serializer.Serialize(settingsDataEntry);
                dbManager.UpdateItem<ComputerGroupSettings>(_ => _.ComputerGroupId == computerGroupSettings.ComputerGroupId,
                    updateItem => new ComputerGroupSettings { Data = computerGroupSettings.Data, Changed = DateTime.Now });
            }
        }
    }
}
