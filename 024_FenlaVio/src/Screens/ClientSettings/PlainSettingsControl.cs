using BranoMex.Entities.Communication.ComputerSettings.UI;
using FenlaVio.Screens.Common;

namespace FenlaVio.Screens.ClientSettings
{
    /// <summary>
    /// The policy property grid of a computer group: the same grid as NewPlainPermissionControl,
    /// showing a SettingsDataEntryUI. SetRowValue puts a value resolved elsewhere (after a reset)
    /// into the focused row without reporting it as a new setting.
    /// </summary>
    public class PlainSettingsControl : NewPlainPermissionControl
    {
        public PlainSettingsControl(ScreenController screenController, System.Action<string, object> setNewValue, System.Action<string> resetValue, System.Func<string, bool> isInheritedSettings)
            : base(screenController, setNewValue, resetValue, isInheritedSettings)
        {
        }

        public void SetSource(SettingsDataEntryUI settingsDataEntry)
        {
            SetSelectedObject(settingsDataEntry);
        }

        public void SetRowValue(object value)
        {
            propertyGrid.FocusedRow.Properties.Value = value;
        }
    }
}
