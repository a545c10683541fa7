/*
 * Turns key/default argument pairs into one string per pair, asking the skin for each key, or
 * taking the default when the skin is null.
 */
using System.Collections.Generic;

namespace BranoMex.Localization
{
    public static class SkinExtensions
    {
        public static object[] StringArrayToSkinStrings(this ISkin skinProvider, params string[] args)
        {
            List<object> list = new List<object>();
            // Arguments must come in pairs; "a","x","b","y" yields two results, for keys a and b.
            for (int i = 0; i < args.Length; i += 2)
            {
                list.Add(skinProvider == null ? args[i + 1] : skinProvider.GetString(args[i], args[i + 1]));
            }

            return list.ToArray();
        }
    }
}
