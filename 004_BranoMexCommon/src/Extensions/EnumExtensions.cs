/*
 * Flag tests on enum values converted to 32-bit unsigned ints. Includes needs every bit of the
 * flag set, so a zero flag always matches. IncludesAny stops at the first flag that matches and
 * returns false for null or no flags.
 */
using System;

namespace BranoMex.Common.Extensions
{
	public static class EnumExtensions
	{
		public static bool Includes<T>(this T value, T flag) where T : struct, IConvertible
		{
			var valueInt = value.ToUInt32(null);
			var flagInt = flag.ToUInt32(null);

			return (valueInt & flagInt) == flagInt;
		}

		public static bool IncludesAny<T>(this T value, params T[] flags) where T : struct, IConvertible
		{
			var valueInt = value.ToUInt32(null);
			if (flags == null)
			{
				return false;
			}

			var count = flags.Length;
			bool result = false;
			for (var i = 0; i < count && !result; i++)
			{
				var flagInt = flags[i].ToUInt32(null);
				result = (valueInt & flagInt) == flagInt;
			}

			return result;
		}
	}
}
