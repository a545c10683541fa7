/*
 * Keeps a user group's settings in two UserGroupSettings copies. OriginalDataEntry holds only the
 * group's own values, with null meaning unset, and DataEntry is the copy whose nulls
 * FillParentSettings fills from the parent group. Inheritance works on top-level properties only,
 * each used as a property path made of a single name. The edit methods resolve a path through the
 * GetProperty extension and change only OriginalDataEntry.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Db.System;

namespace BranoMex.GroupsHierarchy
{
    public class NewUserGroupItem
    {
        public NewUserGroupItem(long groupId, long parentGroupId, UserGroupSettings originalDataEntry, UserGroupSettings dataEntry)
        {
            OriginalDataEntry = originalDataEntry;
            DataEntry = dataEntry;
            GroupId = groupId;
            ParentGroupId = parentGroupId;
        }

        public long GroupId { get; private set; }

        public long ParentGroupId { get; private set; }

        /// <summary>
        /// Containes null settings
        /// </summary>
        public UserGroupSettings OriginalDataEntry { get; set; }

        /// <summary>
        /// Containes parent inherited settings
        /// </summary>
        public UserGroupSettings DataEntry { get; set; }

        /// <summary>
        /// Fills empty values in dataEntry
        /// with corresponding values from parentDataEntry
        /// </summary>
        public static void FillParentSettings(UserGroupSettings dataEntry, UserGroupSettings parentDataEntry)
        {
            // Iterate through data entry properties
            foreach (var propertyInfo in typeof(UserGroupSettings).GetProperties())
            {
                var attributes = propertyInfo.GetCustomAttributes(false);
                var browsableAttribute = attributes.OfType<BrowsableAttribute>().FirstOrDefault();
                var descr = attributes.OfType<DescriptionAttribute>().FirstOrDefault();

                // Skip non-browsable properties
                if (browsableAttribute != null && browsableAttribute.Browsable || descr != null)
                {
                    var value = propertyInfo.GetValue(dataEntry, null);

                    // A property that already holds a value keeps it, including the group's own
                    // settings, so only nulls are inherited.
                    if (value != null) continue;

                    // If setting is null take it from the parent
                    var rootPropertyName = string.Format(@"{0}", propertyInfo.Name);

                    PropertyInfo prop;
                    var obj = parentDataEntry.GetProperty(rootPropertyName, out prop);

                    // A null parent value is copied as null, so a chain of unset groups stays
                    // unset.
                    var inheritedValue = prop.GetValue(obj, null);

                    propertyInfo.SetValue(dataEntry, inheritedValue, null);
                }
            }
        }

        public bool InheritedSettings(string propertyName)
        {
            PropertyInfo prop;

            var obj = OriginalDataEntry.GetProperty(propertyName, out prop);

            // True when the group sets nothing of its own for this name and relies on the parent.
            return prop.GetValue(obj, null) == null;
        }

        public void SetNewOriginalSetting(string propertyName, object newValue)
        {
            PropertyInfo prop;
            var obj = OriginalDataEntry.GetProperty(propertyName, out prop);

            // For a Nullable<T> property the value is converted to T, so an int 1 stored into a
            // bool? property becomes true through Convert.ChangeType.
            if (prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                var finalType = Nullable.GetUnderlyingType(prop.PropertyType);
                // Null or a value that already has the underlying type is stored unchanged;
                // anything else goes through Convert.ChangeType.
                if (newValue != null && newValue.GetType() != finalType)
                {
                    if (!(newValue is IConvertible))
                    {
                        // A value of the wrong type that cannot be converted is rejected here.
                        throw new NotImplementedException();
                    }
                    newValue = Convert.ChangeType(newValue, finalType);
                }
            }

            prop.SetValue(obj, newValue, null);
        }

        public void ResetSetting(string propertyName)
        {
            PropertyInfo prop;
            var obj = OriginalDataEntry.GetProperty(propertyName, out prop);

            // DataEntry is left as it is, and it shows the inherited value only after
            // FillParentSettings runs again.
            prop.SetValue(obj, null, null);
        }
    }
}
