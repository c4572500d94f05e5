using System;

namespace Csc.Infrastructure.Annotations
{
    /// <summary>
    /// A fixed identifier (a GUID string) of a view model class, under which its state and
    /// settings are saved.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class IdAttribute : Attribute
    {
        public IdAttribute(string id)
        {
            Id = id;
        }

        public string Id { get; }
    }
}
