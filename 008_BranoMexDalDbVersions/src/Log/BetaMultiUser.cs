using BranoMex.Entities;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.Log
{
    sealed class BetaMultiUser : LogMigrationPoint
    {
        public BetaMultiUser()
            : base(new MigrationPointVersion(DbName.Logs, "0.6.0.0", "Beta - multi user support"))
        {
        }

        protected override void DoActionBeforeMigration()
        {
            // Messages is rebuilt rather than altered, so existing log rows are dropped.
            // EnterpriseUserId, like Owner and OwnerTableId, sets only AllowNull and leaves its
            // type to the builder's default.
            ApplyStatements.DropTable("Messages");
            ApplyStatements.CreateTable("Messages")
                .AddIdentityColumn("MessageId")
                .AddColumn("Message", c => c.Type = ColumnType.VarChar)
                .AddColumn("Details", c =>
                    {
                        c.Type = ColumnType.VarChar;
                        c.AllowNull = true;
                    })
                .AddColumn("Time", c => c.Type = ColumnType.VarChar)
                .AddColumn("LogType", ColumnType.Integer)
                .AddColumn("Source", c => c.Type = ColumnType.VarChar)
                .AddColumn("Owner", c => c.AllowNull = true)
                .AddColumn("OwnerTableId", c => c.AllowNull = true)
                .AddColumn("EnterpriseUserId", c => c.AllowNull = true);
        }
    }
}
