using BranoMex.Dal.Migration;
using BranoMex.Entities;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.System
{
    internal class Point_1_0_36_0_AddNotificationTable : SystemMigrationPoint
    {
        public Point_1_0_36_0_AddNotificationTable()
            : base(new MigrationPointVersion(DbName.System, "1.0.36.0", "Add notifications table. "))
        {
        }

        protected override void DoActionBeforeMigration()
        {
            // The table is dropped before it is created, so any rows it already held are discarded
            // and the table starts empty.
            ApplyStatements.DropTable("Notifications");

            ApplyStatements.CreateTable("Notifications")
                .AddIdentityColumn("NotificationId")
                .AddColumn("NotificationType", c => c.Type = ColumnType.Integer)
                .AddColumn("SerializedNotification", c => c.Type = ColumnType.Text)
                .AddColumn("LastSendTime", c => c.Type = ColumnType.DateTime)
                .AddColumn("LastSendSuccessTime", c => c.Type = ColumnType.DateTime);
        }
    }
}
