/*
 * Throws ArgumentNullException naming the first null property of an anonymous object, so a call
 * like Contract.NotNull(new { a, b }) reports the argument's own name. On each call NotNull builds
 * and compiles an expression-tree validator for the object's type that chains one Check call per
 * nullable property with null-coalescing, so its result is the first null property's name or null.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace BranoMex.Common
{
	// This class allows to check non null arguments in a simple way.
	// For example:
	// var p = new Person();
	// Contract.NotNull(new { a = p });
	// It will result in ArgumentNullException with parameter name 'a'
	public static class Contract
	{
		/// <summary>
		/// Example: for new { a = p, b = (string)null } the validator returns "b" and the
		/// exception's ParamName is b; when no property is null nothing is thrown.
		/// </summary>
		public static void NotNull<T>(T argument)
		{
			// Build validator for specified type argument
			var validator = CreateValidator<T>();

			// Returns the first null member or null
			var notNullName = validator(argument);

			if (notNullName != null)
			{
				throw new ArgumentNullException(notNullName);
			}
		}

		private static Func<T, string> CreateValidator<T>()
		{
			var anonymous = typeof(T).GetCustomAttributes(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute), false);

			// Support only anonymous types
			if (anonymous == null)
			{
				throw new ArgumentException("Non anonymous type");
			}

			// x =>
			var objParameter = Expression.Parameter(typeof(T), "p");

			// Reversing before folding keeps property order: for A, B, C the fold starts at C,
			// builds Coalesce(B, C), then Coalesce(A, Coalesce(B, C)), so A is tested first; with
			// no nullable properties Aggregate throws InvalidOperationException.
			var checkExpression = typeof(T).GetProperties()
				// skip non null types
				.Where(IsTypeNullable)
				// build expressions for every parameter
				.Select(property =>
				{
					// p.Value
					var propertyGetter = Expression.Property(objParameter, property);

					// Check(nameof(Value), p.Value)
					Expression getCheckExpr = Expression.Call(null, checkMethod, Expression.Constant(property.Name), Expression.Convert(propertyGetter, typeof(object)));

					// Converting the getter to object boxes value types, so a Nullable<T> property
					// without a value reaches Check as null.
					return getCheckExpr;
				})
				.Reverse()
				// check if all properties are null
				.Aggregate((acc, check) => Expression.Coalesce(check, acc));

			// x => Check(nameof(Value), p.Value) ?? Check(nameof(Value2), p.Value2)
			return Expression.Lambda<Func<T, string>>(Expression.Convert(checkExpression, typeof(string)), objParameter).Compile();
		}

		/// <summary>
		/// Keeps only interfaces, classes and Nullable&lt;T&gt;, since other value types such as
		/// int can never be null.
		/// </summary>
		private static bool IsTypeNullable(PropertyInfo propertyInfo)
		{
			var typeInfo = propertyInfo.PropertyType;

			// Only nullable value types can be null
			if (!typeInfo.IsInterface && !typeInfo.IsClass)
			{
				return Nullable.GetUnderlyingType(typeInfo) != null;
			}

			// Other types can be set to null
			return true;
		}

		/// <summary>
		/// Returning the name on null and null otherwise is what makes the coalescing chain stop at
		/// the first null property.
		/// </summary>
		private static string Check(string name, object value)
		{
			return value == null ? name : null;
		}

		/// <summary>
		/// Resolved once through a delegate so the expression tree can call the private Check
		/// method.
		/// </summary>
		static readonly MethodInfo checkMethod = new Func<string, object, string>(Check).GetMethodInfo();
	}
}
