/*
 * Holds two nullable behavior-blocker options within a computer's group settings, each exposed
 * with localized display name and description attributes. Both setters store the value and then
 * set IsChanged, so any assignment, including null or an unchanged value, marks the group as
 * changed.
 */
using BranoMex.Common.Attributes;
using BranoMex.Entities.Localization;

namespace BranoMex.Entities.Communication.ComputerSettings
{
    [System.ComponentModel.TypeConverter(typeof (ComputerSettingsConverter))]
    public class BehaviorBlockerSettings : BaseGroupSettings
    {
        /// <summary>
        /// Being nullable, null is a third state beside true and false.
        /// </summary>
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
        /// The action is stored as a plain int, and the attribute below asks for the
        /// AdwareActionSelector editor to pick it.
        /// </summary>
        [DisplayNameLocalized(typeof(Localization.BehaviorBlockerSettings), "SuspisiosBehaviourActionType")]
        [DescriptionLocalized(typeof(Localization.BehaviorBlockerSettings), "SuspisiosBehaviourActionTypeDescription")]
        [EditorControl(EditorType.AdwareActionSelector)]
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
