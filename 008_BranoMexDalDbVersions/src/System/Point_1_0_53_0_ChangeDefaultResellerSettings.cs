/*
 * Migration step that turns on four reseller restrictions in the settings of computer group -10.
 * It reads that group's settings row and unpacks its data into a settings object. It then sets
 * HideLicenseKey, DisablePurchase, HideReferralRewards and DisableLicenseExpiration to true and
 * serializes the result. The new text is written back to the same row with Changed set to the
 * current local time.
 */
using System;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_53_0_ChangeDefaultResellerSettings : SystemMigrationPoint
    {
        public Point_1_0_53_0_ChangeDefaultResellerSettings()
            : base(new MigrationPointVersion(
                       Entities.DbName.System,
                       "1.0.53.0",
                       "Change default reseller settings for computer groups" //C-1616
                       ))
        {
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            // defaultSettings is used without a null check below, so a settings row for group -10
            // must exist.
            var defaultSettings = dbManager.FirstOrDefault<ComputerGroupSettings>(r => r.ComputerGroupId == -10);

            var settings = defaultSettings.GetSettingsDataEntryInternal();
            settings.ResellerSettings.HideLicenseKey = true;
            settings.ResellerSettings.DisablePurchase = true;
            settings.ResellerSettings.HideReferralRewards = true;
            settings.ResellerSettings.DisableLicenseExpiration = true;
            var changedSerializedSettings = settings.Serialize();

            // The row is matched by the ComputerGroupId just read; the update expression supplies
            // only Data and Changed.
            dbManager.UpdateItem<ComputerGroupSettings>(_ => _.ComputerGroupId == defaultSettings.ComputerGroupId,
                updateItem => new ComputerGroupSettings
                {
                    Data = changedSerializedSettings,
                    Changed = DateTime.Now
                });
        }
    }
}
