using System;
using System.Linq.Expressions;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Controls
{
    /// <summary>
    /// The names the controls use for the members of the items they show.
    /// </summary>
    public static class Conventions
    {
        /// <summary>
        /// The name of the property <paramref name="property"/> reads (the field name of a grid
        /// column bound to it).
        /// </summary>
        public static string PropertyName<T, TProperty>(Expression<Func<T, TProperty>> property)
        {
            return ReflectionHelpers.GetPropertyName(property);
        }
    }
}
