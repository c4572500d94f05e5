/*
 * Turns lambda expressions into member names for binding code, giving either the last member alone
 * or the full dotted path.
 */
using System;
using System.Linq.Expressions;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// Reads member names out of lambda expressions such as () => Title or x => x.Title.
    /// </summary>
    public static class ReflectionHelpers
    {
        public static string GetPropertyName(LambdaExpression expression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException(nameof(expression));
            }

            var body = expression.Body;
            // Peels off Convert nodes, which wrap the member when the lambda returns a different
            // type, as with x => x.Count in a Func<T, object>.
            while (body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
            {
                body = unary.Operand;
            }

            if (body is MemberExpression member)
            {
                return member.Member.Name;
            }

            // A lambda that returns its parameter or a constant names no member, so it gives an
            // empty name; anything else, such as a method call, throws.
            if (body is ParameterExpression || body is ConstantExpression)
            {
                return string.Empty;
            }

            throw new ArgumentException("The expression does not name a member: " + expression, nameof(expression));
        }

        public static string GetPropertyName<T, TProperty>(this Expression<Func<T, TProperty>> expression)
        {
            return GetPropertyName((LambdaExpression)expression);
        }

        public static string GetPropertyPath<T, TProperty>(Expression<Func<T, TProperty>> expression)
        {
            return GetPropertyPath((LambdaExpression)expression);
        }

        /// <summary>
        /// The path of members of x => x.A.B ("A.B").
        /// </summary>
        public static string GetPropertyPath(LambdaExpression expression)
        {
            var body = expression.Body;
            while (body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
            {
                body = unary.Operand;
            }

            var path = string.Empty;
            // Walks from the outermost member inward, prepending each name: for x => x.A.B it
            // reads B, then A, giving "A.B", and it stops at the parameter; a body with no member
            // gives an empty string.
            while (body is MemberExpression member)
            {
                path = path.Length == 0 ? member.Member.Name : member.Member.Name + "." + path;
                body = member.Expression;
            }

            return path;
        }
    }
}
