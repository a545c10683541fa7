using BranoMex.Entities;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.Log
{
    sealed class Alpha : LogMigrationPoint
    {
        public Alpha()
            : base(new MigrationPointVersion(DbName.Logs, "0.2.0.4", "Alpha"))
        {
        }

        protected override void DoActionBeforeMigration()
        {
            // Each table is dropped before it is created, so the create never meets an existing
            // table of that name, and rows already in either table are discarded.
            ApplyStatements.DropTable("Messages");
            ApplyStatements.DropTable("DbVersion");
            ApplyStatements.CreateTable("DbVersion")
                .AddColumn("Name", c => c.Type = ColumnType.VarChar)
                .AddColumn("Value", c => c.Type = ColumnType.VarChar);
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
                .AddColumn("Source", ColumnType.Integer)
                .AddColumn("Owner", c => c.AllowNull = true)
                .AddColumn("OwnerTableId", c => c.AllowNull = true);
        }
    }
}
