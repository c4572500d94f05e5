using System;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// On a view class: names the view model type the view is made for (the counterpart of
    /// <see cref="ViewAttribute"/> on a view model).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class CscLifecycleAttribute : Attribute
    {
        public Type UseViewModelType { get; set; }
    }
}
