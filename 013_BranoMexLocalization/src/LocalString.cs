/*
 * Describes a localizable string by section, key and fallback text, and maps a type's public
 * fields of this kind from key to default.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BranoMex.Localization
{
    public sealed class LocalString
    {
        public string Key { get; set; }

        public string DefaultValue { get; set; }

        public string Section { get; set; }

        public static Dictionary<string, string> GetLocalStringDictionary(System.Type type)
        {
            return type.GetFields().Select(f => f.GetValue(type) as LocalString).ToDictionary(ls => ls.Key, ls => ls.DefaultValue);
        }
    }
}
