namespace BranoMex.Common.Attributes
{
    /// <summary>
    /// The editor the settings grid uses for a property marked with EditorControlAttribute.
    /// </summary>
    public enum EditorType
    {
        TextBox,
        TextEdit,
        Password,
        ComboBox,
        ComboBoxRadioButtonHVList,
        ComboEdit,
        AdwareActionSelector,
        EmailEvents,
        EventFilteringEntries,
        ExtensionEdit,
        GreyList,
        WhiteList,
        WhiteListMonitoring,
        WhiteListScannning,
        InternetServer,
        ResellerItem,
        ResellerUrlIdentifier,
        RuleTemplates,
        ScanFileExt,
        ScanProtectionType,
        ScanSchedule,
        SurfHosts,
        UpdateSchedule
    }
}
