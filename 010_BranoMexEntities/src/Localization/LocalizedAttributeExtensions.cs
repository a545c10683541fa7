/*
 * Looks up display text from the public static LocalString fields of a given type. The overload
 * taking arguments then formats that text after passing the arguments through a skin service,
 * which is fetched once from the DevExpress service container.
 */
using System;
using System.Linq;
using System.Reflection;
using BranoMex.Common.Extensions;
using BranoMex.Localization;
using DevExpress.Mvvm;

namespace BranoMex.Entities.Localization
{
    public static class LocalizedAttributeExtensions
    {
        private static ISkin skinProvider;
        /// <summary>
        /// Resolved on first use and then cached; a null result is looked up again on the next use.
        /// </summary>
        private static ISkin SkinProvider
        {
            get
            {
                if (skinProvider == null)
                {
                    skinProvider = ServiceContainer.Default.GetService<ISkin>();
                }
                return skinProvider;
            }
        }

        public static string ReturnLocalized(this Type resourceManagerProvider, string resourceKey)
        {
            var fields = resourceManagerProvider.GetFields(BindingFlags.Public | BindingFlags.Static);

            // Matches the field name, not the Key property; no match returns null, and a matched
            // field that is not a LocalString throws on the cast.
            var fieldInfo = fields.FirstOrDefault(entry => entry.Name.EqualsInvariantCultureIgnoreCase(resourceKey));
            return fieldInfo != null ? ((LocalString) fieldInfo.GetValue(null)).DefaultValue : null;
        }

        public static string ReturnLocalized(this Type resourceManagerProvider, string resourceKey, params string[] args)
        {
            string format = resourceManagerProvider.ReturnLocalized(resourceKey);
            if (string.IsNullOrWhiteSpace(format))
            {
                return null;
            }
            // Arguments must come in pairs: three arguments return the text with its placeholders
            // unfilled.
            if (args == null || args.Length % 2 != 0)
            {
                return format;
            }            

            return string.Format(format, SkinProvider.StringArrayToSkinStrings(args));
        }
    }
}
