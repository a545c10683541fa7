/*
 * Wraps a settings object of type T and works on single properties of it, addressed by a name
 * string, through extension methods. A property whose value reads as null counts as inherited.
 * ResetSetting writes null to that property, which puts it back into the inherited state that
 * InheritedSettings reports.
 */
namespace FenlaVio.Screens.ClientSettings
{
    using BranoMex.Common.Extensions;

    public abstract class BaseSettingsAdapter<T>
    {
        public T OriginalSettingsUI { get; }

        protected BaseSettingsAdapter(T originalSettingsUI)
        {
            this.OriginalSettingsUI = originalSettingsUI;
        }

        public bool InheritedSettings(string propertyName)
        {
             return this.OriginalSettingsUI.GetValueByComplexPropertyName(propertyName) == null;
        }

        public void SetNewOriginalSetting(string propertyName, object newValue)
        {
            this.OriginalSettingsUI.SetNewSettingValue(propertyName, newValue);
        }

        public virtual void ResetSetting(string propertyName)
        {
            this.OriginalSettingsUI.SetValueByComplexPropertyName(propertyName, null);
        }
    }
}
