using System;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Names the page of a multi-page view model that shows the property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public sealed class PageAttribute : Attribute
    {
        public PageAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
