/*
 * Carries the behavior blocker policy group: a nullable on/off flag and a nullable integer action
 * code, each shown in the settings editor with localized names and descriptions and converted
 * through ComputerSettingsConverter. Each setter stores the value and then sets the inherited
 * IsChanged flag, even when the new value equals the old one.
 */
using System.ComponentModel;
using BranoMex.Common.Attributes;
using BranoMex.Entities.Localization;


namespace BranoMex.Entities.Communication.ComputerSettings.BBSettings
{
    [TypeConverter(typeof(ComputerSettingsConverter))]
    public class BehaviorBlockerSettings : BaseGroupSettings
    {
        private bool? _behaviorBlockerActive;
        private int? _suspisiosBehaviourAction;

        [DisplayNameLocalized(typeof(Localization.BehaviorBlockerSettings), "BehaviorBlockerActive")]
        [DescriptionLocalized(typeof(Localization.BehaviorBlockerSettings), "BehaviorBlockerActiveDescription")]
        public bool? BehaviorBlockerActive
        {
            get { return _behaviorBlockerActive; }
            set
            {
                _behaviorBlockerActive = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Edited in a combo box; the int is stored as given, with no range check in this class.
        /// </summary>
        [DisplayNameLocalized(typeof(Localization.BehaviorBlockerSettings), "SuspisiosBehaviourActionType")]
        [DescriptionLocalized(typeof(Localization.BehaviorBlockerSettings), "SuspisiosBehaviourActionTypeDescription")]
        [EditorControl(EditorType.ComboEdit)]
        public int? SuspisiosBehaviourActionType
        {
            get { return _suspisiosBehaviourAction; }
            set
            {
                _suspisiosBehaviourAction = value;
                IsChanged = true;
            }
        }
    }
}
