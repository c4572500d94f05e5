using System;
using Csc.Infrastructure.Bindings.Commands;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Puts a restriction on what it marks (for instance a page that needs a permission).
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public abstract class RestrictionAttribute : Attribute
    {
        public IRestriction Restriction { get; protected set; }
    }
}
