/*
 * Per-computer settings operations: look up a computer's group, read its settings entry or a
 * group's serialized one, apply XML settings, or reset everything.
 */
using BranoMex.Contracts.EAMSettings;
using BranoMex.Entities.Db.System;

namespace FenlaVio.Context
{
    public interface IEAMSettingsService
    {
        ComputerGroup GetComputerGroup(Computer computer);
        string GetComputerSettingsDataEntry(Computer computer);
        string GetComputerGroupFilledDataEntrySerialized(ComputerGroup computerGroup);
        EAMSettingsResult ApplySettingsDataEntry(Computer computer, string settingsDataEntryXml);
        EAMSettingsResult ResetAllSettings(Computer computer);
    }
}
