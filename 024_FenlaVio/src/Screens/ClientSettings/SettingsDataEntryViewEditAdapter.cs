/*
 * Extends the data-entry adapter for view and edit. It flags the parent entry once construction is
 * done. When a setting is reset, it also clears linked fields on the original UI settings as a
 * pair.
 */
using BranoMex.Common.Extensions;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.UI;

namespace FenlaVio.Screens.ClientSettings
{
    public class SettingsDataEntryViewEditAdapter : SettingsDataEntryAdapter
    {
        public SettingsDataEntryViewEditAdapter(string originalDataEntryXml, string parentDataEntryXml) : base(originalDataEntryXml, parentDataEntryXml)
        {
            // Runs after the base constructor has assigned ParentDataEntry, which this call relies
            // on.
            ParentDataEntry.SetManagedObjectTrue();
        }

        public override void ResetSetting(string propertyName)
        {
            base.ResetSetting(propertyName);
            
            // Switches on the name of the property that GetProperty resolves, not on the raw
            // argument.
            switch (OriginalSettingsUI.GetProperty(propertyName).Name)
            {
                // Resetting either update field nulls both Frequency and EnableAutomaticUpdates
                // together.
                case nameof(UpdateSettingsUI.Frequency):
                case nameof(UpdateSettingsUI.EnableAutomaticUpdates):
                    OriginalSettingsUI.UpdateSet.Frequency = null;
                    OriginalSettingsUI.UpdateSet.EnableAutomaticUpdates = null;
                    break;

                // Resetting either exclusion list nulls both lists together.
                case nameof(BranoMex.Entities.Communication.ComputerSettings.ExclusionSettings.ExcludeScanningList):
                case nameof(BranoMex.Entities.Communication.ComputerSettings.ExclusionSettings.ExcludeMonitoringList):
                    OriginalSettingsUI.ExclusionSettings.ExcludeScanningList = null;
                    OriginalSettingsUI.ExclusionSettings.ExcludeMonitoringList = null;
                    break;
            }
        }
    }
}
