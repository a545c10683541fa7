using System;
using System.Linq;
using System.Reflection;

namespace BranoMex.Common.Extensions
{
    /// <summary>
    /// Reads and writes properties by name. A complex name is a dotted path such as
    /// "General.EnableRealTime": every part but the last names the object that owns the next part.
    /// </summary>
    public static class ReflectionExtension
    {
        public static T GetAttribute<T>(this ICustomAttributeProvider provider, bool inherit) where T : Attribute
        {
            return provider.GetCustomAttributes(typeof(T), inherit).OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Reads a public static property or field of the type by name, e.g. a LocalString of a
        /// localization class. Throws MissingMemberException when the type has neither.
        /// </summary>
        public static T GetTypeStaticProperty<T>(this Type type, string name)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Static;
            var property = type.GetProperty(name, flags);
            if (property != null)
            {
                return (T)property.GetValue(null, null);
            }
            var field = type.GetField(name, flags) ?? throw new MissingMemberException(type.FullName, name);
            return (T)field.GetValue(null);
        }

        /// <summary>
        /// Reads a public static property or field of the type by name, ignoring case;
        /// default(T) when the type has no such member.
        /// </summary>
        public static T GetValueByPropertyName<T>(this Type type, string name)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase;
            var property = type.GetProperty(name, flags);
            if (property != null)
            {
                return (T)property.GetValue(null, null);
            }
            var field = type.GetField(name, flags);
            return field == null ? default(T) : (T)field.GetValue(null);
        }

        /// <summary>
        /// The Value of the EnumMember attribute on the enum member, or null when it has none.
        /// </summary>
        public static string GetEnumMemberAttrValue(Type enumType, object value)
        {
            var field = enumType.GetField(Enum.GetName(enumType, value) ?? string.Empty);
            return field?.GetAttribute<System.Runtime.Serialization.EnumMemberAttribute>(false)?.Value;
        }

        public static object GetValueByPropertyName(this object source, string propertyName)
        {
            return GetPropertyInfo(source, propertyName).GetValue(source, null);
        }

        public static void SetValueByPropertyName(this object target, string propertyName, object value)
        {
            GetPropertyInfo(target, propertyName).SetValue(target, value, null);
        }

        /// <summary>
        /// Returns the object that owns the last part of the path and that part's property. Throws
        /// when a part names no property or an owner on the way is null.
        /// </summary>
        public static object GetProperty(this object source, string complexPropertyName, out PropertyInfo property)
        {
            var names = complexPropertyName.Split('.');
            var owner = source;
            for (var i = 0; i < names.Length - 1; i++)
            {
                owner = owner.GetValueByPropertyName(names[i]);
                if (owner == null)
                    throw new ArgumentException($"'{names[i]}' of '{complexPropertyName}' is null.", nameof(complexPropertyName));
            }

            property = GetPropertyInfo(owner, names[names.Length - 1]);
            return owner;
        }

        public static PropertyInfo GetProperty(this object source, string complexPropertyName)
        {
            PropertyInfo property;
            source.GetProperty(complexPropertyName, out property);
            return property;
        }

        public static object GetValueByComplexPropertyName(this object source, string complexPropertyName)
        {
            PropertyInfo property;
            var owner = source.GetProperty(complexPropertyName, out property);
            return property.GetValue(owner, null);
        }

        public static void SetValueByComplexPropertyName(this object target, string complexPropertyName, object value)
        {
            PropertyInfo property;
            var owner = target.GetProperty(complexPropertyName, out property);
            property.SetValue(owner, value, null);
        }

        /// <summary>
        /// Like SetValueByComplexPropertyName, but a value for a nullable property is first
        /// converted to its underlying type, e.g. an int 5 becomes a long 5 for a long? setting.
        /// </summary>
        public static void SetNewSettingValue(this object target, string complexPropertyName, object newValue)
        {
            PropertyInfo property;
            var owner = target.GetProperty(complexPropertyName, out property);

            var underlyingType = Nullable.GetUnderlyingType(property.PropertyType);
            if (underlyingType != null && newValue != null && newValue.GetType() != underlyingType)
            {
                newValue = Convert.ChangeType(newValue, underlyingType);
            }

            property.SetValue(owner, newValue, null);
        }

        private static PropertyInfo GetPropertyInfo(object owner, string propertyName)
        {
            var property = owner.GetType().GetProperty(propertyName);
            if (property == null)
                throw new ArgumentException($"{owner.GetType().Name} has no property '{propertyName}'.", nameof(propertyName));
            return property;
        }
    }
}
