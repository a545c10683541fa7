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
        /// Both conditions, as one lambda over the left one's parameter (for LINQ queries).
        /// </summary>
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            var body = new ParameterReplacer(right.Parameters[0], left.Parameters[0]).Visit(right.Body);
            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(left.Body, body), left.Parameters);
        }

        private sealed class ParameterReplacer : ExpressionVisitor
        {
            private readonly ParameterExpression _from;
            private readonly ParameterExpression _to;

            public ParameterReplacer(ParameterExpression from, ParameterExpression to)
            {
                _from = from;
                _to = to;
            }

            protected override Expression VisitParameter(ParameterExpression node) => node == _from ? _to : base.VisitParameter(node);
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
