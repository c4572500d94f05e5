using System;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Names the view class that shows a view model. Cache keeps one view instance per view model.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class ViewAttribute : Attribute
    {
        public ViewAttribute(Type viewType)
        {
            ViewType = viewType;
        }

        public Type ViewType { get; }

        public bool Cache { get; set; }
    }
}
