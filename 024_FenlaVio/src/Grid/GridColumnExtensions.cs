using System;
using System.Linq;
using System.Reflection;
using BranoMex.Common.Extensions;
using FenlaVio.Grid.FilterControlClasses.Model;

namespace FenlaVio.Grid
{
    /// <summary>
    /// Marks a text column whose values are the localized names of an enum, so that filters offer
    /// the enum's values.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EnumColumnAttribute : Attribute
    {
        public EnumColumnAttribute(Type enumType)
        {
            EnumType = enumType;
        }

        public Type EnumType { get; }
    }

    /// <summary>
    /// The columns of a grid row type: its public instance properties, in declaration order.
    /// </summary>
    public static class GridColumnExtensions
    {
        public static string[] GetVisibleColumnNames(this Type rowType, string[] hiddenColumns)
        {
            return rowType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Select(property => property.Name)
                .Where(name => !hiddenColumns.Contains(name))
                .ToArray();
        }

        /// <summary>
        /// The enum of an enum column, or null for any other column.
        /// </summary>
        public static Type GetEnumType(this Type rowType, string columnName)
        {
            return rowType.GetProperty(columnName)?.GetAttribute<EnumColumnAttribute>(true)?.EnumType;
        }

        public static ConditionGroupType GetConditionGroupType(this Type rowType, string columnName)
        {
            if (rowType.GetEnumType(columnName) != null)
            {
                return ConditionGroupType.Enum;
            }
            var propertyType = rowType.GetProperty(columnName)?.PropertyType;
            return propertyType == typeof(DateTime) || propertyType == typeof(DateTime?)
                ? ConditionGroupType.Date
                : ConditionGroupType.String;
        }

        /// <summary>
        /// Without a saved layout every column is shown except those the row type lists in its
        /// static HiddenColumns.
        /// </summary>
        public static bool IsVisibleColumnByDefault(this string fieldName, Type rowType)
        {
            var hiddenColumns = rowType.GetField("HiddenColumns", BindingFlags.Public | BindingFlags.Static)?.GetValue(null) as string[];
            return hiddenColumns == null || !hiddenColumns.Contains(fieldName);
        }
    }
}
