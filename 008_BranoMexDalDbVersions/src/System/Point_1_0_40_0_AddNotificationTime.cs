/*
 * Rebuilds the Notifications table before migration so it gains an AddedTime column. Existing
 * notification columns are declared again with their types. The new column has no source column
 * and gets a fixed default timestamp.
 */
using System;
using BranoMex.Entities;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_40_0_AddNotificationTime : SystemMigrationPoint
    {
        public Point_1_0_40_0_AddNotificationTime() : base(new MigrationPointVersion(DbName.System, new[] { "1.0.40.0" }, "Add AddedTime to Notification table"))
        {
        }

        protected override void DoActionBeforeMigration()
        {
            // This is computed once, so every row that takes the default gets the same local time,
            // one month before the migration ran.
            var defaultAddedDate = DateTime.Now.AddMonths(-1);

            ApplyStatements.AlterTable(
                "Notifications",
                c =>
                {
                    c.AddIdentityColumn("NotificationId");
                    c.AddColumn("NotificationType", i => i.Type = ColumnType.String);
                    c.AddColumn("SerializedNotification", r => r.Type = ColumnType.Text);
                    c.AddColumn("LastSendTime", t => t.Type = ColumnType.DateTime);
                    c.AddColumn("LastSendSuccessTime", x => x.Type = ColumnType.DateTime);
                    // The default is passed as a text literal with millisecond precision rather
                    // than as a DateTime value.
                    c.AddColumn("AddedTime", s => s.Type = ColumnType.DateTime).SetSourceColumn(null)
                        .SetDefaultValue(defaultAddedDate.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                });
        }
    }
}
