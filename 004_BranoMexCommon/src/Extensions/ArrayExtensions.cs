/*
 * Helpers for arrays and collections that treat null the same as empty. The emptiness checks guard
 * Exists and Concat, so neither throws on a null array; Exists returns false and Concat returns an
 * empty array instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BranoMex.Common.Extensions
{
	public static class ArrayExtensions
	{
		#region methods

		/// <summary>
		/// The items' texts as one comma-separated line, e.g. "PC1, PC2".
		/// </summary>
		public static string ToUserFriendlyString<T>(this IEnumerable<T> items, Func<T, string> text)
		{
			return string.Join(", ", items.Select(text));
		}

		public static bool IsNullOrEmpty<T>(this T[] array)
		{
			return array == null || array.Length == 0;
		}

		public static bool IsNullOrEmpty<T>(this ICollection<T> collection)
		{
			return collection == null || collection.Count == 0;
		}

		public static bool Exists<T>(this T[] array, Func<T, bool> predicate)
		{
			if (array.IsNullOrEmpty())
			{
				return false;
			}

			var count = array.Length;
			bool result = false;
			// Stops at the first element that matches, so the predicate is not called on later
			// elements.
			for (var i = 0; i < count && !result; i++)
			{
				result = predicate(array[i]);
			}

			return result;
		}

		public static T[] Concat<T>(params T[][] array)
		{
			var result = new List<T>();

			if (array.IsNullOrEmpty())
			{
				return result.ToArray();
			}

			foreach (var arr in array)
			{
				// Null or empty inner arrays are skipped, and the result is always a new array.
				if (!arr.IsNullOrEmpty())
				{
					result.AddRange(arr);
				}
			}

			return result.ToArray();
		}

		#endregion
	}
}
