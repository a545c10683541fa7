/*
 * Deserializes two XML strings into settings data entries. The original entry is mapped to its UI
 * form and handed to the base adapter. The parent entry is kept in its internal form. A filled UI
 * entry is built by copying the parent and filling it from the original.
 */
using BranoMex.Contracts.Server.AutoMapping;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.UI;

namespace FenlaVio.Screens.ClientSettings
{
    public class SettingsDataEntryAdapter : BaseSettingsAdapter<SettingsDataEntryUI>, ISettingsDataEntryAdapter
    {
        public SettingsDataEntryInternal ParentDataEntry { get; }

        /// <summary>
        /// Runs the mapping on every read instead of caching a result.
        /// </summary>
        public SettingsDataEntryUI ParentDataEntryUI => AutoMapperService.Map<SettingsDataEntryUI>(ParentDataEntry);

        public SettingsDataEntryAdapter(string originalDataEntryXml, string parentDataEntryXml) : 
            base(AutoMapperService.Map<SettingsDataEntryUI>(originalDataEntryXml.DeserializeSettings<SettingsDataEntryInternal>()))
        {
            ParentDataEntry = parentDataEntryXml.DeserializeSettings<SettingsDataEntryInternal>();
        }

        public SettingsDataEntryUI FilledDataEntry()
        {
            // Clones the parent before mapping so the stored ParentDataEntry is left untouched,
            // then fills the copy from OriginalSettingsUI.
            var result = AutoMapperService.Map<SettingsDataEntryUI>(ParentDataEntry.CloneSettings());
            result.FillByOriginalSettings(OriginalSettingsUI);

            return result;
        }
    }
}
