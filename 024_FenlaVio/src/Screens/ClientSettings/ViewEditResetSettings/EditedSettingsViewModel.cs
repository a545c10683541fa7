/*
 * Holds the settings state for one computer and passes the screen's requests to the settings
 * service. LoadData builds an adapter from the computer's own data entry and the serialized filled
 * entry of its group. Every per-property method and Apply uses that adapter, so LoadData must run
 * first or they hit a null field. Apply maps the adapter's original settings to the internal form,
 * serializes them and sends them to the service.
 */
using DevExpress.Mvvm;
using BranoMex.Contracts.EAMSettings;
using BranoMex.Contracts.Server.AutoMapping;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.UI;
using BranoMex.Entities.Db.System;
using FenlaVio.Context;
using BranoMex.Common.Extensions;

namespace FenlaVio.Screens.ClientSettings.ViewEditResetSettings
{
    public class EditedSettingsViewModel : ViewModelBase
    {
        private readonly Computer _computer;
        private readonly IEAMSettingsService _settingsService;
        private ISettingsDataEntryAdapter _sedaComputer;

        public EditedSettingsViewModel(IEAMSettingsService settingsService,Computer computer)
        {
            _computer = computer;
            _settingsService = settingsService;
        }

        public SettingsDataEntryUI LoadData()
        {
            var computerGroup = _settingsService.GetComputerGroup(_computer);
            _sedaComputer = new SettingsDataEntryViewEditAdapter(_settingsService.GetComputerSettingsDataEntry(_computer), _settingsService.GetComputerGroupFilledDataEntrySerialized(computerGroup));

            return _sedaComputer.FilledDataEntry();
        }


        public SettingsDataEntryUI ResetSettings(string propertyName)
        {
            _sedaComputer.ResetSetting(propertyName);

            // Returns the whole refilled entry rather than one value; the screen picks the reset
            // property out of it.
            return _sedaComputer.FilledDataEntry();
        }

        public void SetNewSettings(string propertyName, object newValue)
        {
            _sedaComputer.SetNewOriginalSetting(propertyName, newValue);
        }

        public bool InheritedSettings(string propertyName)
        {
            return _sedaComputer.InheritedSettings(propertyName);
        }

        public EAMSettingsResult ResetAll()
        {
            // The adapter is not touched, so it keeps the pre-reset state until LoadData runs
            // again.
            return _settingsService.ResetAllSettings(_computer);
        }

        public EAMSettingsResult Apply()
        {
            var mapToInternal = AutoMapperService.Map<SettingsDataEntryInternal>(_sedaComputer.OriginalSettingsUI);
            var serializedDE = mapToInternal.Serialize();
            return _settingsService.ApplySettingsDataEntry(_computer, serializedDE);
        }
    }
}
