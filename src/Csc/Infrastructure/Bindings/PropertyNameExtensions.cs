using System;
using System.Linq.Expressions;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Bindings
{
    public static class PropertyNameExtensions
    {
        /// <summary>
        /// The name of the member that <paramref name="property"/> ends in (for
        /// <c>() => A.B.Value</c>, "Value"); <paramref name="owner"/> only lets view models write
        /// <c>this.GetPropertyName(...)</c>.
        /// </summary>
        public static string GetPropertyName<TProperty>(this object owner, Expression<Func<TProperty>> property)
        {
            return ReflectionHelpers.GetPropertyName(property);
        }
    }
}
