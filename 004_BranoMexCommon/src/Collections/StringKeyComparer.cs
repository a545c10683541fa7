using System;
using System.Collections.Generic;

namespace BranoMex.Common.Collections
{
    /// <summary>
    /// Compares dictionary keys such as ini sections, keys and culture names without regard to case.
    /// </summary>
    public sealed class StringKeyComparer : IEqualityComparer<string>
    {
        public static readonly StringKeyComparer Instance = new StringKeyComparer();

        public bool Equals(string x, string y)
        {
            return string.Equals(x, y, StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(string obj)
        {
            return obj == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(obj);
        }
    }
}
