using System;
using System.Linq;
using System.Reflection;

namespace BranoMex.Reporting.Extensions
{
    /// <summary>
    /// Reads the values of attributes put on an entity's properties.
    /// </summary>
    public static class AttributeExtensions
    {
        /// <summary>
        /// The value of attributePropName in the TAttribute of property propName; defaultValue when
        /// the property, the attribute or the value is missing.
        /// </summary>
        public static T GetValueAttributeProperty<T, TAttribute>(this Type type, string propName, string attributePropName, T defaultValue)
            where TAttribute : Attribute
        {
            var attribute = type.GetProperty(propName)?.GetCustomAttributes(typeof(TAttribute), true).OfType<TAttribute>().FirstOrDefault();
            return GetAttributeValue(attribute, attributePropName, defaultValue);
        }

        /// <summary>
        /// The value of attributeName in the first TAttribute whose boolean
        /// availabilityAttributeName
        /// is true, e.g. the FieldName of the chart's series member; defaultValue when none is.
        /// </summary>
        public static T GetAttributeValueAttributeProperty<T, TAttribute>(this Type type, string availabilityAttributeName, string attributeName, T defaultValue)
            where TAttribute : Attribute
        {
            var attribute = type.GetProperties()
                .SelectMany(p => p.GetCustomAttributes(typeof(TAttribute), true).OfType<TAttribute>())
                .FirstOrDefault(a => GetAttributeValue(a, availabilityAttributeName, false));
            return GetAttributeValue(attribute, attributeName, defaultValue);
        }

        private static T GetAttributeValue<T>(Attribute attribute, string attributePropName, T defaultValue)
        {
            var value = attribute?.GetType().GetProperty(attributePropName, BindingFlags.Public | BindingFlags.Instance)?.GetValue(attribute, null);
            return value is T ? (T)value : defaultValue;
        }
    }
}
