using System;
using System.Linq.Expressions;
using System.Reflection;

namespace BranoMex.Common.Extensions
{
    /// <summary>
    /// Reads the member a lambda such as () => SomeClass.SomeField refers to.
    /// </summary>
    public static class ExpressionExtensions
    {
        public static string GetName<T>(this Expression<Func<T>> expression)
        {
            return GetMember(expression).Name;
        }

        public static Type GetDeclaringType<T>(this Expression<Func<T>> expression)
        {
            return GetMember(expression).DeclaringType;
        }

        /// <summary>
        /// Throws ArgumentException when the lambda's body is not a field or property access.
        /// </summary>
        private static MemberInfo GetMember<T>(Expression<Func<T>> expression)
        {
            var body = expression.Body;
            // A conversion around the member (e.g. to a base type) is looked through.
            if (body is UnaryExpression unary && body.NodeType == ExpressionType.Convert)
            {
                body = unary.Operand;
            }
            if (body is MemberExpression member)
            {
                return member.Member;
            }
            throw new ArgumentException("The expression does not refer to a field or property: " + expression, nameof(expression));
        }
    }
}
