using System;
using System.Collections.Generic;

namespace BranoMex.Common.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// The value stored under key, or what defaultValue returns when the key is absent.
        /// </summary>
        public static TValue GetValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> defaultValue)
        {
            TValue value;
            return dictionary.TryGetValue(key, out value) ? value : defaultValue();
        }
    }
}
