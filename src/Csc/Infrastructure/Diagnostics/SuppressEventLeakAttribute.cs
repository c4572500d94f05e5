using System;

namespace Csc.Infrastructure.Diagnostics
{
    /// <summary>
    /// Marks an event subscription that is knowingly never removed, with the reason it does not
    /// leak.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class SuppressEventLeakAttribute : Attribute
    {
        public SuppressEventLeakAttribute(string reason)
        {
            Reason = reason;
        }

        public string Reason { get; }
    }
}
