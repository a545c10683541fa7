/*
 * Holds the key-value pairs of one INI section and reads them back through a converter supplied by
 * the caller.
 */
using System;
using System.Collections.Generic;
using BranoMex.Common.Collections;

namespace BranoMex.Common
{
    public sealed class IniFileSection
    {
        public Dictionary<string, string> Pairs { get; }

        public IniFileSection(string name)
        {
            Contract.NotNull(new { name });

            Pairs = new Dictionary<string, string>(StringKeyComparer.Instance);
        }

        public T GetValue<T>(string key, Func<string, T> converter)
        {
            T result;

            // A missing key returns default(T) without calling the converter, so
            // GetValue<int>("x", int.Parse) gives 0 when x is absent.
            if (Pairs.TryGetValue(key, out string value))
            {
                result = converter(value);
            }
            else
            {
                result = default(T);
            }

            return result;
        }

        public void SetValue(string key, string value)
        {
            Contract.NotNull(new { key });

            // SetValue overwrites an existing key, whereas Add throws ArgumentException on a
            // duplicate.
            Pairs[key] = value;
        }

        public void Add(string key, string value)
        {
            Contract.NotNull(new { key });

            Pairs.Add(key, value);
        }
    }
}
