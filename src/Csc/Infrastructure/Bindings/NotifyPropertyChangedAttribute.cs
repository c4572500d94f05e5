using System;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Marks a view-model property as one whose changes are announced with PropertyChanged. With
    /// false the property's own setter does not announce; the view model's NotifyProperties still
    /// announces every marked property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class, Inherited = true)]
    public sealed class NotifyPropertyChangedAttribute : Attribute
    {
        public NotifyPropertyChangedAttribute()
            : this(true)
        {
        }

        public NotifyPropertyChangedAttribute(bool raisePropertyChanged)
        {
            RaisePropertyChanged = raisePropertyChanged;
        }

        public bool RaisePropertyChanged { get; }
    }
}
