using BranoMex.Entities.Communication.ComputerSettings.UI;

namespace FenlaVio.Screens.ClientSettings
{
    /// <summary>
    /// The settings of a group or computer as edited, with the parent's settings they inherit.
    /// </summary>
    public interface ISettingsDataEntryAdapter
    {
        SettingsDataEntryUI OriginalSettingsUI { get; }
        SettingsDataEntryUI ParentDataEntryUI { get; }
        SettingsDataEntryUI FilledDataEntry();
        bool InheritedSettings(string propertyName);
        void SetNewOriginalSetting(string propertyName, object newValue);
        void ResetSetting(string propertyName);
    }
}
