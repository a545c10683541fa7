/*
 * Adds a TryRemove overload for callers that only need to know whether the key was removed; the
 * removed value is discarded.
 */
using System.Collections.Concurrent;

namespace BranoMex.Common.Extensions
{
    public static class ConcurrentDictionaryEx
    {
        public static bool TryRemove<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> self, TKey key)
        {
            TValue unused;
            return self.TryRemove(key, out unused);
        }
    }
}
