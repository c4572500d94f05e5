using System;
using System.Linq.Expressions;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.MacroEngine
{
    /// <summary>
    /// Member expressions over a type, so that a name used as a key is written as code and keeps
    /// in step when the member is renamed.
    /// </summary>
    public static class Evaluator
    {
        public static Expression<Func<T, object>> Create<T>(Expression<Func<T, object>> expression)
        {
            return expression ?? throw new ArgumentNullException(nameof(expression));
        }

        /// <summary>
        /// The name of the member the expression reads, e.g. "PhoneNumber" for p => p.PhoneNumber.
        /// </summary>
        public static string MemberName(this LambdaExpression expression)
        {
            return ReflectionHelpers.GetPropertyName(expression);
        }
    }
}
