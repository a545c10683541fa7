/*
 * Adds a LicenseType column to the Licenses table created in 1.0.21.0. The AlterTable call
 * restates the existing columns with unchanged types and appends LicenseType. Its default is
 * LicenseType.Undefined, converted to an integer and then to a string.
 */
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.SqlQuery.Statements;
using System;

namespace BranoMex.Dal.DbVersions.System
{
    internal class Point_1_0_27_0_AddLicenseKeyType : SystemMigrationPoint
    {
        public Point_1_0_27_0_AddLicenseKeyType() : base(new MigrationPointVersion(Entities.DbName.System, "1.0.27.0", "Add license type to license table."))
        {}

        protected override void DoActionBeforeMigration()
        {
            //License table
            ApplyStatements.AlterTable("Licenses",
                c =>
                {
                    c.AddIdentityColumn("LicenseId");
                    c.AddColumn("LicenseKey", r => r.Type = ColumnType.NVarChar);
                    c.AddColumn("LicenseStatus", t => t.Type = ColumnType.Int32);
                    c.AddColumn("Remarks", x => x.Type = ColumnType.NVarChar);
                    c.AddColumn("Seats", c1 => c1.Type = ColumnType.Int32);
                    c.AddColumn("FreeSeats", c1 => c1.Type = ColumnType.Int32);
                    c.AddColumn("ExpireDate", c1 => c1.Type = ColumnType.DateTime);
                    c.AddColumn("LastUpdateDate", c1 => c1.Type = ColumnType.DateTime);
                    // No type is given for this column, so it gets whatever AddColumn applies when
                    // none is set.
                    c.AddColumn("LicenseType", defaultValue: Convert.ToInt32(LicenseType.Undefined).ToString());
                });
        }

    }
}
