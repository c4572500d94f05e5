using System;

namespace Csc.Infrastructure.Annotations
{
    /// <summary>
    /// Marks a member used only through reflection or binding, so it is not reported as unused.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
    }
}
