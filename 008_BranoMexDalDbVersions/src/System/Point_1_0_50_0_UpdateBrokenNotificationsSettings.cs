using System.Linq;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.NotificationReportSettings;


namespace BranoMex.Dal.DbVersions.System
{
  public class Point_1_0_50_0_UpdateBrokenNotificationsSettings :
      SystemMigrationPoint
    {
        public Point_1_0_50_0_UpdateBrokenNotificationsSettings()
            : base(new MigrationPointVersion(DbName.System, "1.0.50.0",
                "Update broken default notifications."
                + "Add default email events to policies." 
            )
            )
        { }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            UpdateBrokenNotifications(dbManager);
            AddEventsToFactoryPolicy(dbManager);
        }

        private static void AddEventsToFactoryPolicy(IDbManager dbManager)
        {
            // Reads the single settings row with ComputerGroupId -10; no other group's settings
            // are touched.
            var policy = dbManager.FirstOrDefault<ComputerGroupSettings>(r => r.ComputerGroupId == -10);
            var settings = policy.GetSettingsDataEntryInternal();

            // Assignment replaces the existing list rather than merging into it.
            settings.Enotification.EmailEventsList = EmailNotificationInternal.GetAllEmailEventsExceptAll();

            policy.Data = settings.Serialize();

            dbManager.UpdateItem<ComputerGroupSettings>(_ => _.ComputerGroupId == policy.ComputerGroupId,
                updateItem => new ComputerGroupSettings()
                {
                    Data = policy.Data,
                    Changed = global::System.DateTime.Now,
                });
        }

        private static void UpdateBrokenNotifications(IDbManager dbManager)
        {
            #region Notification

            var allNotifications = dbManager.GetItemList<Notification>();

            foreach (var notification in allNotifications)
            {
                // Only these two notification types are deserialized; notifications of any other
                // type are left untouched.
                if (notification.NotificationType == NotificationType.EventReport
                    || notification.NotificationType == NotificationType.AntivirusScanReport)
                {
                    var deserializedNotification = NotificationSerializer.Deserialize<AbstractNotification>(notification.SerializedNotification, notification.NotificationType);
                    
                    // Only Unknown is rewritten. A notification that already has a delivery type
                    // keeps it, and its row is not updated.
                    if (deserializedNotification.DeliveryType == NotificationDeliveryType.Unknown)
                    {
                        deserializedNotification.DeliveryType = NotificationDeliveryType.Email;
                        // The update matches on NotificationId and sets only
                        // SerializedNotification, produced by NotificationSerializer.ToXml.
                        dbManager.UpdateItem<Notification>(item => item.NotificationId == notification.NotificationId, item => new Notification
                        {
                            SerializedNotification = NotificationSerializer.ToXml(deserializedNotification),
                        });
                    }
                }
            }

            #endregion
        }
        
    }
}
