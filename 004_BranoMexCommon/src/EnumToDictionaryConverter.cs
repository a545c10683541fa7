using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace BranoMex.Common
{
    /// <summary>
    /// Class for translating xml enum values to map of string constants and enum values.
    /// </summary>
    /// <typeparam name="T">Type of enum that will be converted.</typeparam>
    public class EnumToDictionaryConverter<T> where T : struct, IConvertible
    {
        public Dictionary<string, T> Map { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BranoMex.Common.EnumToDictionaryConverter{T}"/> class.
        /// </summary>
        public EnumToDictionaryConverter()
        {
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("T must be an enum");
            }

            // GetMembers also returns methods and the value__ field. Only members that carry
            // XmlEnum are used.
            var enumMembers = typeof(T).GetMembers();

            Map = new Dictionary<string, T>();

            foreach (var enumMember in enumMembers)
            {
                var enumMemberСustomAttribute = enumMember.GetCustomAttributes(typeof(XmlEnumAttribute), false).FirstOrDefault() as XmlEnumAttribute;

                if (enumMemberСustomAttribute == null)
                {
                    // Skip nested type and others unused members.
                    continue;
                }

                var enumStringConstant = enumMemberСustomAttribute.Name;

                // GetRawConstantValue returns the boxed underlying integer. Unboxing it straight
                // to T works because the runtime allows unboxing an integer to an enum with that
                // underlying type.
                var enumValue = (T)((FieldInfo)enumMember).GetRawConstantValue();

                // Two members with the same XmlEnum name make Add throw ArgumentException.
                Map.Add(enumStringConstant, enumValue);
            }
        }

        /// <summary>
        /// This throws InvalidOperationException if the value has no XmlEnum name. If several names
        /// share a value, the first in dictionary order is returned.
        /// </summary>
        public string First(T enumValue) => Map.First(entry => entry.Value.Equals(enumValue)).Key;
    }
}
