using System;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Names the view class that shows a view model (on a class) or a page (on a field of a page
    /// enum). Cache keeps one view instance per view model; a page whose IsVisible or IsEnabled is
    /// false is not offered.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field, Inherited = true)]
    public sealed class ViewAttribute : Attribute
    {
        public ViewAttribute(Type viewType)
        {
            ViewType = viewType;
            IsVisible = true;
            IsEnabled = true;
        }

        public Type ViewType { get; }

        public bool Cache { get; set; }

        public bool IsVisible { get; set; }

        public bool IsEnabled { get; set; }
    }
}
