/*
 * Builds the DevExpress in-place editors (repository items) for the client settings grid, chosen
 * either by an EditorType plus the property's path and current value, or by the property's CLR
 * type. Every editor built here gets the same ISupportInheritance, most also get the GUI context,
 * and each returned item is given this manager's font and text colour. Combo editors are picked by
 * property path string and filled with localized captions paired with the setting's int code or
 * enum value. An unknown path throws, while an unknown editor type or property type returns null
 * without styling.
 */
using FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using DevExpress.XtraEditors.Repository;
using BranoMex.Common.Attributes;
using DevExpress.Mvvm;
using BranoMex.Localization;
using FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors
{
    
    /// <summary>
    /// Holds the context and inheritance support that are handed to every editor it creates, so one
    /// manager serves one set of settings being edited.
    /// </summary>
    class RepositoryManager
    {
        /// <summary>
        /// Taken from the context once; its GetString turns the localization keys into the captions
        /// shown in the combo lists.
        /// </summary>
        private readonly FenlaVio.Context.GuiTools _tools;
        private readonly FenlaVio.Context.IGuiContext _context;
        /// <summary>
        /// Passed unchanged to each editor's constructor; UpdatePopupContainerEdit, for example,
        /// calls ResetActiveSettings on it when its reset button is pressed.
        /// </summary>
        private readonly ISupportInheritance _supportInheritance;

        /// <summary>
        /// A single Font object assigned to every item this manager creates, so all those items
        /// share this one instance.
        /// </summary>
        private readonly Font _font = new Font("Segoe UI", 8f);
        /// <summary>
        /// Read once at construction; a later change to GuiSettings.GridTextForeColor does not
        /// reach this manager's items.
        /// </summary>
        private readonly Color _color = GuiSettings.GridTextForeColor;

        public RepositoryManager(FenlaVio.Context.IGuiContext context, ISupportInheritance supportInheritance)
        {
            _tools = context.Tools;
            _context = context;
            _supportInheritance = supportInheritance;
        }

        /// <summary>
        /// propertyPath is only used for ComboEdit, and propertyValue only seeds the popup editors.
        /// Each case casts propertyValue with `as`, so a value of the wrong type reaches the editor
        /// as null rather than throwing here.
        /// </summary>
        public RepositoryItem GetRepositoryItem(EditorType edirorType, string propertyPath, object propertyValue = null)
        {
            RepositoryItem item = null;

            switch (edirorType)
            {
                // The path decides both the option list and the combo class; a path with no case
                // throws NotImplementedException from the helper.
                case EditorType.ComboEdit:
                    item = GetRepositoryComboEdit(propertyPath);
                    break;
                case EditorType.ScanFileExt:
                    // The current value seeds the popup, e.g. an extension string for the
                    // extension editor.
                    item = new RepositoryEditors.ResetableExtensionEditor.ResetableExtensionPopupContainerEdit(_context, _supportInheritance, propertyValue as string);
                    break;
                // The scanning and monitoring exclusion lists share one editor class. Only the
                // last argument differs: false here, true for the monitoring list.
                case EditorType.WhiteListScannning:
                    // A value that is not a List of WhiteEntry arrives as null.
                    item = new RepositoryEditors.ResetableWhileListEditor.WhiteListPopupContainerEdit(_context, _supportInheritance, propertyValue as System.Collections.Generic.List<BranoMex.Entities.Communication.ComputerSettings.WhiteEntry>, false);
                    break;
                case EditorType.WhiteListMonitoring:
                    item = new RepositoryEditors.ResetableWhileListEditor.WhiteListPopupContainerEdit(_context, _supportInheritance, propertyValue as System.Collections.Generic.List<BranoMex.Entities.Communication.ComputerSettings.WhiteEntry>, true);
                    break;
                // Takes the existing list of scheduled scans as the popup's starting content.
                case EditorType.ScanSchedule:
                    item = new ScheduledScansPopupContainerEdit(_context, _supportInheritance, propertyValue as System.Collections.Generic.List<BranoMex.Entities.Communication.ComputerSettings.ScanSettings.ScheduledScanSettings>);
                    break;
                case EditorType.SurfHosts:
                    item = new RepositoryEditors.ResetableSurfHosts.HostListPopupContainerEdit(_context, _supportInheritance, propertyValue as System.Collections.Generic.List<BranoMex.Entities.Communication.ComputerSettings.SurfHost>);
                    break;
                // Plain text editing needs neither the context nor the current value, so only the
                // inheritance support is passed.
                case EditorType.TextEdit:
                    item = new ResetableTextEditor.RepositoryItemResetableTextEdit(_supportInheritance);
                    break;
                case EditorType.UpdateSchedule:
                    // The value is handled as a string; UpdatePopupContainerEdit feeds it to its
                    // settings control and shows it as the cell text.
                    item = new RepositoryEditors.ResetableUpdateEditor.UpdatePopupContainerEdit(_context, _supportInheritance, propertyValue as string);
                    break;
                case EditorType.EmailEvents:
                    item = new RepositoryEditors.ResetableEmailEventsEditor.EmailEventsPopupContainerEdit(_context, _supportInheritance, propertyValue as System.Collections.Generic.List<BranoMex.Entities.Communication.ComputerSettings.EmailEventType>);
                    break;

                case EditorType.ResellerUrlIdentifier:
                    item = new RepositoryEditors.ResetableResellertem.ResellerItemPopupContainerEdit(_context, _supportInheritance, propertyValue as string);
                    break;

                case EditorType.EventFilteringEntries:
                    // Event filtering uses the rule templates list editor, seeded with a List of
                    // RuleEntry.
                    item = new RepositoryEditors.RuleTemplatesListEditor.RuleTemplatesListPopupContainerEdit(_context, _supportInheritance, propertyValue as List<BranoMex.Entities.Communication.ComputerSettings.RuleEntry>);
                    break;
            }

            // EditorType values with no case above leave item null; it is returned as is, with no
            // styling applied.
            if (item == null)
            {
                return null;
            }

            // Normal, focused and disabled states all get the same font and colour, so text keeps
            // one look when the cell gains focus or is disabled.
            item.Appearance.Font = _font;
            item.Appearance.ForeColor = _color;
            item.AppearanceFocused.Font = _font;
            item.AppearanceFocused.ForeColor = _color;
            item.AppearanceDisabled.Font = _font;
            item.AppearanceDisabled.ForeColor = _color;
            item.AppearanceFocused.Font = _font;
            item.AppearanceFocused.ForeColor = _color;


            // Popup editors also get the drop-down font; the drop-down colour is not set on this
            // path.
            var popupBase = item as RepositoryItemPopupContainerEdit;
            if (popupBase != null)
            {
                popupBase.AppearanceDropDown.Font = _font;
            }

            return item;
        }

        /// <summary>
        /// Builds a combo whose entries pair a localized caption with the value written back to the
        /// setting. For "General.QuarantianeRescanType", choosing the Ask caption stores 1, Always
        /// stores 0 and Never stores 2.
        /// </summary>
        private RepositoryItem GetRepositoryComboEdit(string propertyPath)
        {
            RepositoryItemComboBox reppi = null;
            // Paths are matched as exact strings, spelling included, so a renamed property needs
            // its case renamed here too.
            switch (propertyPath)
            {
                case "General.QuarantianeRescanType":
                    var keyvaluesExclePaths = new System.Collections.Generic.List<KeyValuePair<string, int>> { new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.Always), 0), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.Ask), 1), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.Never), 2) };
                    reppi = new RepositoryItemIntComboBox(keyvaluesExclePaths, _supportInheritance);
                    break;
                case "General.Language":
                    // The language list comes from the ILocalizationService registered in
                    // DevExpress MVVM's default ServiceContainer, and the strings themselves are
                    // the stored values.
                    var langs = ServiceContainer.Default.GetService<ILocalizationService>().GetSupportedLanguages();
                    reppi = new RepositoryItemObjectComboBox<string>(langs, _supportInheritance);
                    break;

                case "Enotification.TlsMode":
                    // Four TLS modes with codes 0 to 3, in the order they appear in the list.
                    var TlsMode = new System.Collections.Generic.List<KeyValuePair<string, int>> { new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EmailControl.TlsWithout), 0), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EmailControl.TlsImplicit), 1), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EmailControl.TlsRequire), 2), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EmailControl.TlsExplicit), 3) };
                    reppi = new RepositoryItemIntComboBox(TlsMode, _supportInheritance);
                    break;

                // Both host settings share one four-option list: DontBlock 0, Alert 1,
                // BlockAndNotify 2, BlockSilently 3.
                case "SurfProtection.MalwareHosts":
                case "SurfProtection.PupHosts":
                    var hosts = new System.Collections.Generic.List<KeyValuePair<string, int>> { new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.DontBlock), 0), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.Common.Alert), 1), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.BlockAndNotify), 2), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.BlockSilently), 3) };
                    reppi = new RepositoryItemIntComboBox(hosts, _supportInheritance);
                    break;

                case "FileGuard.ScanProtectionType":
                    var scanProtectionType = new System.Collections.Generic.List<KeyValuePair<string, int>> { new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.Default), 0), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.Thorough), 1), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.Paranoid), 2) };
                    reppi = new RepositoryItemIntComboBox(scanProtectionType, _supportInheritance);
                    break;

                case "FileGuard.AlertActionsType":
                    var alertActionType = new System.Collections.Generic.List<KeyValuePair<string, int>> { new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.Common.Alert), 0), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.BlockQuarantineSilently), 1), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.BlockQuarantineNotify), 2) };
                    reppi = new RepositoryItemIntComboBox(alertActionType, _supportInheritance);
                    break;

                case "FileGuard.Pup":
                    // Uses the same first three captions and codes as AlertActionsType and adds
                    // NoDetection as 3.
                    var pup = new System.Collections.Generic.List<KeyValuePair<string, int>> { new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.Common.Alert), 0), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.BlockQuarantineSilently), 1), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.BlockQuarantineNotify), 2), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.NoDetection), 3) };
                    reppi = new RepositoryItemIntComboBox(pup, _supportInheritance);
                    break;

                case "UpdateSet.UpdateFeedType":
                    // Update feeds: Beta 0, Stable 1, Delayed 2.
                    var updateFeedType = new System.Collections.Generic.List<KeyValuePair<string, int>> { new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.ComputerGroupsScreen.BetaFeed), 0), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.ComputerGroupsScreen.StableFeed), 1), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.ComputerGroupsScreen.DelayedFeed), 2) };
                    reppi = new RepositoryItemIntComboBox(updateFeedType, _supportInheritance);
                    break;

                case "BehaviorBlocker.SuspisiosBehaviourActionType":
                    var behaviorBlockerType = new System.Collections.Generic.List<KeyValuePair<string, int>> { new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.ComputerGroupsScreen.DisplayAlertBb), 0), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.ComputerGroupsScreen.ResolveWithLookup), 1), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.ComputerGroupsScreen.ResolveForThreatsOnly), 2) };
                    // This case fills an object combo typed on int with the pairs, instead of
                    // RepositoryItemIntComboBox.
                    reppi = new RepositoryItemObjectComboBox<int>(behaviorBlockerType, _supportInheritance);
                    break;

                case "NotificationSettings.NotificationLocation":
                    // Six screen positions, left column 0 to 2 and right column 3 to 5, each going
                    // top, center, bottom.
                    var notificationLocation = new System.Collections.Generic.List<KeyValuePair<string, int>> { new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.LeftTop), 0), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.LeftCenter), 1), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.LeftBottom), 2), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.RightTop), 3), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.RightCenter), 4), new KeyValuePair<string, int>(_tools.GetString(FenlaVio.Localization.EditComputerSettingsScreen.RightBottom), 5)};
                    reppi = new RepositoryItemIntComboBox(notificationLocation, _supportInheritance);
                    break;

                case "ScannerSettings.ScanPerformance":
                    // Here the list comes from StaticListCreator and the stored values are
                    // ScanPerformanceMode enum members, not ints.
                    var chunkedScanMode = Model.StaticListCreator.CreateOnScanPerformanceModeList(_context.Tools);
                    reppi = new RepositoryItemObjectComboBox<BranoMex.Entities.Communication.ComputerSettings.ScanSettings.ScanPerformanceMode>(chunkedScanMode, _supportInheritance);
                    break;

                case "ScannerSettings.ScanCompletionMode":
                    // Same pattern as above, with OnScanCompletionMode values.
                    var onScanCompletionModeList = Model.StaticListCreator.CreateOnScanCompletionModeList(_context.Tools);
                    reppi = new RepositoryItemObjectComboBox<BranoMex.Entities.Communication.ComputerSettings.ScanSettings.OnScanCompletionMode>(onScanCompletionModeList, _supportInheritance);
                    break;
                // The only path with no section prefix; its entries store UserGroupAccessLevelType
                // members, ordered from NoAccess to Full.
                case "Level":
                    var usersAccessType = new System.Collections.Generic.List<KeyValuePair<string, BranoMex.Entities.Db.System.UserGroupAccessLevelType>>
                    {
                        new KeyValuePair<string, BranoMex.Entities.Db.System.UserGroupAccessLevelType>(_tools.GetString(FenlaVio.Localization.ManageUsersScreen.NoAccess), BranoMex.Entities.Db.System.UserGroupAccessLevelType.NoAccess),
                        new KeyValuePair<string, BranoMex.Entities.Db.System.UserGroupAccessLevelType>(_tools.GetString(FenlaVio.Localization.ManageUsersScreen.ReadOnlyAccess), BranoMex.Entities.Db.System.UserGroupAccessLevelType.ReadOnly),
                        new KeyValuePair<string, BranoMex.Entities.Db.System.UserGroupAccessLevelType>(_tools.GetString(FenlaVio.Localization.ManageUsersScreen.BasicAccess), BranoMex.Entities.Db.System.UserGroupAccessLevelType.Basic),
                        new KeyValuePair<string, BranoMex.Entities.Db.System.UserGroupAccessLevelType>(_tools.GetString(FenlaVio.Localization.ManageUsersScreen.FullAccess), BranoMex.Entities.Db.System.UserGroupAccessLevelType.Full),
                    };
                    reppi = new RepositoryItemObjectComboBox<BranoMex.Entities.Db.System.UserGroupAccessLevelType>(usersAccessType, _supportInheritance);
                    break;
                default:
                    // Because every path without a case throws here, reppi is never null by the
                    // time the styling below runs.
                    throw new NotImplementedException(propertyPath);
            }
            
            // Only the drop-down list is styled here; the caller, GetRepositoryItem, then sets the
            // cell's normal, focused and disabled appearances.
            reppi.AppearanceDropDown.Font = _font;
            reppi.AppearanceDropDown.ForeColor = _color;
            return reppi;
        }

        /// <summary>
        /// Chooses an editor from the CLR type alone. bool and bool? share the check editor, int?
        /// and long? share the spin editor, and string gets the resettable button edit. Any other
        /// type, including non-nullable int and long, gets null.
        /// </summary>
        public RepositoryItem GetRepositoryItem(Type propertyType)
        {
            RepositoryItem item = null;
            if (propertyType == typeof(bool))
            {
                // Activator passes _supportInheritance as the only constructor argument, so each
                // editor type used here needs a public constructor that takes it; otherwise
                // creation fails at run time with MissingMethodException.
                item = (RepositoryItem)Activator.CreateInstance(typeof(RepositoryEditors.ResetableCheckEditor.RepositoryItemResetableCheckEdit), _supportInheritance);
            }
            else if (propertyType == typeof(bool?))
            {
                item = (RepositoryItem)Activator.CreateInstance(typeof(RepositoryEditors.ResetableCheckEditor.RepositoryItemResetableCheckEdit), _supportInheritance);
            }
            else if (propertyType == typeof(int?) || propertyType == typeof(long?))
            {
                item = (RepositoryItem)Activator.CreateInstance(typeof(RepositoryItemCustomSpinEdit), _supportInheritance);
            }
            else if (propertyType == typeof(string))
            {
                item = (RepositoryItem)Activator.CreateInstance(typeof(RepositoryItemButtonEditResetable), _supportInheritance);
            }

            // Unmatched types fall through to here and get null without any styling.
            if (item == null)
            {
                return null;
            }

            // Same state styling as the EditorType overload, but with no drop-down handling, since
            // none of these editors is a popup container.
            item.Appearance.Font = _font;
            item.Appearance.ForeColor = _color;
            item.AppearanceFocused.Font = _font;
            item.AppearanceFocused.ForeColor = _color;
            item.AppearanceDisabled.Font = _font;
            item.AppearanceDisabled.ForeColor = _color;
            item.AppearanceFocused.Font = _font;
            item.AppearanceFocused.ForeColor = _color;
            return item;
        }
    }
}
